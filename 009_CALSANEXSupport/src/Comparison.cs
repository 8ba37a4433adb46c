namespace CALSANEX.Support.Comparison
{
	// The namespace support_.cs imports; it holds no types of its own.
}
