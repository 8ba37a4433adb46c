using System;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>
	/// Provides a set of static fields for well known objects.
	/// </summary>
	public static class WellKnownIdentifiers
	{
		/// <summary>
		/// Gets the home page shortcut.
		/// </summary>
		public static readonly Guid HomePage = new Guid("C0BBC453-AA83-428C-A7C6-A5E1E04ADC49");
		/// <summary>
		/// Gets the all shortcuts.
		/// </summary>
		public static readonly Guid AllShortcuts = new Guid("CE48AA24-8F08-492C-A116-DFCA11C070D8");
		/// <summary>
		/// Gets the application.
		/// </summary>
		public static readonly Guid Application = new Guid("9B4D376F-8ED1-4B8F-9A81-0ED501766DB8");
		/// <summary>
		/// Determines whether is well known the specified identifier.
		/// </summary>
		/// <param name="identifier">The identifier.</param>
		/// <returns>
		/// 	<c>true</c> if is well known the specified identifier; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsWellKnown(Guid identifier)
		{
			// Only these three identifiers count. The authorization Guid and the group name below
			// are not treated as well-known shortcuts.
			if(identifier == AllShortcuts) { return true; }
			if(identifier == Application) { return true; }
			if(identifier == HomePage) { return true; }

			return false;
		}

		/// <summary>
		/// Gets the increment shortcut usage count authorization.
		/// </summary>
		public static readonly Guid IncrementShortcutUsageCountAuthorization = new Guid("7D41BBA2-F4F7-4841-9FE4-F98D1728101A");
		/// <summary>
		/// Gets the name of the server users group.
		/// </summary>
		public static readonly string ServerUsersGroupName = "XIA Links Server Users";
	}
}
