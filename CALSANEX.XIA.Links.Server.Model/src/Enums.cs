using System;
using System.ComponentModel;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;

namespace CALSANEX.XIA.Links.Server.Model {
	/// <summary>
	/// Represents a window state at client-side
	/// </summary>
	public enum ClientWindowState {
		/// <summary>
		/// Values are numbered implicitly from zero, so inserting or reordering members changes the
		/// numbers of those after it.
		/// </summary>
		Normal,
		Minimized,
		Maximized
	}

	/// <summary>
	/// Type of the ClassicApplication
	/// </summary>
	public enum ClassicApplicationType {
		/// <summary>
		/// Unknown is zero and therefore the default for an unassigned field.
		/// </summary>
		Unknown,
		StandardFileOrApplication,
		Directory,
		WebSite,
	}

	/// <summary>
	/// Indicates how application targets should be treated
	/// </summary>
	public enum ClassicApplicationTargetAction {
		Unknown,
		Allow,
		Deny,
	}

	/// <summary>
	/// Type of the application target
	/// </summary>
	public enum ClassicApplicationTargetType {
		Unknown,
		ActiveDirectoryUserGroup,
		MachineName,
	}

	/// <summary>
	/// Specifies the source of the account for ActiveDirectoryUserGroup ClassicApplicationTargetType
	/// </summary>
	public enum AccountSourceType {
		/// <summary>
		/// Unknown source
		/// </summary>
		Unknown,
		/// <summary>
		/// The current machine
		/// </summary>
		Machine,
		/// <summary>
		/// Parent domain of this machine
		/// </summary>
		ParentDomain,
		/// <summary>
		/// A trusted domain
		/// </summary>
		TrustedDomain,
	}

	/// <summary>
	/// Type of the ActiveDirectoryUserGroup account
	/// </summary>
	public enum AccountType {
		/// <summary>
		/// Unknown account
		/// </summary>
		Unknown,
		/// <summary>
		/// User account
		/// </summary>
		User,
		/// <summary>
		/// Group account
		/// </summary>
		Group,
	}

	/// <summary>
	/// Options for the classic application executable implementation architecture
	/// </summary>
	public enum ClassicArchitectureType {
		/// <summary>
		/// Any is zero and the default, so an unset architecture matches every kind.
		/// </summary>
		Any,
		x86,
		x64
	}

	/// <summary>
	/// Options for the client operating system's architecture
	/// </summary>
	public enum ClientOperatingSystemArchitecture {
		Any,
		x86,
		x64
	}

	/// <summary>
	/// Favorites display list mode on the client
	/// </summary>
	[TypeConverter(typeof(GlobalizedEnumConverter))]
	[GlobalizedEnum("CALSANEX.XIA.Links.Server.Model.Resources.ClientFavoritesSettings")]
	public enum ClientFavoritesViewMode {
		/// <summary>
		/// Names are shown through GlobalizedEnumConverter with the ClientFavoritesSettings
		/// resources, so renaming a member needs a matching resource key.
		/// </summary>
		SmallIcons,
		LargeIcons
	}

	/// <summary>
	/// Display mode of the application list on the client
	/// </summary>
	[TypeConverter(typeof(GlobalizedEnumConverter))]
	[GlobalizedEnum("CALSANEX.XIA.Links.Server.Model.Resources.ClientViewSettings")]
	public enum ClientViewMode {
		/// <summary>
		/// Display text comes from the ClientViewSettings resources keyed by member name.
		/// </summary>
		Details,
		MediumIcons,
		LargeIcons,
		Tiles
	}
}
