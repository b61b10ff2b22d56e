using System;
using System.IO;
using System.Reflection;
using Melnotro.Installation;

// Builds an installer file from a folder holding an Installation.Release schema, using this
// program itself as the setup program, then opens it, lists its packages and saves it again.
// Usage: InstallerExample.exe <folder with Installation.Release> <installer file to write>
class Program
{
    static void Main(string[] args)
    {
        string folder = args.Length > 0 ? args[0] : "files";
        string installerFile = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "ExampleInstaller.exe");

        Installer.Create(installerFile, Assembly.GetExecutingAssembly().Location, folder);
        Console.WriteLine("Created {0} ({1} bytes)", installerFile, new FileInfo(installerFile).Length);

        using (var installer = new Installer())
        {
            installer.Open(installerFile);
            Console.WriteLine("Product: {0} {1}", installer.Schema.Settings.ProductName, installer.Schema.Settings.ProductVersion);
            foreach (var package in installer.Schema.Packages)
            {
                Console.WriteLine("Package {0}: file id {1}", package.Name, package.FileId);
            }
            installer.Save(installerFile);
        }
        Console.WriteLine("Saved {0}", installerFile);
    }
}
