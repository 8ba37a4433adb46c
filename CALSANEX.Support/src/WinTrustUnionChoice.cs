/*
 * Union choice codes count up from one: File 1, Certificate 5.
 */
namespace CALSANEX.Support
{
	internal enum WinTrustUnionChoice : uint
	{
		File = 1,
		Catalog,
		Blob,
		Signer,
		Certificate
	}
}
