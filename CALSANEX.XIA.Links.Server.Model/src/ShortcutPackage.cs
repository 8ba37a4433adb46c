/*
 * Bundles one shortcut with optional raw icon bytes so both travel together as XML, and FromXml
 * rebuilds the pair. The constructors only assign values and do not check that the shortcut is
 * non-null.
 */
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutPackage")]
	public class ShortcutPackage : GlobalSerializableBase
	{
		private BaseShortcut _Shortcut;
		private byte[] _CustomIconData;

		#region Constructors

		public ShortcutPackage()
		{

		}

		public ShortcutPackage(BaseShortcut shortcut) : this()
		{
			Shortcut = shortcut;
		}

		public ShortcutPackage(BaseShortcut shortcut, byte[] customIconData) : this()
		{
			Shortcut = shortcut;
			CustomIconData = customIconData;
		}

		#endregion

		#region Public Methods

		public override string ToString()
		{
			// Without a shortcut a resource "not configured" text is returned; otherwise the
			// shortcut's type name is returned, not its display name.
			if (Shortcut == null)
			{
				return Resources.ShortcutPackage.NotConfigured;
			}

			return Shortcut.ShortcutTypeDisplayName;
		}
		
		#endregion

		#region Public Static Methods
		
		public static ShortcutPackage FromXml(string xml)
		{
			return (ShortcutPackage) XmlSerializationSupport.FromXml(xml, typeof(ShortcutPackage));
		}

		#endregion

		#region Public Properties

		public BaseShortcut Shortcut
		{
			get { return _Shortcut; }
			set { _Shortcut = value; }
		}

		public byte[] CustomIconData
		{
			get { return _CustomIconData; }
			set { _CustomIconData = value; }
		}

		#endregion
	}
}
