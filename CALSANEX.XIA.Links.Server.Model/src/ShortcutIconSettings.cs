/*
 * Records where a shortcut's icon comes from and, for the unmanaged-file source, the path of that
 * file. The path is kept internally whatever the source, but it is exposed only while IconSource
 * is UnmanagedFile. Validate requires the path only in that case.
 */
using System;
using System.Xml.Serialization;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	[Serializable]
	[XmlRoot("IconSettings")]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutIconSettings")]
	public class ShortcutIconSettings : GlobalSerializableBase
	{
		/// <summary>
		/// Starts at the enum's default value until set.
		/// </summary>
		private ShortcutIconSource _IconSource;
		private string _UnmanagedFilePath = string.Empty;

		#region Constructors

		public ShortcutIconSettings()
		{
		}

		#endregion

		#region Public Methods

		public override string ToString()
		{
			// The IconSource value is used as the resource key for the displayed text.
			return StringSupport.ResolveString(Model.Resources.ShortcutIconSettings.ResourceManager, IconSource);
		}

		public ShortcutIconSettings Clone()
		{
			return (ShortcutIconSettings) BinarySerializationSupport.Clone(this);
		}

		public void Validate()
		{
			// No other icon source needs a path.
			if (IconSource == ShortcutIconSource.UnmanagedFile && string.IsNullOrEmpty(UnmanagedFilePath))
			{
				throw new ArgumentException(Model.Resources.ShortcutIconSettings.UnmanagedFilePathNotSpecifiedException);
			}
		}
		
		#endregion

		#region Public Static Methods
		
		public static ShortcutIconSettings FromXml(string xml)
		{
			return (ShortcutIconSettings) XmlSerializationSupport.FromXml(xml, typeof(ShortcutIconSettings));
		}

		#endregion

		#region Public Properties

		[XmlAttribute]
		public ShortcutIconSource IconSource
		{
			get { return _IconSource; }
			set { _IconSource = value; }
		}

		[XmlAttribute]
		public string UnmanagedFilePath
		{
			get
			{
				// The stored path is hidden, not cleared, so it survives switching the source away
				// and back. With any other source, serialization writes an empty attribute.
				if (IconSource != ShortcutIconSource.UnmanagedFile)
				{
					return string.Empty;
				}

				return _UnmanagedFilePath;
			}
			set { _UnmanagedFilePath = value; }
		}
		
		#endregion
	}
}
