/*
 * Root XML wrapper around a ShortcutCollection, loadable from a string or a file. Collection-level
 * validation is built on each shortcut's own checks. IsValid stops at the first invalid shortcut,
 * and Validate rethrows the first failure with added context. An empty collection is valid and
 * passes Validate.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	[Serializable]
	[XmlRoot("Shortcuts")]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Shortcuts")]
	public class Shortcuts : GlobalSerializableBase
	{
		#region Private Fields

		private ShortcutCollection _Items = new ShortcutCollection();

		#endregion
		
		#region Constructors

		public Shortcuts()
		{
		}

		#endregion

		#region Public Methods

		public override string ToString()
		{
			return string.Format(Resources.Shortcuts.ShortcutsSummary, Items.Count);
		}

		public Shortcuts Clone()
		{
			return (Shortcuts) BinarySerializationSupport.Clone(this);
		}

		#endregion

		#region Public Properties
		
		[XmlIgnore, ReadOnly(true)]
		public virtual bool IsValid
		{
			get
			{
				foreach(BaseShortcut shortcut in Items)
				{
					if (!shortcut.IsValid)
					{
						return false;
					}
				}

				return true;
			}
		}

		#endregion

		#region Public Methods
		
		public void Validate()
		{
			foreach(BaseShortcut shortcut in Items)
			{
				try
				{
					shortcut.Validate();
				}
				catch (Exception e)
				{
					// The new message carries the display name, the identifier and the original
					// message. Reading Identifier here assigns a new GUID to a shortcut that had
					// none.
					throw new ArgumentException(string.Format(Resources.Shortcuts.ShortcutValidationException, shortcut.General.DisplayName, shortcut.Identifier, e.Message));
				}
			}
		}

		#endregion
		
		#region Public Static Methods
		
		public static Shortcuts FromXml(string xml)
		{
			return (Shortcuts) XmlSerializationSupport.FromXml(xml, typeof(Shortcuts));
		}

		public static Shortcuts FromXml(string xml, bool validate)
		{
			return (Shortcuts) XmlSerializationSupport.FromXml(xml, typeof(Shortcuts), validate);
		}

		public static Shortcuts LoadXml(string filePath, bool validate)
		{
			return (Shortcuts) XmlSerializationSupport.LoadXml(filePath, typeof(Shortcuts), validate);
		}
		
		#endregion

		#region Public Properties
		
		/// <summary>
		/// Each shortcut becomes a direct &lt;Shortcut&gt; child of &lt;Shortcuts&gt;. The
		/// XmlInclude attributes on BaseShortcut let each subclass be read back as its own type.
		/// </summary>
		[XmlElement("Shortcut")]
		public ShortcutCollection Items
		{
			get { return _Items; }
			set { _Items = value; }
		}

		#endregion
	}
}
