namespace CALSANEX.Support
{
	/// <summary>
	/// The months of the year, numbered as DateTime numbers them.
	/// </summary>
	public enum Month
	{
		None = 0,
		/// <summary>The same as None.</summary>
		Unknown = None,
		January = 1,
		February = 2,
		March = 3,
		April = 4,
		May = 5,
		June = 6,
		July = 7,
		August = 8,
		September = 9,
		October = 10,
		November = 11,
		December = 12
	}
}
