/*
 * Packs a folder into a self-extracting installer by copying the installer executable and writing
 * a 7-Zip archive directly after its bytes, and unpacks such a file again for editing. Open finds
 * where the archive starts by searching for a 7z header, saves the executable prefix and the
 * extracted files into a fresh temporary folder, and loads the schema from Installation.Release.
 * Save writes the schema back and rebuilds the file through Create from that same folder.
 * SfxArchiveStream shifts Length, Position and Seek by the prefix size, so the 7-Zip library sees
 * an archive starting at zero. Open must succeed before Save. Close or Dispose deletes the
 * temporary folder.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Configuration;
using System.Security.Cryptography;

using SevenZip;

namespace Melnotro.Installation
{
    /// <summary>
    /// Contains Melnotro Installer infrastructure as well as wrapper methods around them.
    /// </summary>
    public sealed class Installer : Disposable
    {
        #region Infrastructure

        #region SzSfxArchiveStream class

        /// <summary>
        /// Base SFX archive stream class based on FileStream.
        /// </summary>
        internal abstract class SfxArchiveStream : FileStream
        {
            #region Constructor

            /// <summary>
            /// Searches for the archive start. The handle is disposed before throwing because the
            /// half-built stream never reaches the caller. The override runs before the derived
            /// constructor body, so it must not depend on derived fields.
            /// </summary>
            public SfxArchiveStream(string fileName, FileMode mode, FileAccess access, FileShare share)
                : base(fileName, mode, access, share)
            {
                // The offset field is still 0 during the search, so the overridden Seek and Length
                // act on raw file positions.
                if(!SignatureExists(this, out offset))
                {
                    Dispose();
                    throw new Exception("Archive signature not found");
                }
                Initialize();
            }

            /// <summary>
            /// Skips the search. This is for writing, where the archive has not been written yet
            /// and will start right after a prefix of the given size.
            /// </summary>
            public SfxArchiveStream(string fileName, FileMode mode, FileAccess access, FileShare share, int offset)
                : base(fileName, mode, access, share)
            {
                this.offset = offset;
                Initialize();
            }

            #endregion

            #region Methods

            /// <summary>
            /// Implementations return true and set offset to the byte index where the archive
            /// begins.
            /// </summary>
            protected abstract bool SignatureExists(Stream stream, out int offset);

            #endregion

            #region Override methods

            /// <summary>
            /// Size of SFX.
            /// </summary>
            public int SfxSize
            {
                // The number of bytes before the archive, which is the size of the executable
                // prefix.
                get { return offset; }
            }

            /// <summary>
            /// Length of the 7-Zip archive in SFX.
            /// </summary>
            public override long Length
            {
                // For example, a 1,000,000-byte file with a 200,000-byte prefix reports 800,000.
                get { return base.Length - offset; }
            }

            /// <summary>
            /// Position inside the 7-Zip archive in SFX.
            /// </summary>
            public override long Position
            {
                // Position 0 here is absolute byte 200,000 when the prefix is 200,000 bytes.
                get { return base.Position - offset; }
                set { base.Position = value + offset; }
            }

            /// <summary>
            /// Only Begin needs shifting, because Current and End are already relative to real
            /// positions. The absolute result is shifted back. For example, Seek(10, Begin) with
            /// offset 200,000 moves to byte 200,010 and returns 10.
            /// </summary>
            public override long Seek(long relativeOffset, SeekOrigin origin)
            {
                if(origin == SeekOrigin.Begin)
                {
                    relativeOffset += offset;
                }
                return base.Seek(relativeOffset, origin) - offset;
            }

            #endregion

            #region Private implementation

            /// <summary>
            /// Puts the file pointer at the archive start, so reads begin at the header and writes
            /// for a new archive go after the existing executable.
            /// </summary>
            private void Initialize()
            {
                Seek(0, SeekOrigin.Begin);
            }

            #endregion

            #region Data

            private int offset;

            #endregion
        }

        /// <summary>
        /// Class representing 7-Zip SZ format stream.
        /// </summary>
        internal sealed class SzSfxArchiveStream : SfxArchiveStream
        {
            public SzSfxArchiveStream(string fileName, FileMode mode, FileAccess access, FileShare share)
                : base(fileName, mode, access, share)
            {
            }

            public SzSfxArchiveStream(string fileName, FileMode mode, FileAccess access, FileShare share, int offset)
                : base(fileName, mode, access, share, offset)
            {
            }

            /// <summary>
            /// This method provides searching for 7-Zip archive signature in the stream.
            /// </summary>
            protected override bool SignatureExists(Stream stream, out int offset)
            {
                // The standard six-byte 7z signature, which opens a 32-byte header holding a
                // 4-byte CRC at +8 that covers the 20 bytes from +12.
                byte[] signature = new byte[] { (byte)'7', (byte)'z', 0xBC, 0xAF, 0x27, 0x1C };

                stream.Seek(0, SeekOrigin.Begin);

                // Only the first 16 MB are scanned, so an archive placed after a larger prefix is
                // not found.
                int length = (int)Math.Min(stream.Length, 16777216); // 16 MB

                byte[] buffer = new byte[length];

                // A Read that returns fewer bytes than requested throws rather than being retried.
                if (stream.Read(buffer, 0, length) != length)
                {
                    throw new Exception("Cannot read from stream");
                }

                // Stopping 32 bytes before the end keeps the whole header inside the buffer. With
                // fewer than 32 bytes, lastStart is negative, the loop never runs and the result
                // is false.
                int i = 0, lastStart = buffer.Length - 32;

                for (; i <= lastStart; i++)
                {
                    bool signatureFound = false;

                    if (buffer[i] == signature[0])
                    {
                        signatureFound = true;

                        for (int j = 1; j < signature.Length; j++)
                        {
                            if (buffer[i+j] != signature[j])
                            {
                                signatureFound = false;
                                break;
                            }
                        }

                        if (signatureFound)
                        {
                            uint crcValue = BitConverter.ToUInt32(buffer, i+8);

                            // A six-byte match alone could occur inside the executable prefix. The
                            // header CRC must also match before a position is accepted.
                            signatureFound = CRC.VerifyDigest(crcValue, buffer, (uint)(i+12), 20);
                        }

                        if (signatureFound)
                        {
                            break;
                        }
                    }
                }

                // When nothing matches, i ends at lastStart+1 and offset is reported as 0.
                offset = i <= lastStart ? i : 0;

                return i <= lastStart;
            }
        }

        #endregion

        /// <summary>
        /// Class representing 7-Zip archive in installer's format.
        /// </summary>
        internal sealed class SzArchive : Disposable
        {
            #region Constructor

            public SzArchive()
            {
            }

            #endregion

            #region Methods

            /// <summary>
            /// Treats the whole existing file as the prefix. If the file is 200,000 bytes, the
            /// archive starts at byte 200,000. If no file exists, the archive starts at byte 0.
            /// </summary>
            public void Create(string fileName)
            {
                Close();

                FileInfo fileInfo = new FileInfo(fileName);

                sfxSize = fileInfo.Exists ? (int)fileInfo.Length : 0;

                // The explicit offset skips the signature search, since the file holds no archive
                // yet.
                stream = new SzSfxArchiveStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read, sfxSize);
                compressor = new SevenZipCompressor();

                closed = false;
            }

            /// <summary>
            /// The offset comes from the signature search, and the extractor reads through the
            /// shifted stream.
            /// </summary>
            public void Open(string fileName)
            {
                Close();

                stream = new SzSfxArchiveStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                sfxSize = stream.SfxSize;
                extractor = new SevenZipExtractor(stream);

                closed = false;
            }

            /// <summary>
            /// The closed flag makes repeated calls harmless. The extractor is disposed before the
            /// stream it reads from.
            /// </summary>
            public void Close()
            {
                if (!closed)
                {
                    if (extractor != null)
                    {
                        extractor.Dispose();
                        extractor = null;
                    }
                    compressor = null;
                    stream.Dispose();
                    stream = null;
                    sfxSize = 0;
                    closed = true;
                }
            }

            /// <summary>
            /// Works only after Open. After Create the extractor is null and this throws.
            /// </summary>
            public void ExtractAll(string destinationFolder)
            {
                if (extractor == null)
                {
                    throw new Exception("Archive not opened");
                }

                extractor.ExtractArchive(destinationFolder);
            }
            
            /// <summary>
            /// Works only after Create. After Open the compressor is null and this throws.
            /// </summary>
            public void CompressFolder(string compressFolder)
            {
                if(compressor == null)
                {
                    throw new Exception("Archive not created");
                }

                // Writing starts at the stream position set by Initialize, right after the prefix.
                compressor.CompressDirectory(compressFolder, stream);
            }

            #endregion

            #region Override methods

            /// <summary>
            /// Returns SFX size.
            /// </summary>
            public int SfxSize
            {
                get { return sfxSize; }
            }

            #endregion

            #region Data

            /// <summary>
            /// Starts true, so the Close at the start of the first Create or Open does nothing.
            /// </summary>
            private bool closed = true;
            
            [Using]
            private SzSfxArchiveStream stream = null;
            [Using]
            private SevenZipExtractor extractor = null;
            private int sfxSize = 0;

            private SevenZipCompressor compressor = null;

            #endregion
        }

        /// <summary>
        /// CRC-32 calculation class.
        /// </summary>
        internal sealed class CRC
        {
            #region Infrastructure

            /// <summary>
            /// Lookup table for byte-at-a-time CRC-32 using the reflected polynomial 0xEDB88320.
            /// </summary>
            private static uint[] table;

            static CRC()
            {
                table = new uint[256];
                for(uint i = 0; i < 256; i++)
                {
                    uint r = i;
                    for (int j = 0; j < 8; j++)
                        if ((r & 1) != 0)
                            r = (r >> 1) ^ 0xEDB88320;
                        else
                            r >>= 1;
                    table[i] = r;
                }
            }

            #endregion

            #region Methods

            /// <summary>
            /// Starts from all ones, folds in each byte, then inverts. For example, the ASCII bytes
            /// "123456789" give 0xCBF43926.
            /// </summary>
            public static uint CalculateDigest(byte[] data, uint offset, uint size)
            {
                CRC crc = new CRC();

                crc.Update(data, offset, size);

                return crc.GetDigest();
            }

            public static bool VerifyDigest(uint digest, byte[] data, uint offset, uint size)
            {
                return Installer.CRC.CalculateDigest(data, offset, size) == digest;
            }

            #endregion

            public CRC()
            {
                crcValue = 0xFFFFFFFF;
            }

            /// <summary>
            /// Resets the running value so one instance can checksum new data.
            /// </summary>
            public void Init()
            {
                crcValue = 0xFFFFFFFF;
            }

            public void UpdateByte(byte b)
            {
                // The low byte of the running value XOR the input selects a table entry, which is
                // combined with the value shifted right by 8.
                crcValue = table[(byte)(crcValue) ^ b] ^ (crcValue >> 8);
            }

            public void Update(byte[] data, uint offset, uint size)
            {
                for (uint i = 0; i < size; i++)
                {
                    crcValue = table[(byte)(crcValue) ^ data[ offset + i]] ^ (crcValue >> 8);
                }
            }

            public uint GetDigest()
            {
                return crcValue ^ 0xFFFFFFFF;
            }

            private uint crcValue = 0xFFFFFFFF;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Nothing is opened here. Schema is null and Save throws until Open succeeds.
        /// </summary>
        public Installer()
        {
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Creates Melnotro installer file.
        /// </summary>
        /// <param name="fileName">Installer file name.</param>
        /// <param name="installerExe">Installer executable module.</param>
        /// <param name="installerFilesFolder">Folder with files to compress (must contain the Installation.Release file).</param>
        public static void Create(string fileName, string installerExe, string installerFilesFolder)
        {
            // Overwrites any existing target, so the executable becomes the prefix that
            // SzArchive.Create measures and appends after.
            File.Copy(installerExe, fileName, true);

            try
            {
                using (SzArchive archive = new SzArchive())
                {
                    archive.Create(fileName);
                    archive.CompressFolder(installerFilesFolder);
                }
            }
            catch
            {
                // Removes the partly written installer so no truncated file is left behind.
                if (File.Exists(fileName)) File.Delete(fileName);
                throw;
            }
        }

        #endregion

        #region Normal methods

        /// <summary>
        /// Opens installer file.
        /// </summary>
        /// <param name="fileName">Installer file name.</param>
        public void Open(string fileName)
        {
            // Releases any previously opened installer and its temporary folder first.
            Close();

            tempFolder = CreateTempDirectory();

            try
            {
                using (SzArchive archive = new SzArchive())
                {
                    archive.Open(fileName);
                    // The prefix size found by the signature search decides how many leading bytes
                    // are saved as the executable for a later Save.
                    ExtractInstaller(fileName, GetTempInstallerFileName(), archive.SfxSize);
                    archive.ExtractAll(GetTempFilesFolder());

                    // The schema is read from the extracted files, so the archive must contain
                    // Installation.Release.
                    schema = InstallationSchema.LoadFromFile(Path.Combine(GetTempFilesFolder(), InstallationReleaseFileName));
                }
            }
            catch
            {
                // On failure the temporary folder is removed and closed stays true.
                DeleteTempDirectory(tempFolder);
                throw;
            }

            closed = false;
        }

        public void Save(string fileName)
        {
            if (closed)
            {
                throw new Exception("Installer file not opened");
            }

            // Edits to Schema reach the new file only through this write into the extracted
            // folder.
            schema.SaveToFile(Path.Combine(GetTempFilesFolder(), InstallationReleaseFileName));

            // Rebuilds from the saved executable and the extracted files. The archive stream from
            // Open was already disposed, so the opened file itself may be overwritten.
            Create(fileName, GetTempInstallerFileName(), GetTempFilesFolder());
        }

        public void Close()
        {
            if (!closed)
            {
                // Set before deleting, so a failed delete still leaves the installer closed.
                // Deletion errors are swallowed, and the folder may remain on disk.
                closed = true;

                DeleteTempDirectory(tempFolder);
                tempFolder = "";
            }
        }

        /// <summary>
        /// Still returns the last loaded schema after Close, because Close does not clear it.
        /// </summary>
        public InstallationSchema Schema
        {
            get { return schema; }
        }

        #endregion

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
        }

        #endregion

        #region Private utils

        private static string CreateTempDirectory()
        {
            // Uses a random name under the user's temp path so each Open gets its own folder.
            string temporaryDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(temporaryDirectory);
            return temporaryDirectory;
        }

        private static void DeleteTempDirectory(string tempFolder)
        {
            try
            {
                DeleteDirectory(tempFolder);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears file attributes first, because read-only files can make the recursive delete
        /// fail.
        /// </summary>
        private static void DeleteDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                foreach (String file in Directory.GetFiles(path, "*.*", SearchOption.AllDirectories))
                {
                    File.SetAttributes(file, FileAttributes.Normal);
                }
                Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// Copies the first installerSize bytes of the installer file. CreateNew throws if the
        /// target exists, which the fresh temporary folder avoids.
        /// </summary>
        private static void ExtractInstaller(string fileName, String installerExe, int installerSize)
        {
            byte[] buffer = new byte[installerSize];

            using (Stream inputStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                if(inputStream.Read(buffer, 0, installerSize) != installerSize)
                {
                    throw new Exception("Error reading installer file");
                }
            }

            using (Stream outputStream = new FileStream(installerExe, FileMode.CreateNew, FileAccess.Write, FileShare.Read))
            {
                outputStream.Write(buffer, 0, installerSize);
            }
        }

        #region Path provider methods

        private string GetTempFilesFolder()
        {
            if(String.IsNullOrWhiteSpace(tempFolder))
            {
                throw new Exception("Temporary folder not defined");
            }

            // Close sets tempFolder to "", so both path helpers throw after Close.
            return Path.Combine(tempFolder, "files");
        }

        private string GetTempInstallerFileName()
        {
            if (String.IsNullOrWhiteSpace(tempFolder))
            {
                throw new Exception("Temporary folder not defined");
            }

            return Path.Combine(tempFolder, "MelnotroInstaller.exe");
        }
        #endregion

        #endregion

        #region Static constructor

        static Installer()
        {
            // The DLL name follows the process bitness.
            sevenZipDllFileName = Environment.Is64BitProcess ? "7z64.dll" : "7z.dll";

            // probe the location of 7-Zip DLL

            string pathToSearch = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), sevenZipDllFileName);

            // Probes next to this assembly, then the application base folder, then its bin
            // subfolder. The last candidate is used even if it does not exist.
            if (!File.Exists(pathToSearch))
            {
                pathToSearch = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sevenZipDllFileName);
            }
            if (!File.Exists(pathToSearch))
            {
                pathToSearch = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin\\" + sevenZipDllFileName);
            }

            // initialize 7z lib domain; Mono's AppSettings collection is read-only, and the 7-Zip
            // stand-in used there does not read this setting

            try
            {
                // The 7-Zip wrapper reads its native DLL path from this setting. A read-only
                // settings collection raises NotSupportedException, which is ignored.
                ConfigurationManager.AppSettings["7zLocation"] = pathToSearch;
            }
            catch (NotSupportedException)
            {
            }
        }

        #endregion

        #region Data

        /// <summary>
        /// The schema file name that Open reads and Save writes inside the extracted files folder.
        /// </summary>
        private const string InstallationReleaseFileName = "Installation.Release";

        private static string sevenZipDllFileName;

        /// <summary>
        /// Holds the executable copy and the "files" subfolder while open.
        /// </summary>
        private string tempFolder;

        private InstallationSchema schema;

        private bool closed = true;

        #endregion
    }
}
