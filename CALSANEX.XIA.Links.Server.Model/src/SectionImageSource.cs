using System.ComponentModel;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	#region SectionImageSource

	/// <summary>
	/// Specifies the source of section images.
	/// </summary>
	[TypeConverter(typeof(GlobalizedEnumConverter))]
	[GlobalizedEnum("CALSANEX.XIA.Links.Server.Model.Resources.SectionImageSettings")]
	public enum SectionImageSource
	{
		/// <summary>
		/// The globalized converter looks up display names in the named resource set, so renaming a
		/// member needs a matching resource entry.
		/// </summary>
		Default = 0,
		Custom = 1
	}

	#endregion
}
