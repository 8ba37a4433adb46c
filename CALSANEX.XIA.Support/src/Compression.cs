using System.Text;
using Xceed.Zip;
using Xceed.FileSystem;
using System.IO;

namespace CALSANEX.XIA.Support
{
    public class Compression
    {
        private static void LicenseZIP() { Licenser.LicenseKey = "YOUR-XCEED-LICENSE-KEY"; }

        public static void ZIPString(string Text, string ZIPFilename) { ZIPString(Text, "contents.txt", ZIPFilename); }

        public static void ZIPString(string Text, string Filename, string ZIPFilename)
        {
            // Encoding.Default is the machine's ANSI code page, so characters outside it are
            // replaced and do not round-trip.
            byte[] Data = System.Text.Encoding.Default.GetBytes(Text);
            ZIPData(Data, Filename, ZIPFilename);
        }

        /// <summary>
        /// Any existing archive at ZIPFilename is replaced, not added to.
        /// </summary>
        public static void ZIPData(byte[] Data, string Filename, string ZIPFilename)
        {
            // *** Licence Xceed ZIP
            LicenseZIP();

            // *** Delete old copy
            File.Delete(ZIPFilename);

            // The old archive was removed just above, so this always starts an empty archive
            // holding only the one entry.
            ZipArchive ZIP = new ZipArchive(new Xceed.FileSystem.DiskFile(ZIPFilename));
            // Changes are batched and written to disk once, when this block ends.
            using (new AutoBatchUpdate(ZIP))
            {
                Xceed.Zip.ZippedFile ZIPFile = (ZippedFile)ZIP.GetFile(Filename);
                if (!ZIPFile.Exists) { ZIPFile.Create(); }

                // The stream must be disposed before the batch ends, so its bytes are in the entry
                // when the archive is written.
                Stream ZIPStream = ZIPFile.OpenWrite(true);
                // *** Copy the data to the writable (opened with
                // *** 'true' argument) ZippedFile.
                try
                {
                    ZIPStream.Write(Data, 0, Data.Length);
                }
                finally { if (ZIPStream != null) { ZIPStream.Dispose(); } }
            }
        }

        public static string UnzipString(string ZIPFilename) { return UnzipString("contents.txt", ZIPFilename); }

        public static string UnzipString(string Filename, string ZIPFilename)
        {
            byte[] Data = UnzipData(Filename, ZIPFilename);
            // Encoding.Default is the machine's ANSI code page, the same one ZIPString uses, so
            // text only round-trips when both run under the same code page.
            return System.Text.Encoding.Default.GetString(Data);
        }

        public static byte[] UnzipData(string Filename, string ZIPFilename)
        {
            // *** Licence Xceed ZIP
            LicenseZIP();

            // *** Test that file exists
            if (!File.Exists(ZIPFilename)) { throw new FileNotFoundException(string.Format(Resources.Compression.ZipFileNotFound,ZIPFilename)); }

            // *** First open ZIP file
            ZipArchive ZIP = new ZipArchive(new Xceed.FileSystem.DiskFile(ZIPFilename));
            // *** Next create a RAM disk
            Xceed.FileSystem.MemoryFolder RAMDrive = new Xceed.FileSystem.MemoryFolder("RAM_Drive", "folder");
            // *** Copy the ZIP file to RAM
            ZIP.CopyFilesTo(RAMDrive, true, true);
            // *** Open the file in RAM to read
            Xceed.FileSystem.AbstractFile DataFile = RAMDrive.GetFile(Filename);
            
            // *** Open the datafile from the RAM disk and read in memory
            byte[] Data;
            using (Stream DataStream = DataFile.OpenRead())
            {
                // ReadBytes reads at most the given count and casts the length to int, so entries
                // over 2 GB are not supported.
                using (BinaryReader DataReader = new BinaryReader(DataStream))
                    { Data = DataReader.ReadBytes((int)DataStream.Length); }
            }

            // *** Return the data held in RAM
            return Data;
        }

    }
}
