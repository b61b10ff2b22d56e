using System;
using System.IO;
using Melnotro.Installation;
using Xunit;

namespace Backend.Tests
{
    public class InstallationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own random folder
        /// under the temp path and never sees another test's files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public InstallationTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "files"));
        }

        public void Dispose()
        {
            // Recursive delete, because the folder still holds the schema, the setup program and
            // the built installer.
            Directory.Delete(folder, true);
        }

        /// <summary>Writes an Installation.Release schema and a setup program; returns the installer path.</summary>
        private string CreateInstaller()
        {
            var schema = new InstallationSchema
            {
                Packages = new[] { new InstallationSchema.InstallationPackage { Name = "Core", FileId = "6F1C2B9A-3D4E-4F50-8A61-7B8C9D0E1F20", Base = FileBase.Documents } }
            };
            schema.Settings.ProductName = "Example";
            schema.Settings["custom"] = "value";
            schema.SaveToFile(Path.Combine(folder, "files", "Installation.Release"));
            // The setup program is seven bytes starting with "MZ". The save test compares exactly
            // these seven bytes with the start of the saved installer.
            File.WriteAllBytes(Path.Combine(folder, "setup.exe"), new byte[] { (byte)'M', (byte)'Z', 1, 2, 3, 4, 5 });
            string installerFile = Path.Combine(folder, "installer.exe");
            // Open and Save must both keep this layout: the setup program's bytes come first,
            // followed by the archive of the files folder.
            Installer.Create(installerFile, Path.Combine(folder, "setup.exe"), Path.Combine(folder, "files"));
            return installerFile;
        }

        [Fact]
        public void CreateThenOpenReadsBackTheSchema()
        {
            using (var installer = new Installer())
            {
                installer.Open(CreateInstaller());
                var package = Assert.Single(installer.Schema.Packages);
                Assert.Equal("6F1C2B9A-3D4E-4F50-8A61-7B8C9D0E1F20", package.FileId);
                Assert.Equal(FileBase.Documents, package.Base);
                Assert.Equal("Example", installer.Schema.Settings.ProductName);
                Assert.Equal("value", installer.Schema.Settings.Parameters["custom"]);
            }
        }

        [Fact]
        public void SaveAfterAnEditKeepsTheEditAndTheSetupProgram()
        {
            string installerFile = CreateInstaller();
            using (var installer = new Installer())
            {
                installer.Open(installerFile);
                // Only the version changes here, so reading "2.5" back shows that Save wrote the
                // edited schema.
                installer.Schema.Settings.ProductVersion = "2.5";
                installer.Save(installerFile);
            }
            using (var installer = new Installer())
            {
                installer.Open(installerFile);
                Assert.Equal("2.5", installer.Schema.Settings.ProductVersion);
            }
            // After the save, the installer must still begin with the setup program, byte for
            // byte.
            byte[] start = new byte[7];
            using (var stream = File.OpenRead(installerFile)) stream.Read(start, 0, 7);
            Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "setup.exe")), start);
        }

        private sealed class Counted : IDisposable
        {
            public int Disposals;
            public void Dispose() { Disposals++; }
        }

        private class Holder : Disposable
        {
            /// <summary>
            /// The field is declared on the base class. Disposing through the derived type must
            /// find it and dispose it exactly once, not zero times or twice.
            /// </summary>
            [Using] protected Counted held = new Counted();
            public Counted Held { get { return held; } }
        }

        private sealed class DerivedHolder : Holder { }

        [Fact]
        public void DisposeReleasesAnInheritedUsingFieldOnce()
        {
            var holder = new DerivedHolder();
            holder.Dispose();
            Assert.Equal(1, holder.Held.Disposals);
        }

        [Fact]
        public void OpeningAFileWithoutArchiveFails()
        {
            string plainFile = Path.Combine(folder, "plain.exe");
            // 4096 zero bytes hold no archive signature, so Open must throw a plain Exception
            // rather than return an empty schema.
            File.WriteAllBytes(plainFile, new byte[4096]);
            using (var installer = new Installer())
            {
                var error = Assert.Throws<Exception>(() => installer.Open(plainFile));
                Assert.Equal("Archive signature not found", error.Message);
            }
        }

        [Fact]
        public void SettingsParametersAreWrittenAndReadBackWithTheirDefaults()
        {
            string file = Path.Combine(folder, "Installation.Release");
            var schema = new InstallationSchema();
            schema.Settings.ProductBuild = 42;
            schema.Settings.LocatorType = FileLocatorType.Vault;
            schema.Settings.HasPreferences = true;
            // An empty value is still a parameter. It must be written and read back as present,
            // and HelpLink must return "" for it.
            schema.Settings["helpLink"] = "";
            schema.SaveToFile(file);

            var settings = InstallationSchema.LoadFromFile(file).Settings;
            Assert.Equal(42u, settings.ProductBuild);
            Assert.Equal(FileLocatorType.Vault, settings.LocatorType);
            Assert.True(settings.HasPreferences);
            Assert.Contains("helpLink", settings.Parameters.Names);
            Assert.Equal("", settings.HelpLink);

            // A fresh schema's defaults: build 0, locator AppRegistry, no preferences.
            var empty = new InstallationSchema().Settings;
            Assert.Equal(0u, empty.ProductBuild);
            Assert.Equal(FileLocatorType.AppRegistry, empty.LocatorType);
            Assert.False(empty.HasPreferences);
            // An unrecognised locatorType falls back to AppRegistry instead of throwing.
            empty["locatorType"] = "unknown";
            Assert.Equal(FileLocatorType.AppRegistry, empty.LocatorType);
            // A non-numeric productBuild is not defaulted. Reading it throws FormatException.
            empty["productBuild"] = "x";
            Assert.Throws<FormatException>(() => empty.ProductBuild);
        }
    }
}
