/*
 * Holds fixed Guid identifiers for folders as static readonly fields. They are created once, when
 * the class is first used, and cannot be reassigned. Because Guid is a struct, callers always
 * receive copies.
 */
using System;

namespace CALSANEX.XIA.Support
{
	/// <summary>
	/// Define commonly used folders without needing Microsoft.WindowsAPICodePack which targets .NET 3.5
	/// </summary>
	public static class WellKnownSpecialFolderIdentifiers
	{
		/// <summary>
		/// Each string is parsed by the Guid constructor. A malformed one would throw during type
		/// initialization and make every field of this class unusable.
		/// </summary>
		public static readonly Guid AppData = new Guid("3EB685DB-65F9-4CF6-A03A-E3EF65729F3D");
		public static readonly Guid Contacts = new Guid("56784854-C6CB-462B-8169-88E350ACB882");
		public static readonly Guid Desktop = new Guid("B4BFCC3A-DB2C-424C-B029-7FE99A87C641");
		public static readonly Guid Documents = new Guid("FDD39AD0-238F-46AF-ADB4-6C85480369C7");
		public static readonly Guid Downloads = new Guid("374DE290-123F-4565-9164-39C4925E467B");
		public static readonly Guid Favorites = new Guid("1777F761-68AD-4D8A-87BD-30B759FA33DD");
		public static readonly Guid Links = new Guid("BFB9D5E0-C6A9-404C-B2B2-AE6DB6AF4968");
		public static readonly Guid Music = new Guid("4BD8D571-6D19-48D3-BE97-422220080E43");
		public static readonly Guid Pictures = new Guid("33E28130-4E1E-4676-835A-98395C3BC3BB");
		public static readonly Guid SavedGames = new Guid("4C5C32FF-BB9D-43B0-B5B4-2D72E54EAAA4");
		public static readonly Guid SavedSearches = new Guid("7D1D3A04-DEBB-4115-95CF-2F29DA2920DA");
		public static readonly Guid StartMenu = new Guid("625B53C3-AB48-4EC1-BA1F-A1EF4146FC19");
		public static readonly Guid Videos = new Guid("18989B1D-99B5-455B-841C-AB7C74E4DDFC"); 
	}
}
