namespace CALSANEX.Support.Compression {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;

    using CompressionSupportResources = CALSANEX.Support.Compression.Resources.CompressionSupport;

    using Xceed.Compression;
    using Xceed.FileSystem;
    using Xceed.Zip;

    /// <summary>
    /// Exception thrown by the <see cref="CompressionSupport"/> class.
    /// </summary>
    [Serializable]
    public class CompressionSupportException : Exception {
        /// <summary>
        /// Initializes a new instance of the <see cref="CompressionSupportException"/> class.
        /// </summary>
        public CompressionSupportException() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompressionSupportException"/> class.
        /// </summary>
        /// <param name="message">Message to being displayed or placed in a log.</param>
        public CompressionSupportException(string message) : base(message) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompressionSupportException"/> class.
        /// </summary>
        /// <param name="message">Message to being displayed or placed in a log.</param>
        /// <param name="inner">An exception that is the cause of the current exception.
        /// If the InnerException property is not a null reference (Nothing in Visual Basic),
        /// the current exception is raised in a catch block that handles the inner exception.</param>
        public CompressionSupportException(
            string message,
            Exception inner) : base(
            message,
            inner) {
        }

        /// <summary>
        /// Initializes a new instance using SerializationInfo and the context.
        /// </summary>
        /// <param name="info">stream to serialize to.</param>
        /// <param name="context">context about the serializing object.</param>
        protected CompressionSupportException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) {
        }
    } // end CompressionSupportException

    /// <summary>
    /// Provide a number of static methods to aid in ziping and unziping items, zipping and unzipping strings, as well as
    /// providing testing functionality against a zip file to test the encryption settings.
    /// </summary>
    /// <remarks>
    /// This utility class uses Xceed zip objects to perform the various operations. 
    /// License information is most easily obtained by installing the Xceed Zip components.
    /// See http://www.xceedsoft.com for more information. 
    /// </remarks>
    // ****************** Public Static Class******************
    public static class CompressionSupport {
        #region Fields

        private static bool isActivated;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes static members of the <see cref="CompressionSupport"/> class. 
        /// </summary>
        static CompressionSupport() {
            // Runs once, before any static member is used, so every operation below has the Xceed
            // license set.
            ActivateLicense();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Attempt to handle licensing issue for Xceed Compressional objects.
        /// </summary>
        public static void ActivateLicense() {
            // Guard so that a later explicit call neither logs again nor resets the license key.
            if (isActivated) {
                return;
            }
            DiagnosticsSupport.Log(CompressionSupportResources.ActivateLicense);
            Xceed.Zip.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";
            isActivated = true;
        }

        /// <summary>
        /// Compress a string into a base64 encoded string.
        /// </summary>
        /// <param name="value">string to compress.</param>
        /// <returns>base64 encoded string</returns>
        public static string CompressString(string value) {
            return CompressString(
                value,
                Encoding.UTF8);
        }

        /// <summary>
        /// Compress a string into a base64 encoded string.
        /// </summary>
        /// <param name="value">string to compress.</param>
        /// <param name="encoding">encoding used when compressing string.</param>
        /// <returns>base64 encoded string</returns>
        public static string CompressString(string value, Encoding encoding) {
            try {
                // Null and empty input both yield an empty string. DecompressString maps empty
                // back to empty, so the round trip holds for both.
                if (string.IsNullOrEmpty(value)) {
                    return string.Empty;
                }
                // The same encoding must be passed to DecompressString, or the restored text will
                // differ from the input.
                using (var inputStream = new MemoryStream(encoding.GetBytes(value))) {
                    // The compressed stream must be disposed before outputStream is read below, so
                    // that its final block is written. MemoryStream.ToArray still works after the
                    // underlying stream has been closed.
                    var outputStream = new MemoryStream();
                    using (var compressedStream = new CompressedStream(outputStream)) {
                        var buffer = new byte[32768]; // 32K blocks
                        int bytesRead = 0;
                        while ((bytesRead = inputStream.Read(
                                    buffer,
                                    0,
                                    buffer.Length)) > 0) {
                            compressedStream.Write(
                                buffer,
                                0,
                                bytesRead);
                        }
                    }
                    // Runs after the CompressedStream using block has ended, so the Base64 text
                    // holds the complete compressed payload.
                    return Convert.ToBase64String(outputStream.ToArray());
                }
            }
            catch (Exception ex) {
                throw new CompressionSupportException(string.Format(
                        CompressionSupportResources.CompressStringException,
                        encoding.EncodingName,
                        ex.Message),
                    ex); //rethrow exception
            }
        }

        /// <summary>
        /// Decompress a base64 encoded string.
        /// </summary>
        /// <param name="value">base64 encoded string to decompress.</param>
        /// <returns>Decompressed string</returns>
        public static string DecompressString(string value) {
            return DecompressString(
                value,
                Encoding.UTF8);
        }

        /// <summary>
        /// Decompress a base64 encoded string.
        /// </summary>
        /// <param name="value">base64 encoded string to decompress.</param>
        /// <param name="encoding">encoding used when decompressing string.</param>
        /// <returns>Decompressed string</returns>
        public static string DecompressString(string value, Encoding encoding) {
            try {
                if (string.IsNullOrEmpty(value)) {
                    return string.Empty;
                }

                // Input that is not valid Base64 throws here and is wrapped in a
                // CompressionSupportException by the catch below.
                using (var inputStream = new MemoryStream(Convert.FromBase64String(value))) {
                    var outputStream = new MemoryStream();
                    // The CompressedStream wraps the input side here, so reading from it yields
                    // decompressed bytes.
                    using (var compressedStream = new CompressedStream(inputStream)) {
                        var buffer = new byte[32768]; // 32K blocks
                        int bytesRead = 0;
                        while ((bytesRead = compressedStream.Read(
                                    buffer,
                                    0,
                                    buffer.Length)) > 0) {
                            outputStream.Write(
                                buffer,
                                0,
                                bytesRead);
                        }
                    }
                    byte[] data = outputStream.ToArray();
                    // Bytes are decoded only after the whole payload has been decompressed, so a
                    // multi-byte character is never split across the 32K buffer boundary.
                    return encoding.GetString(data);
                }
            }
            catch (Exception ex) {
                throw new CompressionSupportException(string.Format(
                        CompressionSupportResources.DecompressStringException,
                        encoding.EncodingName,
                        ex.Message),
                    ex); //rethrow exception
            }
        }

        /// <summary>
        /// UnZip a compressed file.
        /// </summary>
        /// <param name="filename">Name of the zip file to process.</param>
        /// <returns>A collection of uncompressed filenames.</returns>
        public static SerializableStringCollection Unzip(string filename) {
            // By default, files are extracted into the folder that contains the zip file, with no
            // password.
            string directory = Path.GetDirectoryName(filename);
            return Unzip(
                filename,
                string.IsNullOrEmpty(directory) ? "." : directory,
                string.Empty);
        }

        /// <summary>
        /// UnZip a compressed file.
        /// </summary>
        /// <param name="filename">Name of the zip file to process.</param>
        /// <param name="outputDirectory">Output directory to write unzip files to.</param>
        /// <returns>A collection of uncompressed filenames.</returns>
        public static SerializableStringCollection Unzip(string filename, string outputDirectory) {
            return Unzip(
                filename,
                outputDirectory,
                string.Empty);
        }

        /// <summary>
        /// UnZip a compressed file.
        /// </summary>
        /// <param name="filename">Name of the zip file to process.</param>
        /// <param name="outputDirectory">Output directory to write unzip files to.</param>
        /// <param name="password">unzip password.</param>
        /// <returns>A collection of uncompressed filenames.</returns>
        public static SerializableStringCollection Unzip(
            string filename,
            string outputDirectory,
            string password) {
            try {
                var filenames = new SerializableStringCollection();
                // Checked before the output directory is created, so a missing archive leaves no
                // new folder behind.
                if (!File.Exists(filename)) {
                    throw new FileNotFoundException(CompressionSupportResources.FileNotFoundException);
                } //end if
                // This has no effect if the directory already exists, and it creates any missing
                // parent folders.
                Directory.CreateDirectory(outputDirectory);
                var zip = new ZipArchive(new DiskFile(filename));
                zip.DefaultDecryptionPassword = password;
                var folder = new DiskFolder(outputDirectory);
                // Walk through each of the files in the zip file and add the name to the stringcollection
                foreach (AbstractFile file in zip.GetFiles(true, null)) {
                    // The names are joined with no separator. Whether the result is a valid path
                    // depends on outputDirectory and the entry's FullName.
                    filenames.Add(string.Format(
                        "{0}{1}",
                        outputDirectory,
                        file.FullName));
                }
                // The copy is recursive and replaces any files that already exist in the output
                // folder.
                zip.CopyFilesTo(
                    folder,
                    true,
                    true);
                // The list is built from the archive's entries, not from the files actually
                // written to disk.
                return filenames;
            }
            catch (Exception ex) {
                // Every failure, including a missing file or a wrong password, reaches the caller
                // as a CompressionSupportException, with the original exception kept as the inner
                // exception.
                throw new CompressionSupportException(string.Format(
                        CompressionSupportResources.UnzipException,
                        filename,
                        outputDirectory,
                        ex.Message),
                    ex); //rethrow exception
            }
        }

        /// <summary>
        /// Unzip a file directly to memory.
        /// </summary>
        /// <param name="zipData">the byte array of zipped data.</param>
        /// <returns>Collection of uncompressed file data.</returns>
        public static UncompressedFiles UnzipToMemory(byte[] zipData) {
            return UnzipToMemory(
                zipData,
                string.Empty);
        }

        /// <summary>
        /// Unzip a file directly to memory.
        /// </summary>
        /// <param name="zipData">the byte array of zipped data.</param>
        /// <param name="password">password required to unzip if zip is encrypted.</param>
        /// <returns>Collection of uncompressed file data.</returns>
        public static UncompressedFiles UnzipToMemory(byte[] zipData, string password) {
            try {
                // Only null is rejected here. Bytes that are empty or not a zip file fail inside
                // the Xceed calls and are wrapped by the catch.
                if (zipData == null) {
                    throw new ArgumentException(CompressionSupportResources.ZipDataNotSpecifiedException);
                }
                var results = new UncompressedFiles();
                using (var ms = new MemoryStream(zipData)) {
                    // The archive reads from the memory stream, so every entry must be read before
                    // the using block disposes ms.
                    var zip = new ZipArchive(new StreamFile(ms));
                    zip.DefaultDecryptionPassword = password;
                    // Walk through each of the files in the zip file and add its data to the results
                    var zippedFiles = zip.GetFiles(true, null);
                    foreach (ZippedFile file in zippedFiles) {
                        // Null entries are skipped, so the result may hold fewer items than the
                        // enumeration yields.
                        if (file != null) {
                            var uncompressedFile = new UncompressedFile();
                            // Each entry's data is copied into its own array, so the results stay
                            // valid after the archive stream is disposed.
                            using (Stream stream = file.OpenRead()) {
                                using (var output = new MemoryStream()) {
                                    stream.CopyTo(output);
                                    byte[] data = output.ToArray();
                                    uncompressedFile.FullName = file.FullName;
                                    uncompressedFile.FileData = data;
                                }
                            }
                            // Items are added in the order the archive enumerates them. Callers
                            // can use UncompressedFileCollection.Sort to order them by name.
                            results.Items.Add(uncompressedFile);
                        }
                    }
                    return results;
                }
            }
            catch (Exception ex) {
                throw new CompressionSupportException(
                    string.Format(
                        CompressionSupportResources.UnzipToMemoryException,
                        ex.Message),
                    ex); //rethrow exception
            }
        }

        /// <summary>
        /// Add a file to a zip archive.
        /// </summary>
        /// <param name="zipArchive">zip archive to append data to.</param>
        /// <param name="zippedFilename">name of file to zip data into within zip archive.</param>
        /// <param name="data">data to zip.</param>
        public static void AddFileToZip(ZipArchive zipArchive, string zippedFilename, byte[] data) {
            try {
                // GetFile returns a reference even when the entry is not present, so the entry is
                // created first before it is written.
                var file = (ZippedFile)zipArchive.GetFile(zippedFilename);
                if (!file.Exists) {
                    file.Create();
                }
                // Opening with true replaces any existing contents of the entry rather than
                // appending to them.
                using (Stream output = file.OpenWrite(true)) {
                    output.Write(
                        data,
                        0,
                        data.Length);
                }
            }
            catch (Exception ex) {
                // When zipArchive is null, the literal text "null" is used in place of the archive
                // name, so that building the message does not throw.
                string filename = zipArchive == null ? "null" : zipArchive.HostFile.Name;
                throw new CompressionSupportException(string.Format(
                    CompressionSupportResources.AddFileToZipException,
                    zippedFilename,
                    filename,
                    ex.Message));
            }
        }

        /// <summary>
        /// Convert an AbstractFile into a byte array.
        /// </summary>
        /// <param name="zipFile">zip file to extract internal zipped data.</param>
        /// <returns>a byte array of zip file</returns>
        public static byte[] ToByteArray(AbstractFile zipFile) {
            // Exceptions from this method are not wrapped in a CompressionSupportException; they
            // propagate as raised.
            using (Stream ms = zipFile.OpenRead()) {
                using (var output = new MemoryStream()) {
                    int rsize = 0;
                    // Data is read in 8192-byte chunks until Read returns 0. For example, a
                    // 20,000-byte entry takes three reads of 8192, 8192 and 3616 bytes.
                    int chunkSize = 8192;
                    var chunkdata = new byte[chunkSize];
                    // Read block of bytes
                    rsize = ms.Read(
                        chunkdata,
                        0,
                        chunkSize);
                    // If data has been read
                    while (rsize > 0) {
                        output.Write(
                            chunkdata,
                            0,
                            rsize);
                        // Read block of bytes
                        rsize = ms.Read(
                            chunkdata,
                            0,
                            chunkSize);
                    }
                    return output.ToArray();
                }
            }
        }

        /// <summary>
        /// Test to see if the zip file requires authentication.
        /// </summary>
        /// <param name="filename">zip file to test.</param>
        /// <returns>True if zip file needs password to extract, false otherwise.</returns>
        public static bool IsEncrypted(string filename) {
            try {
                if (!File.Exists(filename)) {
                    throw new FileNotFoundException(CompressionSupportResources.FileNotFoundException);
                }
                // No password is set, because only each entry's Encrypted flag is read, not its
                // contents.
                var zip = new ZipArchive(new DiskFile(filename));
                var zippedFiles = zip.GetFiles(
                    true,
                    new object[] {}
                );
                // Returns as soon as the first encrypted entry is found. An archive in which only
                // some entries are encrypted still counts as encrypted.
                foreach (ZippedFile file in zippedFiles) {
                    if (file != null && file.Encrypted) {
                        return true;
                    }
                }
                // This is also the result for an archive that has no entries.
                return false;
            }
            catch (Exception ex) {
                throw new CompressionSupportException(string.Format(
                        CompressionSupportResources.IsEncryptedException,
                        filename,
                        ex.Message),
                    ex); //rethrow exception
            }
        }

        /// <summary>
        /// Test to see if the zip file requires authentication.
        /// </summary>
        /// <param name="zipData">Zip file to test.</param>
        /// <returns>True if zip file needs password to extract, false otherwise.</returns>
        public static bool IsEncrypted(byte[] zipData) {
            try {
                // Only null is rejected. Data that is not a zip archive fails in the Xceed calls
                // and is wrapped by the catch.
                if (zipData == null) {
                    throw new ArgumentException(CompressionSupportResources.ZipDataNotSpecifiedException);
                }
                using (var ms = new MemoryStream(zipData)) {
                    var zip = new ZipArchive(new StreamFile(ms));
                    var zippedFiles = zip.GetFiles(
                        true,
                        new object[] {}
                    );
                    foreach (ZippedFile file in zippedFiles) {
                        if (file != null && file.Encrypted) {
                            return true;
                        }
                    }
                }
                // This is also the result for an archive that has no entries or only null entries.
                return false;
            }
            catch (Exception ex) {
                throw new CompressionSupportException(string.Format(
                        CompressionSupportResources.IsZipDataEncryptedException,
                        ex.Message),
                    ex); //rethrow exception
            }
        }

        #endregion Methods
    } // end CompressionSupport

    /// <summary>
    /// Provides a serializeable point within a file.
    /// </summary>
    [Serializable]
    [XmlRoot("UncompressedFiles")]
    [GlobalizedClass("CALSANEX.Support.Compression.Resources.UncompressedFiles")]
    public class UncompressedFiles : GlobalSerializableBase {
        #region Fields

        /// <summary>
        /// Initialized here so that Items is never null on a new instance or after XML
        /// deserialization.
        /// </summary>
        private UncompressedFileCollection _items = new UncompressedFileCollection();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UncompressedFiles"/> class. 
        /// </summary>
        public UncompressedFiles() {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the items in the collection.
        /// </summary>
        /// 
        /// <value>
        /// The items.
        /// </value>
        [XmlElement("UncompressedFile")]
        public UncompressedFileCollection Items {
            get => _items;
            // The setter accepts any value, including null, so code that reads Items cannot assume
            // it is non-null after assignment.
            set => _items = value;
        }

        #endregion Properties
    }

    /// <summary>
    /// Provides a serializeable point within a file.
    /// </summary>
    [Serializable]
    [XmlRoot("UncompressedFile")]
    [GlobalizedClass("CALSANEX.Support.Compression.Resources.UncompressedFiles")]
    public class UncompressedFile : GlobalSerializableBase, IComparable<UncompressedFile> {
        #region Fields

        private byte[] _fileData;
        /// <summary>
        /// The name defaults to empty rather than null, so ToString and CompareTo see a string on
        /// new instances.
        /// </summary>
        private string _fullName = string.Empty;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UncompressedFile"/> class. 
        /// </summary>
        public UncompressedFile() {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the full name of the file.
        /// </summary>
        /// 
        /// <value>
        /// The full name.
        /// </value>
        [XmlAttribute]
        public string FullName {
            get => _fullName;
            set => _fullName = value;
        }

        /// <summary>
        /// Gets or sets the raw file data.
        /// </summary>
        /// 
        /// <value>
        /// The file data.
        /// </value>
        [XmlElement]
        public byte[] FileData {
            get => _fileData;
            set => _fileData = value;
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// 
        /// <returns>
        /// A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString() {
            return FullName;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an
        /// integer that indicates whether the current instance precedes, follows, or
        /// occurs in the same position in the sort order as the other object.
        /// </summary>
        /// 
        /// <param name="other">An object to compare with this instance.</param>
        /// 
        /// <returns>
        /// A value that indicates the relative order of the objects being compared.
        /// The return value has these meanings:
        /// Less than zerothis instance is less than <paramref name="other" />.
        /// Zerothis instance is equal to <paramref name="other" />.
        /// Greater than zerothis instance is greater than <paramref name="other" />.
        /// </returns>
        public int CompareTo(UncompressedFile other) {
            // The comparison ignores case and uses the current culture, so "A.txt" and "a.txt"
            // sort as equal. A null FullName sorts before any other name.
            return string.Compare(
                FullName,
                other.FullName,
                true);
        }

        #endregion Methods
    } // end UncompressedFile

    /// <summary>
    /// Provides a serializeable collection.
    /// </summary>
    [Serializable]
    [Editor(
        typeof(AdvancedCollectionEditor),
        typeof(System.Drawing.Design.UITypeEditor))]
    public class UncompressedFileCollection : Collection<UncompressedFile> {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UncompressedFileCollection"/> class. 
        /// </summary>
        public UncompressedFileCollection() : base(new List<UncompressedFile>()) {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Sorts the collection.
        /// </summary>
        public void Sort() {
            ((List<UncompressedFile>)Items).Sort();
        }

        #endregion Methods
    }
} // end CALSANEX.Support.Compression
