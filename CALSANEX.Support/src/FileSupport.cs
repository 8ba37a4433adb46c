/*
 * Static file helpers for shared-mode text reading, path mapping in hosted and desktop processes,
 * filename cleanup and disk percentage math. The file also holds fixed folder GUIDs and Windows
 * ACL helpers that change owners and turn on inheritance across file trees. Several helpers wrap
 * lower-level failures in their own exception type, with a formatted resource message and the
 * original kept as the inner exception. The ACL routines walk directories depth-first, and
 * ChangeOwner enables a token privilege before it touches any security descriptor.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Web.Hosting;
using System.Reflection;
using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
	[Serializable]
    public class FileSizeSupportException : Exception
    {
        #region Constructors
        public FileSizeSupportException() : base() { }
        public FileSizeSupportException(string message) : base(message) { }
        public FileSizeSupportException(string message, Exception inner) : base(message, inner) { }
        protected FileSizeSupportException(
            SerializationInfo info, StreamingContext context)
            : base(info, context) { }
        #endregion
    }

    [Serializable]
    public class FileSupportException : Exception
    {
        #region Constructors
        public FileSupportException() : base() { }
        public FileSupportException(string message) : base(message) { }
        public FileSupportException(string message, Exception inner) : base(message, inner) { }
        protected FileSupportException(
            SerializationInfo info, StreamingContext context)
            : base(info, context) { }
        #endregion
    }

    public static class FileSupport
    {
        #region Static Members
        /// <summary>
        /// Opens with FileShare.ReadWrite, so a file that another process still has open for
        /// writing, such as a live log, can be read. A null or empty path raises ArgumentException
        /// inside the try, so it too reaches the caller as a FileSupportException.
        /// </summary>
        public static string ReadAllTextShared(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                    throw new ArgumentException(Resources.FileSupport.PathNotSpecifiedException);
                else
                {
                    using (Stream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new FileSupportException(string.Format(Resources.FileSupport.ReadAllTextSharedException, path, e.Message), e);
            }
        }

        /// <summary>
        /// Hosted processes use the ASP.NET mapper, and rooted paths come back unchanged. Anything
        /// else is treated as relative to the entry assembly's folder.
        /// </summary>
        public static string MapPath(string path)
        {
            if (HostingEnvironment.IsHosted)
                return HostingEnvironment.MapPath(path);
            else if (Path.IsPathRooted(path))
                return path;
            else
            {
                // Every tilde is removed, not only a leading one. For example, "~/logs/app.txt"
                // becomes "/logs/app.txt" and then "\logs\app.txt".
                path = path.Replace("~", string.Empty);
                path = path.Replace("/", "\\");
                // The part passed to Path.Combine must not start with a backslash, because Combine
                // would then treat it as rooted and drop the assembly folder.
                path = StringSupport.TrimBackslashes(path);
                return Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), path);
            }
        }

        public static string RemoveFilenameInvalidCharacters(string fileName)
        {
            return RemoveFilenameInvalidCharacters(fileName, string.Empty);
        }

        /// <summary>
        /// The name first goes through StringSupport.CleanString, then every invalid filename
        /// character is replaced everywhere by replacementText. On Windows, "a:b" with "_" gives
        /// "a_b". The one-argument overload uses an empty replacement, which deletes those
        /// characters.
        /// </summary>
        public static string RemoveFilenameInvalidCharacters(string fileName, string replacementText)
        {
            return Path.GetInvalidFileNameChars().Aggregate<char, string>(StringSupport.CleanString(fileName),
                                                                          (current, c) => current.Replace(Convert.ToString(c), replacementText));
        }

        /// <summary>
        /// Negative inputs are clamped to zero first, because Convert.ToUInt64 throws
        /// OverflowException on negatives. A negative capacity therefore gives 0.
        /// </summary>
        public static int PercentFree(long Capacity, long FreeSpace)
        {
            if (Capacity < 0)
                Capacity = 0;
            if (FreeSpace < 0)
                FreeSpace = 0;
            return FileSupport.PercentFree(Convert.ToUInt64(Capacity), Convert.ToUInt64(FreeSpace));
        }

        public static int PercentFree(ulong Capacity, ulong FreeSpace)
        {
            // Zero free space or zero capacity gives 0, which also avoids dividing by zero.
            if (FreeSpace == (ulong)0 || Capacity == (ulong)0)
                return 0;
            else
            {
                try
                {
                    // The division is done in double, and Convert.ToInt32 rounds to nearest with
                    // ties to even: 250 of 1000 gives 25, and 125 of 1000 gives 12.5 and then 12.
                    // Free space above capacity is not capped, so 1500 of 1000 gives 150. Only a
                    // result beyond int range reaches the catch.
                    return Convert.ToInt32((FreeSpace / (double)Capacity) * 100);
                }
                catch (Exception e)
                {
                    throw new ArgumentException(string.Format(Resources.FileSupport.GetPercentFreeException, e.Message), e);
                }
            }
        }

        public static int PercentUsed(long Capacity, long UsedSpace)
        {
            if (Capacity < 0)
                Capacity = 0;
            if (UsedSpace < 0)
                UsedSpace = 0;
            return FileSupport.PercentUsed(Convert.ToUInt64(Capacity), Convert.ToUInt64(UsedSpace));
        }

        public static int PercentUsed(ulong Capacity, ulong UsedSpace)
        {
            // Zero capacity and any used space at or above capacity both report 100, so the result
            // stays within 0 to 100; for example, 300 of 1200 gives 25.
            if (UsedSpace >= Capacity || Capacity == (ulong)0)
                return 100;
            else
            {
                try
                {
                    return Convert.ToInt32((UsedSpace / (double)Capacity) * 100);
                }
                catch (Exception e)
                {
                    throw new ArgumentException(string.Format(Resources.FileSupport.GetPercentUsedException, e.Message), e);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Fixed folder identifier GUIDs exposed under readable names. They are static readonly, so
    /// they are created once and cannot be reassigned.
    /// </summary>
    public static class WellKnownSpecialFolderIdentifiers
    {
        public static readonly Guid AppData = new Guid("3EB685DB-65F9-4CF6-A03A-E3EF65729F3D");
        public static readonly Guid Contacts = new Guid("56784854-C6CB-462B-8169-88E350ACB882");
        public static readonly Guid Desktop = new Guid("B4BFCC3A-DB2C-424C-B029-7FE99A87C641");
        public static readonly Guid Documents = new Guid("FDD39AD0-238F-46AF-ADB4-6C85480369C7");
        public static readonly Guid Downloads = new Guid("374DE290-123F-4565-9164-39C4925E467B");
        public static readonly Guid Favorites = new Guid("1777F761-68AD-4D8A-87BD-30B759FA33DD");
        public static readonly Guid Links = new Guid("BFB9D5E0-C6A9-404C-B2B2-AE6DB6AF4968");
        public static readonly Guid Music = new Guid("4BD8D571-6D19-48D3-BE97-422220080E43");
        public static readonly Guid Pictures = new Guid("33E28130-4E1E-4676-835A-98395C3BC3BB");
        public static readonly Guid SavedGames = new Guid("4C5C32FF-BB9D-43B0-B5B4-2D72E54EAAA4");
        public static readonly Guid SavedSearches = new Guid("7D1D3A04-DEBB-4115-95CF-2F29DA2920DA");
        public static readonly Guid StartMenu = new Guid("625B53C3-AB48-4EC1-BA1F-A1EF4146FC19");
        public static readonly Guid Videos = new Guid("18989B1D-99B5-455B-841C-AB7C74E4DDFC");
    }

    public class FilesystemSecuritySupport
    {
        #region Static Members
        /// <summary>
        /// Defaults to recursing through all subdirectories.
        /// </summary>
        public static void ChangeOwner(string path, string accountName)
        {
            FilesystemSecuritySupport.ChangeOwner(path, accountName, true);
        }

        public static void ChangeOwner(string path, string accountName, bool recurse)
        {
            try
            {
                // The restore privilege lets the process set an owner other than its own account,
                // so it is granted before the first SetAccessControl call.
                ProcessTokenSupport.GrantTokenPrivilege(PrivilegeName.SeRestorePrivilege);
                FilesystemSecuritySupport.ChangeOwnerRecursive(path, accountName, recurse);
            }
            catch(Exception e)
            {
                // Any failure, including one deep in a subdirectory, surfaces as a single
                // exception that names the top-level path and account.
                throw new FilesystemSecuritySupportException(string.Format(Resources.FilesystemSecuritySupport.ChangeOwnerException, path, accountName, e.Message), e);
            }
        }

        private static void ChangeOwnerRecursive(string path, string accountName, bool recurse)
        {
            // Anything that is not an existing file is treated as a directory, so a missing path
            // fails inside Directory.GetAccessControl.
            if (File.Exists(path))
            {
                // This path is a file
                FileSecurity fileSecurity = File.GetAccessControl(path);
                fileSecurity.SetOwner(new NTAccount(accountName));
                File.SetAccessControl(path, fileSecurity);
            }
            else
            {
                // This path is a directory
                DirectorySecurity directorySecurity = Directory.GetAccessControl(path);
                directorySecurity.SetOwner(new NTAccount(accountName));
                Directory.SetAccessControl(path, directorySecurity);

                // iterate all the files in the directory and change the owners, overwriting any individual file owner settings
                foreach (string fileName in Directory.GetFiles(path))
                {
                    FileSecurity fileSecurity = File.GetAccessControl(fileName);
                    fileSecurity.SetOwner(new NTAccount(accountName));
                    File.SetAccessControl(fileName, fileSecurity);
                }

                // Files directly inside the directory are always reassigned; recurse only controls
                // whether subdirectories are visited.
                if (!recurse)
                    return;

                foreach (string subDirectory in Directory.GetDirectories(path))
                    ChangeOwnerRecursive(subDirectory, accountName, recurse);
            }
        }

        public static void EnableInheritance(string path)
        {
            // The defaults discard explicit rules and apply to the whole tree below a directory.
            FilesystemSecuritySupport.EnableInheritance(path, false, true);
        }

        public static void EnableInheritance(string path, bool preserveExplicitRules, bool recurse)
        {
            try
            {
                // A file is handled on its own, and recurse matters only for directories, whose
                // children are processed after the directory itself.
                if (File.Exists(path))
                    EnableInheritanceFile(path, preserveExplicitRules);
                else if (Directory.Exists(path))
                {
                    EnableInheritanceDirectory(path, preserveExplicitRules);
                    if(recurse)
                        ReplaceChildPermissions(path, preserveExplicitRules);
                }
                else
                    throw new FileNotFoundException(string.Format(Resources.FilesystemSecuritySupport.FileDirectoryNotFoundException));
            }
            catch(Exception e)
            {
                throw new FilesystemSecuritySupportException(string.Format(Resources.FilesystemSecuritySupport.EnableInheritanceException, path, e.Message), e);
            }
        }

        public static void ReplaceChildPermissions(string path)
        {
            FilesystemSecuritySupport.ReplaceChildPermissions(path, false);
        }

        /// <summary>
        /// Applies to every file and subdirectory below path, depth-first, but not to path itself.
        /// </summary>
        public static void ReplaceChildPermissions(string path, bool preserveExplicitRules)
        {
            try
            {
                foreach (string fileName in Directory.GetFiles(path))
                    EnableInheritanceFile(fileName, preserveExplicitRules);

                foreach (string directoryName in Directory.GetDirectories(path))
                {
                    EnableInheritanceDirectory(directoryName, preserveExplicitRules);
                    ReplaceChildPermissions(directoryName, preserveExplicitRules);
                }
            }
            catch (FilesystemSecuritySupportException)
            { throw; }
            catch (Exception e)
            {
                // Only exceptions not already of this type are wrapped here. The catch above
                // rethrows this type unchanged, so a failure deep in the tree is not wrapped again
                // at each level and its message names the deepest failing path.
                throw new FilesystemSecuritySupportException(string.Format(Resources.FilesystemSecuritySupport.ReplaceChildPermissionsException, path, e.Message), e);
            }
        }

        private static void EnableInheritanceFile(string path, bool preserveExplicitRules)
        {
            // When preserveExplicitRules is false, a new empty security object is written, so
            // existing explicit rules are not carried over. When it is true, the current rules are
            // read and kept.
            FileSecurity fileSecurity = preserveExplicitRules ? File.GetAccessControl(path) : new FileSecurity();
            // Passing false for isProtected turns inheritance on; the second argument is ignored
            // when the first is false.
            fileSecurity.SetAccessRuleProtection(false, true);
            File.SetAccessControl(path, fileSecurity);
        }

        private static void EnableInheritanceDirectory(string path, bool preserveExplicitRules)
        {
            DirectorySecurity directorySecurity = preserveExplicitRules ? Directory.GetAccessControl(path) : new DirectorySecurity();
            directorySecurity.SetAccessRuleProtection(false, true);
            Directory.SetAccessControl(path, directorySecurity);
        }
        #endregion
    }
}
