using System;
using System.Xml.Serialization;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>
	/// Represents the serializable shortcut shortcut custom icons.
	/// </summary>
	[Serializable()]	
	[XmlRoot("CustomIcons")]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutCustomIcons")]
	public class ShortcutCustomIcons : GlobalSerializableBase
	{
		#region Private Variables

		private ShortcutCustomIconCollection _Items = new ShortcutCustomIconCollection();

		#endregion

		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="ShortcutCustomIcons"/> class.
		/// </summary>
		public ShortcutCustomIcons() {}

		#endregion

		#region Public Methods
		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="ShortcutCustomIcons"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="String"/> that represents the current <see cref="ShortcutCustomIcons"/>.
		/// </returns>
		public override string ToString()
		{
			return string.Format(Resources.ShortcutCustomIcons.ShortcutCustomIconsSummary, Items.Count);
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public ShortcutCustomIcons Clone()
		{
			return (ShortcutCustomIcons)BinarySerializationSupport.Clone(this);
		}

		/// <summary>
		/// Returns the <see cref="ShortcutCustomIcons"/> given the XML that represents the instance.
		/// </summary>
		/// <param name="xml">The XML that represents the <see cref="ShortcutCustomIcons"/> instance.</param>
		/// <returns>An instance of the <see cref="ShortcutCustomIcons"/> given the XML.</returns>
		public static ShortcutCustomIcons FromXml(string xml)
		{
			return (ShortcutCustomIcons)XmlSerializationSupport.FromXml(xml, typeof(ShortcutCustomIcons));
		}

		/// <summary>
		/// Returns the <see cref="ShortcutCustomIcons"/> given the XML that represents the instance.
		/// </summary>
		/// <param name="xml">The XML that represents the <see cref="ShortcutCustomIcons"/> instance.</param>
		/// <param name="validate">if set to <c>true</c> [validate].</param>
		/// <returns>
		/// An instance of the <see cref="ShortcutCustomIcons"/> given the XML.
		/// </returns>
		public static ShortcutCustomIcons FromXml(string xml, bool validate)
		{
			return (ShortcutCustomIcons)XmlSerializationSupport.FromXml(xml, typeof(ShortcutCustomIcons), validate);
		}

		/// <summary>
		/// Returns the <see cref="ShortcutCustomIcons"/> given the XML file that represents the instance.
		/// </summary>
		/// <param name="filePath">The XML file that contains the <see cref="ShortcutCustomIcons"/> instance.</param>
		/// <param name="validate">if set to <c>true</c> [validate].</param>
		/// <returns>An instance of the <see cref="ShortcutCustomIcons"/> given the XML.</returns>
		public static ShortcutCustomIcons LoadXml(string filePath, bool validate)
		{
			return (ShortcutCustomIcons)XmlSerializationSupport.LoadXml(filePath, typeof(ShortcutCustomIcons), validate);
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the collection of custom icons.
		/// </summary>
		[XmlElement("CustomIcon")]
		public ShortcutCustomIconCollection Items
		{
			get
			{
				return _Items;
			}
			set
			{
				_Items = value;
			}
		}

		#endregion
	}

	/// <summary>
	/// Represents the serializable shortcut shortcut custom icons.
	/// </summary>
	[Serializable()]	
	[XmlRoot("CustomIcons")]
	[System.ComponentModel.Editor(typeof(DynamicCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class ShortcutCustomIconCollection : System.Collections.ObjectModel.Collection<ShortcutCustomIcon>
	{
		#region Public Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ShortcutCustomIconCollection"/> class.
		/// </summary>
		public ShortcutCustomIconCollection() : base(new System.Collections.Generic.List<ShortcutCustomIcon>()) {}
		#endregion

		#region Public Methods

		/// <summary>
		/// Adds the specified identifier.
		/// </summary>
		/// <param name="identifier">The identifier.</param>
		/// <param name="customIconData">The custom icon data.</param>
		public void Add(Guid identifier, byte[] customIconData)
		{
			// An existing icon is dropped before anything else. Passing null data therefore
			// deletes the icon for that identifier rather than being ignored.
			if(Exists(identifier))
			{
				Remove(identifier);
			}

			// Null data means remove only. Nothing is added in its place.
			if(customIconData == null)
			{
				return;
			}

			ShortcutCustomIcon shortcutCustomIcon = new ShortcutCustomIcon();
			shortcutCustomIcon.Identifier = identifier;
			shortcutCustomIcon.IconData = customIconData;

			// This calls the base Collection.Add, so the one-icon-per-identifier rule is kept only
			// by this overload, not by direct Add calls.
			Add(shortcutCustomIcon);
		}
		#endregion

		#region Public Indexers

		/// <summary>
		/// Gets the <see cref="ShortcutCustomIcon"/> with the specified identifier.
		/// </summary>
		/// <value></value>
		public ShortcutCustomIcon this[Guid identifier]
		{
			// A lookup by Guid returns null for an unknown identifier instead of throwing, unlike
			// the int indexer.
			get
			{
				return FindByIdentifier(identifier);
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns the <see cref="ShortcutCustomIcon"/> for the specified identifier.
		/// </summary>
		/// <param name="identifier">The identifier of the shortcut.</param>
		/// <returns>The <see cref="ShortcutCustomIcon"/> for the specified identifier.</returns>
		public ShortcutCustomIcon FindByIdentifier(Guid identifier)
		{
			// The cast relies on the constructor having supplied a List<ShortcutCustomIcon> as
			// backing store. Find returns the first match, or null.
			return (Items as System.Collections.Generic.List<ShortcutCustomIcon>).Find(shortcutCustomIcon => shortcutCustomIcon.Identifier == identifier);
		}
		/// <summary>
		/// Determines whether the specified shortcut custom icon exists in this collection..
		/// </summary>
		/// <param name="identifier">The identifier.</param>
		/// <returns>
		///		<b>True</b> when the specified shortcut custom icon has been found; otherwise <b>False</b>.
		/// </returns>
		public bool Exists(Guid identifier)
		{
			return FindByIdentifier(identifier) != null;
		}

		/// <summary>
		/// Removes the specified identifier.
		/// </summary>
		/// <param name="identifier">The identifier.</param>
		public void Remove(Guid identifier)
		{
			// When no icon matches, this passes null to Collection.Remove, which finds nothing and
			// returns false. It does not throw.
			Remove(FindByIdentifier(identifier));
		}
		#endregion
	}

	/// <summary>
	/// Represents the serializable shortcut custom icon.
	/// </summary>
	[Serializable()]	
	[XmlRoot("CustomIcon")]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutCustomIcons")]
	public class ShortcutCustomIcon : GlobalSerializableBase
	{
		#region Private Variables

		private byte[] _IconData;
		private Guid _Identifier = Guid.Empty;

		#endregion

		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="ShortcutCustomIcon"/> class.
		/// </summary>
		public ShortcutCustomIcon() {}

		#endregion

		#region Public Methods
		/// <summary>
		/// Returns the <see cref="ShortcutCustomIcon"/> given the XML that represents the instance.
		/// </summary>
		/// <param name="xml">The XML that represents the <see cref="ShortcutCustomIcon"/> instance.</param>
		/// <returns>An instance of the <see cref="ShortcutCustomIcon"/> given the XML.</returns>
		public static ShortcutCustomIcon FromXml(string xml)
		{
			return (ShortcutCustomIcon)XmlSerializationSupport.FromXml(xml, typeof(ShortcutCustomIcon));
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="ShortcutCustomIcon"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="String"/> that represents the current <see cref="ShortcutCustomIcon"/>.
		/// </returns>
		public override string ToString()
		{
			// An entry with no icon bytes is shown with a distinct resource text so it can be told
			// apart in editors.
			if(IconData == null)
			{
				return string.Format(Resources.ShortcutCustomIcons.NoDataString, Identifier);
			}

			return Convert.ToString(Identifier);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the identifier of the shortcut.
		/// </summary>
		/// <remarks>
		/// The identifier of the shortcut is the unique globally identifier assigned to the shortcut.
		/// </remarks>
		/// <seealso cref="Shortcut.Identifier"/>
		[XmlAttribute]
		public Guid Identifier
		{
			get
			{
				return _Identifier;
			}
			set
			{
				_Identifier = value;
			}
		}

		/// <summary>
		/// Gets or sets the custom icon data.
		/// </summary>
		/// <value>The bitmap.</value>
		public byte[] IconData
		{
			get
			{
				return _IconData;
			}
			set
			{
				_IconData = value;
			}
		}
		#endregion
	}
}
