using System;
using System.IO;
using CALSANEX.Support;
using CALSANEX.XIA.Support.Resources;

namespace CALSANEX.XIA.Support
{

	/// <summary>
	///   Provides methods for dealing with the filesystem.
	/// </summary>
	public static class FilesystemSupport
	{

		/// <summary>
		///   Gets the absolute path of a specified file path.
		/// </summary>
		/// <param name="path">
		///   The file to obtain absolute path information for.
		///   </param>
		/// <returns>
		///   A string that contains fully qualified path information for a file and directory; or the specified
		///   <paramref name="path"/> if it cannot be resolved.
		///   </returns>
		public static string GetFullPath(string path)
		{
			try
			{
				// Invalid or unsupported paths are logged and returned unchanged rather than
				// thrown.
				return Path.GetFullPath(path);
			}
			catch (Exception ex)
			{
				DiagnosticsSupport.Log(String.Format(CALSANEX.XIA.Support.Resources.FilesystemSupport.GetFullPathException, path, ex.Message));
				return path;
			}
		}


		/// <summary>
		///   Copies an entire directory to the specified target path.
		///   </summary>
		/// <param name="sourcePath">
		///   The directory to copy.
		///   </param>
		/// <param name="destinationPath">
		///   The path to copy the directory to.
		///   </param>
		public static void CopyDirectory(string sourcePath, string destinationPath)
		{
			CopyDirectory(sourcePath, destinationPath, false);
		}

		/// <summary>
		///   Copies an entire directory to the specified target path.
		///   </summary>
		/// <param name="sourcePath">
		///   The directory to copy.
		///   </param>
		/// <param name="destinationPath">
		///   The path to copy the directory to.
		///   </param>
		/// <param name="overwrite">
		///   True to overwrite files in the destination path and create the directory is it does not exist; false to throw an exception
		///   if the destination path exists.
		/// </param>
		/// <exception cref="IOException">
		///   <paramref name="sourcePath">sourcePath</paramref> or <paramref name="destinationPath">destinationPath</paramref> is
		///   not specified or invalid, <paramref name="sourcePath">sourcePath</paramref> does not exist, 
		///   <paramref name="destinationPath">destinationPath</paramref> exists and <paramref name="overwrite">overwrite</paramref>
		///   is false, or the copy failed.
		///   </exception>
		public static void CopyDirectory(string sourcePath, string destinationPath, bool overwrite)
		{

			// Validate the parameters
			try
			{

				// The source path was not specified.
				if (string.IsNullOrWhiteSpace(sourcePath))
				{
					throw new ArgumentException(CALSANEX.XIA.Support.Resources.FilesystemSupport.SourcePathNotSpecifiedException);
				}

				// The destination path was not specified.
				if (string.IsNullOrWhiteSpace(destinationPath))
				{
					throw new ArgumentException(CALSANEX.XIA.Support.Resources.FilesystemSupport.DestinationPathNotSpecifiedException);
				}

				// The source path and destination path reference the same directory.
				if (StringSupport.Equals(sourcePath, destinationPath))
				{
					// The paths are compared only as strings, so two spellings of the same folder,
					// such as a relative and an absolute form, pass this check.
					throw new ArgumentException(CALSANEX.XIA.Support.Resources.FilesystemSupport.SourceDestinationInvalidException);
				}

				// The source path does not exist.
				if (!Directory.Exists(sourcePath))
				{
					throw new IOException(CALSANEX.XIA.Support.Resources.FilesystemSupport.SourceNotFoundException);
				}

				// The destination path exists and the user did not specify to overwrite.
				if (Directory.Exists(destinationPath) && !overwrite)
				{
					// Without overwrite, an existing destination is refused outright, even if it
					// is empty.
					throw new IOException(CALSANEX.XIA.Support.Resources.FilesystemSupport.DestinationExistsException);
				}

				CopyDirectoryInternal(sourcePath, destinationPath, overwrite);
			}
			catch (Exception ex)
			{
				// Every failure is rewrapped as an IOException carrying only the message; the
				// original exception is not kept as the inner exception.
				throw new IOException(String.Format(CALSANEX.XIA.Support.Resources.FilesystemSupport.CopyDirectoryException, sourcePath, destinationPath, ex.Message));
			}
		}

