/*
 * Revocation-check choices as unsigned 32-bit values; zero selects no check.
 */
namespace CALSANEX.Support
{
	internal enum WinTrustDataRevocationChecks : uint
	{
		None = 0x00000000,
		WholeChain = 0x00000001
	}
}
