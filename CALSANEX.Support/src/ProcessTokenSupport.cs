using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace CALSANEX.Support
{
	/// <summary>
	/// Enables privileges in the current process token.
	/// </summary>
	public static class ProcessTokenSupport
	{
		private const uint TOKEN_ADJUST_PRIVILEGES = 0x0020;
		private const uint TOKEN_QUERY = 0x0008;
		private const uint SE_PRIVILEGE_ENABLED = 0x00000002;
		private const int ERROR_NOT_ALL_ASSIGNED = 1300;

		[StructLayout(LayoutKind.Sequential)]
		private struct LUID
		{
			public uint LowPart;
			public int HighPart;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		private struct TOKEN_PRIVILEGES
		{
			public uint PrivilegeCount;
			public LUID Luid;
			public uint Attributes;
		}

		[DllImport("kernel32.dll")]
		private static extern IntPtr GetCurrentProcess();

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool CloseHandle(IntPtr handle);

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern bool OpenProcessToken(IntPtr processHandle, uint desiredAccess, out IntPtr tokenHandle);

		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		private static extern bool LookupPrivilegeValue(string systemName, string name, out LUID luid);

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern bool AdjustTokenPrivileges(IntPtr tokenHandle, bool disableAllPrivileges, ref TOKEN_PRIVILEGES newState, uint bufferLength, IntPtr previousState, IntPtr returnLength);

		/// <summary>
		/// Enables the privilege in the process token; throws when the account does not hold it.
		/// </summary>
		public static void GrantTokenPrivilege(PrivilegeName privilege)
		{
			IntPtr token = IntPtr.Zero;
			try
			{
				if (!OpenProcessToken(GetCurrentProcess(), TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, out token)) throw new Win32Exception();
				TOKEN_PRIVILEGES privileges = new TOKEN_PRIVILEGES();
				privileges.PrivilegeCount = 1;
				privileges.Attributes = SE_PRIVILEGE_ENABLED;
				if (!LookupPrivilegeValue(null, privilege.ToString(), out privileges.Luid)) throw new Win32Exception();
				if (!AdjustTokenPrivileges(token, false, ref privileges, 0, IntPtr.Zero, IntPtr.Zero)) throw new Win32Exception();
				if (Marshal.GetLastWin32Error() == ERROR_NOT_ALL_ASSIGNED) throw new Win32Exception(ERROR_NOT_ALL_ASSIGNED);
			}
			catch (Exception ex)
			{
				throw new ProcessTokenSupportException(string.Format("{0}: {1}", privilege, ex.Message), ex);
			}
			finally
			{
				if (token != IntPtr.Zero) CloseHandle(token);
			}
		}
	}
}
