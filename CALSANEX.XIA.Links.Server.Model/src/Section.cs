/*
 * A section is a named node in a tree. It has its own lazily created Identifier and points to its
 * parent through ParentSectionIdentifier. Besides XML loading, it offers Clone through the binary
 * serialization helper and orders case-insensitively by display name. Its validity checks reject
 * an empty display name and a section set as its own parent.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	[Serializable]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Sections")]
	public class Section : GlobalSerializableBase, IComparable<Section>
	{
		#region Private Fields

		private Guid _Identifier = Guid.Empty;
		private Guid _ParentSectionIdentifier = Guid.Empty;
		private SectionGeneralSettings _General = new SectionGeneralSettings();
		private SectionDisplaySettings _Display = new SectionDisplaySettings();
		private SectionImageSettings _Image = new SectionImageSettings();
		private ShortcutSecuritySettings _Security = new ShortcutSecuritySettings();
		#endregion

		#region Constructors

		public Section() : base()
		{

		}

		/// <summary>
		/// Chains to the default constructor so the settings objects exist before the name and
		/// description are written into General.
		/// </summary>
		public Section(string displayName, string description) : this()
		{
			General.DisplayName = displayName;
			General.Description = description;
		}

		#endregion

		#region Public Static Methods

		public static Section FromXml(string xml)
		{
			return (Section) XmlSerializationSupport.FromXml(xml, typeof(Section));
		}

		#endregion

		#region Public Methods

		public Section Clone()
		{
			return (Section) BinarySerializationSupport.Clone(this);
		}

		public override string ToString()
		{
			return General.DisplayName;
		}

		[XmlIgnore, ReadOnly(true)]
		public bool IsValid
		{
			get
			{
				if (string.IsNullOrEmpty(General.DisplayName))
				{
					return false;
				}

				// Identifier never reads as empty, so a root section with an empty parent GUID
				// passes this check. It fails only when the parent GUID equals the section's own.
				if (Identifier == ParentSectionIdentifier)
				{
					return false;
				}

				return true;
			}
		}

		public void Validate()
		{
			// Must have a display name...
			if (string.IsNullOrEmpty(General.DisplayName))
			{
				throw new ArgumentException(Model.Resources.Sections.DisplayNameNotSpecifiedException);
			}

			// a section cannot be its own parent...
			if (Identifier == ParentSectionIdentifier)
			{
				throw new ArgumentException(Model.Resources.Sections.ParentSectionIdentifierIsIdentifierException);
			}
		}

		#endregion

		#region Public Properties

		[XmlAttribute]
		public Guid Identifier
		{
			get
			{
				// Same lazy rule as shortcuts: reading an empty identifier assigns a new GUID, and
				// that GUID then stays fixed.
				if (_Identifier == Guid.Empty)
				{
					_Identifier = Guid.NewGuid();
				}

				return _Identifier;
			}
			set { _Identifier = value; }
		}

		[XmlAttribute]
		public Guid ParentSectionIdentifier
		{
			get { return _ParentSectionIdentifier; }
			set { _ParentSectionIdentifier = value; }
		}

		public SectionGeneralSettings General
		{
			get { return _General; }
			set { _General = value; }
		}

		public SectionDisplaySettings Display
		{
			get { return _Display; }
			set { _Display = value; }
		}

		[XmlElement]
		public SectionImageSettings Image
		{
			get { return _Image; }
			set { _Image = value; }
		}

		public ShortcutSecuritySettings Security
		{
			get { return _Security; }
			set { _Security = value; }
		}


		#endregion
		
		#region IComparable Methods

		public int CompareTo(Section other)
		{
			// SectionCollection.Sort uses this, which gives case-insensitive alphabetical order of
			// display names.
			return string.Compare(General.DisplayName, other.General.DisplayName, true);
		}

		#endregion
	}
}