		/// <summary>
		///   Copies a directory and all its object to a target path using recursion.
		/// </summary>
		/// <param name="sourcePath">
		///   The path of the source directory.
		///   </param>
		/// <param name="destinationPath">
		///   The path to copy the directory to.
		///   </param>
		/// <param name="overwrite">
		///   True to overwrite existing files in the destination path; false otherwise.
		///   </param>
		private static void CopyDirectoryInternal(string sourcePath, string destinationPath, bool overwrite)
		{
			CopyDirectoryInternal(sourcePath, destinationPath, overwrite, Path.GetFullPath(destinationPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
		}

		/// <summary>
		///   Copies a directory and all its object to a target path using recursion, skipping the top-level destination.
		/// </summary>
		/// <param name="sourcePath">
		///   The path of the source directory.
		///   </param>
		/// <param name="destinationPath">
		///   The path to copy the directory to.
		///   </param>
		/// <param name="overwrite">
		///   True to overwrite existing files in the destination path; false otherwise.
		///   </param>
		/// <param name="excludedPath">
		///   The full path of the top-level destination directory, which is never copied.
		///   </param>
		private static void CopyDirectoryInternal(string sourcePath, string destinationPath, bool overwrite, string excludedPath)
		{

			// Check if the destination directory exists.
			if (!Directory.Exists(destinationPath))
			{
				// CreateDirectory also creates any missing parent directories.
				Directory.CreateDirectory(destinationPath);
			}

			foreach (string file in Directory.GetFiles(sourcePath))
			{
				string destinationFile = Path.Combine(destinationPath, Path.GetFileName(file));
				// With overwrite false, an existing file throws and aborts the copy partway
				// through, leaving the files already copied in place.
				File.Copy(file, destinationFile, overwrite);
			}

			// Search the subdirs and copy.
			foreach (string directory in Directory.GetDirectories(sourcePath))
			{
				// Each subdirectory keeps its own name under the destination. A destination inside
				// the source is skipped so it is not copied into itself.
				if (StringSupport.Equals(Path.GetFullPath(directory), excludedPath))
				{
					continue;
				}
				CopyDirectoryInternal(directory, Path.Combine(destinationPath, Path.GetFileName(directory)), overwrite, excludedPath);
			}
		}

		/// <summary>
		///   Retrieves an array of <see cref="FileInfo"/> objects that represent the files
		///   within a specified path, sorted in descending order of which the file
		///   was last written.
		///   </summary>
		/// <param name="path">
		///   The directory in which to search.
		/// </param>
		/// <returns>
		///   An array of <see cref="FileInfo"/> objects that represent all the files
		///   that reside directly in the specified path.
		///   </returns>
		/// <exception cref="IOException">
		///   The path is invalid such as referring to an unmapped drive.
		///   </exception>
		public static FileInfo[] GetFiles(string path)
		{
			return GetFiles(path, "*.*", false);
		}

		/// <summary>
		///   Retrieves an array of <see cref="FileInfo"/> objects that represents the files
		///   within a specified path that match a specified search pattern,
		///   sorted in descending order of which the file was last written.
		///   </summary>
		/// <param name="path">
		///   The directory in which to search.
		/// </param>
		/// <param name="searchPattern">
		///   The wildcard search pattern.
		/// </param>
		/// <returns>
		///   An array of <see cref="FileInfo"/> objects that represent all the files
		///   that reside directly in the specified path that match the search pattern.
		///   </returns>
		/// <exception cref="IOException">
		///   The path is invalid such as referring to an unmapped drive.
		///   </exception>
		public static FileInfo[] GetFiles(string path, string searchPattern)
		{
			return GetFiles(path, searchPattern, false);
		}

		/// <summary>
		///   Retrieves an array of <see cref="FileInfo"/> objects that represents the files
		///   within a specified path that match a specified search pattern,
		///   sorted in descending order of which the file was last written.
		///   </summary>
		/// <param name="path">
		///   The path from which to start the search.
		/// </param>
		/// <param name="searchPattern">
		///   The wildcard search pattern.
		/// </param>
		/// <param name="recurse">
		///   Indicates whether the search will recursively search the directory path for all matching files,
		///   or only in the specified directory path.
		///   </param>
		/// <returns>
		///   An array of <see cref="FileInfo"/> objects that represent all the files
		///   that reside in the specified path that match the search pattern.
		///   </returns>
		/// <exception cref="IOException">
		///   The path is invalid such as referring to an unmapped drive.
		///   </exception>
		public static FileInfo[] GetFiles(string path, string searchPattern, bool recurse)
		{

			// Get the search option.
			SearchOption searchOption = recurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

			// Create the directory info representing the specified path.
			DirectoryInfo directoryInfo = new DirectoryInfo(path);

			// Get the files.
			FileInfo[] files = directoryInfo.GetFiles(searchPattern, searchOption);

			// Sort the files by their last modified date.
			Array.Sort(files, (a, b) => b.LastWriteTime.CompareTo(a.LastWriteTime));

			// The newest files come first. The sort is not stable, so files with equal write times
			// have no fixed order.
			return files;
		}
	}
}
