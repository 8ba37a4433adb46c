/*
 * UI context codes as unsigned 32-bit values: Execute 0, Install 1.
 */
namespace CALSANEX.Support
{
	internal enum WinTrustDataUIContext : uint
	{
		Execute = 0,
		Install = 1
	}
}
