using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Hosting;
using CALSANEX.XIA.Support.Resources;

namespace CALSANEX.XIA.Support
{
	/// <summary>
	/// Provides filesystem operations.
	/// </summary>
	public static class FileSupport
	{
		/// <summary>
		/// Helper method to read a file without taking an exclusive lock.
		/// </summary>
		public static string ReadAllTextShared(string path)
		{
			// Any failure, including an empty path, is wrapped in FileSupportException with the
			// path and the inner message, so callers only need to catch that one type.
			try
			{
				if (string.IsNullOrEmpty(path))
				{
					throw new ArgumentException(Resources.FileSupport.PathNotSpecifiedException);
				}
				// reads a file without locking...
				using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					// FileShare.ReadWrite lets the file open even while another process holds it
					// open for writing; the text read is whatever is on disk at that moment.
					using (StreamReader reader = new StreamReader(stream))
					{
						return reader.ReadToEnd();
					}
				}
			}
			catch (Exception ex)
			{ 
				throw new FileSupportException(
					string.Format(Resources.FileSupport.ReadAllTextSharedException, path, ex.Message),
					ex
				);
			}
		}

		/// <summary>
		/// Maps a virtual or relative path to a physical one. Under ASP.NET hosting the host
		/// decides; otherwise the path is resolved against the entry assembly's folder.
		/// </summary>
		public static string MapPath(string path)
		{
			//Return the physical file path for the specified virtual path on 
			//the server.

			//Path can be relative (contains ~) or virtual (full path starting 
			//with /)

			//See if we are hosting
			if (HostingEnvironment.IsHosted)
			{
				return HostingEnvironment.MapPath(path);
			}
			else
			{
				// Outside hosting, a rooted path is returned unchanged; a path starting with "/"
				// is treated as virtual and resolved against the application folder below.
				if (Path.IsPathRooted(path) && !path.StartsWith("/", StringComparison.Ordinal))
				{
					return path;
				}
			}

			// Removes every "~", not just a leading one, then turns URL slashes into Windows
			// separators, so "~/data/a.txt" becomes "data\a.txt".
			path = path.Replace("~", string.Empty);
			path = path.Replace("/", @"\");
			// Leading backslashes must go before Path.Combine, because a rooted second argument
			// would replace the base folder.
			path = StringSupport.TrimBackslashes(path);

			// GetEntryAssembly can return null when there is no managed entry point, and then this
			// line throws.
			return Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), path);
		}

		/// <summary>
		/// Remove any characters that are not valid within a filename.
		/// </summary>
		public static string RemoveFilenameInvalidCharacters(string fileName)
		{
			return RemoveFilenameInvalidCharacters(fileName, string.Empty);
		}
		/// <summary>
		/// Remove any characters that are not valid within a filename replacing those characters with the specified text.
		/// </summary>
		public static string RemoveFilenameInvalidCharacters(string fileName, string replacementText)
		{
			// The name is passed through CleanString first, then each invalid character is
			// replaced in turn.
			return Path.GetInvalidFileNameChars().Aggregate(
				StringSupport.CleanString(fileName),
				(current, c) => current.Replace(Convert.ToString(c), replacementText)
			);
		}

		public static int PercentFree(long Capacity, long FreeSpace)
	    {
	        // Negative values are clamped to zero so the ulong overload can take them;
	        // Convert.ToUInt64 throws on negatives.
	        if (Capacity < 0)
	        {
	            Capacity = 0;
	        }
			if (FreeSpace < 0)
	        {
	            FreeSpace = 0;
	        }
	        return PercentFree(Convert.ToUInt64(Capacity), Convert.ToUInt64(FreeSpace));
	    }
	    public static int PercentFree(ulong Capacity, ulong FreeSpace)
	    {
	        // Zero capacity or zero free space gives 0 and avoids dividing by zero. Example: 250
	        // free of 1000 gives 25; the result is rounded, so 2.5 becomes 2.
	        if ((FreeSpace == 0) | (Capacity == 0))
	        {
	            return 0;
	        }
	        try
	        {
	            return Convert.ToInt32(((double)FreeSpace / (double)Capacity) * 100);
	        }
	        catch (Exception ex)
	        {
	            throw new ArgumentException(string.Format(Resources.FileSupport.GetPercentFreeException, ex.Message), ex);
	        }
	    }

	    public static int PercentUsed(long Capacity, long UsedSpace)
	    {
	        if (Capacity < 0)
	        {
	            Capacity = 0;
	        }
			if (UsedSpace < 0)
	        {
	            UsedSpace = 0;
	        }
	        return PercentUsed(Convert.ToUInt64(Capacity), Convert.ToUInt64(UsedSpace));
	    }
	    public static int PercentUsed(ulong Capacity, ulong UsedSpace)
	    {
	        // Zero capacity, or used space at or above capacity, counts as full (100), so the
	        // result never goes above 100.
	        if ((UsedSpace >= Capacity) | (Capacity == 0))
	        {
	            return 100;
	        }
	        try
	        {
	            return Convert.ToInt32(((double)UsedSpace / (double)Capacity) * 100);
	        }
	        catch (Exception ex)
	        {
	            throw new ArgumentException(string.Format(Resources.FileSupport.GetPercentUsedException, ex.Message), ex);
	        }
	    }
	}
}
