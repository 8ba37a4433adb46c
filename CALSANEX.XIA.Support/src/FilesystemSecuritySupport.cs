/*
 * Changes owners and resets access-rule inheritance on single files or whole directory trees.
 * ChangeOwner requests a restore privilege for the process before walking the tree.
 * EnableInheritance resets one file or one directory and, when asked, descends through
 * ReplaceChildPermissions. The public entry points wrap failures in
 * FilesystemSecuritySupportException, whose message carries the path and the original error.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using CALSANEX.XIA.Support.Resources;

namespace CALSANEX.XIA.Support
{
	/// <summary>
	/// Provides support for managing access control for filesystem objects - files and folders including ACL
	/// </summary>
	public class FilesystemSecuritySupport
	{
	    /// <summary>
	    /// Recurses into subdirectories by default.
	    /// </summary>
	    public static void ChangeOwner(string path, string accountName)
	    {
	        ChangeOwner(path, accountName, true);
	    }

	    public static void ChangeOwner(string path, string accountName, bool recurse)
	    {
	        try
	        {
	            // Requested before any owner is set; SeRestorePrivilege lets a process assign an
	            // owner other than the calling account, which the SetAccessControl calls below may
	            // need.
	            ProcessTokenSupport.GrantTokenPrivilege(PrivilegeName.SeRestorePrivilege);
	            ChangeOwnerRecursive(path, accountName, recurse);
	        }
	        catch (Exception ex)
	        {
	            throw new FilesystemSecuritySupportException(
	                string.Format(
	                    Resources.FilesystemSecuritySupport.ChangeOwnerException, 
	                    path, 
	                    accountName, 
	                    ex.Message
	                ), 
	                ex
	            );
	        }
	    }

	    private static void ChangeOwnerRecursive(string path, string accountName, bool recurse)
	    {
	        // Anything that is not an existing file is handled as a directory, so a missing path
	        // fails at Directory.GetAccessControl and surfaces through the caller's wrapper.
	        if (File.Exists(path))
	        {
	            FileSecurity fileSecurity = File.GetAccessControl(path);
	            fileSecurity.SetOwner(new NTAccount(accountName));
	            File.SetAccessControl(path, fileSecurity);
	        } 
	        else
	        {
	            DirectorySecurity dirSecurity = Directory.GetAccessControl(path);
	            dirSecurity.SetOwner(new NTAccount(accountName));
	            Directory.SetAccessControl(path, dirSecurity);
	            
	            // The directory's own files always get the new owner. The recurse flag only
	            // controls whether subdirectories are visited, so recurse false covers the
	            // directory and its immediate files.
	            foreach (string fileName in Directory.GetFiles(path))
	            {
	                FileSecurity fileSecurity = File.GetAccessControl(fileName);
	                fileSecurity.SetOwner(new NTAccount(accountName));
	                File.SetAccessControl(fileName, fileSecurity);
	            }
	            
	            if (recurse)
	            {
	                foreach (string dirName in Directory.GetDirectories(path))
	                {
	                    ChangeOwnerRecursive(dirName, accountName, recurse);
	                }
	            }
	        }
	    }

	    public static void EnableInheritance(string path)
	    {
	        // Defaults discard explicit rules and reset the whole tree beneath a directory.
	        EnableInheritance(path, false, true);
	    }

	    public static void EnableInheritance(string path, bool preserveExplicitRules, bool recurse)
	    {
	        try
	        {
	            if (File.Exists(path))
	            {
	                // A file has no children, so recurse is ignored for it.
	                EnableInheritanceFile(path, preserveExplicitRules);
	            } 
	            else if (Directory.Exists(path))
	            {
	                EnableInheritanceDirectory(path, preserveExplicitRules);

	                if (recurse)
	                {
	                    ReplaceChildPermissions(path, preserveExplicitRules);
	                }
	            }
	            else
	            {
	                // A path that is neither a file nor a directory ends here and is rewrapped by
	                // the catch below.
	                throw new FileNotFoundException(string.Format(Resources.FilesystemSecuritySupport.FileDirectoryNotFoundException));
	            }
	        }
	        catch (Exception ex)
	        {
	            throw new FilesystemSecuritySupportException(
	                string.Format(Resources.FilesystemSecuritySupport.EnableInheritanceException, path, ex.Message),
	                ex
	            );
	        }
	    }

	    public static void ReplaceChildPermissions(string path)
	    {
	        ReplaceChildPermissions(path, false);
	    }

	    public static void ReplaceChildPermissions(string path, bool preserveExplicitRules)
	    {
	        try
	        {
	            // Files are reset first. Each subdirectory is then reset and descended into, so
	            // every level of the tree is covered.
	            foreach (string fileName in Directory.GetFiles(path))
	            {
	                EnableInheritanceFile(fileName, preserveExplicitRules);
	            }
	            foreach (string dirName in Directory.GetDirectories(path))
	            {
	                EnableInheritanceDirectory(dirName, preserveExplicitRules);
	                ReplaceChildPermissions(dirName, preserveExplicitRules);
	            }
	        }
	        catch (FilesystemSecuritySupportException)
	        {
	            // Rethrown unchanged so an error from a deeper level is not wrapped again at each
	            // level and keeps the deepest path in its message.
	            throw;
	        }
	        catch (Exception ex)
	        {
	            throw new FilesystemSecuritySupportException(
	                string.Format(Resources.FilesystemSecuritySupport.ReplaceChildPermissionsException, path, ex.Message),
	                ex
	            );
	        }
	    }

	    private static void EnableInheritanceFile(string path, bool preserveExplicitRules)
	    {
			// Without preservation a fresh, empty FileSecurity is written, so explicit rules are
			// dropped and only inherited ones remain once protection is off. The second argument
			// only matters when protection is turned on.
			FileSecurity accessControl = preserveExplicitRules ? File.GetAccessControl(path) : new FileSecurity();
	        accessControl.SetAccessRuleProtection(false, true);
	        File.SetAccessControl(path, accessControl);
	    }

	    private static void EnableInheritanceDirectory(string path, bool preserveExplicitRules)
	    {
	        // Same rule as the file case, applied to the directory's own access list.
	        DirectorySecurity accessControl = preserveExplicitRules ? Directory.GetAccessControl(path) : new DirectorySecurity();
	        accessControl.SetAccessRuleProtection(false, true);
	        Directory.SetAccessControl(path, accessControl);
	    }
	}
}
