/*
 * UI choice codes count up from one: WTD_UI_ALL 1, WTD_UI_NOGOOD 4.
 */
using System.Security;
using Microsoft.Win32.SafeHandles;

namespace CALSANEX.Support
{
	internal enum WintrustUI : uint
	{
		WTD_UI_ALL = 1,
		WTD_UI_NONE,
		WTD_UI_NOBAD,
		WTD_UI_NOGOOD
	}
}
