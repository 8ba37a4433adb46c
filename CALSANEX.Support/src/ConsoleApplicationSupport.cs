/*
 * Finds the top-level window that hosts the current console by taking the console window handle
 * and asking Win32 for its root owner.
 */
namespace CALSANEX.Support
{
	using System;
	using System.Runtime.InteropServices;

	public static class ConsoleApplicationSupport
	{
		[DllImport("kernel32.dll")]
		static extern IntPtr GetConsoleWindow();

		[DllImport("user32.dll", ExactSpelling = true)]
		static extern IntPtr GetAncestor(IntPtr hwnd, GetAncestorFlags flags);

		private enum GetAncestorFlags
		{
			GetParent = 1,
			GetRoot = 2,
			/// <summary>
			/// Matches the Win32 GA_ROOTOWNER value.
			/// </summary>
			GetRootOwner = 3
		}

		public static IntPtr GetConsoleOrTerminalWindowHandle()
		{
			var consoleHandle = GetConsoleWindow();
			return GetAncestor(consoleHandle, GetAncestorFlags.GetRootOwner);
		}
	}
}
