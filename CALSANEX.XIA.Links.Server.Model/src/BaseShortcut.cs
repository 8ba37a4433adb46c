/*
 * Abstract base for the web, file and directory shortcuts. It holds each settings group as its own
 * serialized object, and every group starts non-null. Shortcuts are read back from XML through
 * FromXml and checked with IsValid or Validate. They sort case-insensitively by display name
 * through CompareTo. Identifier and ParentSectionIdentifier are the GUIDs that identify a shortcut
 * and place it under a section.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>
	/// The XmlInclude entries let the serializer recognise the three derived types when the XML
	/// names one of them, so deserializing as BaseShortcut yields the concrete subclass.
	/// </summary>
	[Serializable]
	[XmlRoot("Shortcut")]
	[XmlInclude(typeof(WebShortcut))]
	[XmlInclude(typeof(FileShortcut))]
	[XmlInclude(typeof(DirectoryShortcut))]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Shortcuts")]
	public abstract class BaseShortcut : GlobalSerializableBase, IComparable<BaseShortcut>
	{
		#region Private Fields

		private ShortcutBehaviorSettings _Behavior = new ShortcutBehaviorSettings();
		private ShortcutComputersSettings _Computers = new ShortcutComputersSettings();
		private ShortcutDragAndDropSettings _DragAndDrop = new ShortcutDragAndDropSettings();
		private ShortcutGeneralSettings _General = new ShortcutGeneralSettings();
		private ShortcutIconSettings _Icon = new ShortcutIconSettings();
		private ShortcutNetworksSettings _Networks = new ShortcutNetworksSettings();
		private Guid _ParentSectionIdentifier = Guid.Empty;
		/// <summary>
		/// Stays empty until the Identifier getter is first read, which then assigns a new GUID.
		/// </summary>
		private Guid _Identifier = Guid.Empty;
		private ShortcutClientRequirements _ClientRequirements = new ShortcutClientRequirements();
		private ShortcutSecuritySettings _Security = new ShortcutSecuritySettings();
		#endregion

		#region Constructors

		public BaseShortcut() : base()
		{

		}

		#endregion

		#region Public Static Methods

		public static BaseShortcut FromXml(string xml)
		{
			// Thanks to the XmlInclude attributes, the object behind this cast is the derived
			// shortcut type written in the XML.
			return (BaseShortcut) XmlSerializationSupport.FromXml(xml, typeof(BaseShortcut));
		}
		
		#endregion

		#region Public Properties

		[XmlIgnore, ReadOnly(true)]
		public virtual bool IsValid
		{
			// Runs the same two checks as Validate, in the same order, but reports failure as
			// false instead of throwing.
			get
			{
				if (string.IsNullOrEmpty(General.DisplayName))
				{
					return false;
				}

				if (!ClientRequirements.IsValid)
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// An empty display name throws ArgumentException with a resource message; client
		/// requirement failures come from that object's own Validate.
		/// </summary>
		public virtual void Validate()
		{
			// verify DisplayName is not empty
			if (string.IsNullOrEmpty(General.DisplayName))
			{
				throw new ArgumentException(Model.Resources.Shortcuts.DisplayNameNotSpecifiedException);
			}

			// lastly validate the client requirements
			ClientRequirements.Validate();
		}

		public override string ToString()
		{
			if (string.IsNullOrEmpty(General.DisplayName))
			{
				return Resources.Shortcuts.NotConfigured;
			}

			// For example, a display name of "Intranet" gives "Intranet [type name]", where the
			// bracketed part is the resource-resolved ShortcutTypeDisplayName.
			return string.Format("{0} [{1}]", General.DisplayName, ShortcutTypeDisplayName);
		}

		public string GetEquivalentWindowsFileName()
		{
			// Invalid file-name characters are stripped first, so a name made only of such
			// characters counts as missing and throws below.
			string displayName = FileSupport.RemoveFilenameInvalidCharacters(General.DisplayName);

			if (string.IsNullOrEmpty(displayName))
			{
				throw new ArgumentException(Resources.Shortcuts.DisplayNameNotSpecifiedException);
			}

			// WebShortcut gets .url and every other subclass gets .lnk, so "Intranet" becomes
			// "Intranet.url" or "Intranet.lnk".
			if (this is WebShortcut)
			{
				return string.Format("{0}.url", displayName);
			}
			else
			{
				return string.Format("{0}.lnk", displayName);
			}
		}

		#endregion

		#region Public Properties

		public ShortcutBehaviorSettings Behavior
		{
			get { return _Behavior; }
			set { _Behavior = value; }
		}

		public ShortcutComputersSettings Computers
		{
			get { return _Computers; }
			set { _Computers = value; }
		}

		public ShortcutDragAndDropSettings DragAndDrop
		{
			get { return _DragAndDrop; }
			set { _DragAndDrop = value; }
		}

		public ShortcutGeneralSettings General
		{
			get { return _General; }
			set { _General = value; }
		}

		public ShortcutIconSettings Icon
		{
			get { return _Icon; }
			set { _Icon = value; }
		}

		public ShortcutNetworksSettings Networks
		{
			get { return _Networks; }
			set { _Networks = value; }
		}

		[XmlAttribute, ReadOnly(true)]
		public string ShortcutTypeDisplayName
		{
			get { return ResolveString("TypeDisplayName"); }
			// XmlSerializer writes only properties that have a public setter. This empty setter
			// lets the type name appear as an XML attribute, while the value read back on load is
			// discarded.
			set
			{
				// the value is derived from the type, so assigned values are ignored
			}
		}

		[XmlAttribute]
		public Guid ParentSectionIdentifier
		{
			get { return _ParentSectionIdentifier; }
			set { _ParentSectionIdentifier = value; }
		}

		[XmlAttribute]
		public Guid Identifier
		{
			get
			{
				// Because the GUID is created on first read, any read fixes a non-empty
				// identifier, including the read made during XML serialization. Assigning
				// Guid.Empty makes the next read generate a fresh one.
				if (_Identifier == Guid.Empty)
				{
					_Identifier = Guid.NewGuid();
				}

				return _Identifier;
			}
			set { _Identifier = value; }
		}

		public ShortcutClientRequirements ClientRequirements
		{
			get { return _ClientRequirements; }
			set { _ClientRequirements = value; }
		}

		public ShortcutSecuritySettings Security
		{
			get { return _Security; }
			set { _Security = value; }
		}

		#endregion

		#region IComparable Methods

		public int CompareTo(BaseShortcut other)
		{
			// ShortcutCollection.Sort relies on this case-insensitive display-name comparison for
			// its order.
			return string.Compare(General.DisplayName, other.General.DisplayName, true);
		}

		#endregion
	}
}
