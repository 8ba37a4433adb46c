using System;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>Describes general settings for a shortcut.</summary>
	[Serializable]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutGeneralSettings")]
	public class ShortcutGeneralSettings : GlobalSerializableBase
	{
		/// <summary>
		/// Text fields start as empty strings rather than null, so a new instance can be formatted
		/// or shown without null checks.
		/// </summary>
		private string _AdminDescription = string.Empty;
		private string _Description = string.Empty;
		private string _DisplayName = string.Empty;
		/// <summary>
		/// New shortcuts start enabled; XML without this attribute keeps the default of true.
		/// </summary>
		private bool _Enabled = true;

		/// <summary>Initializes a new instance of the <see cref="ShortcutGeneralSettings" /> class.</summary>
		public ShortcutGeneralSettings() { }

		/// <summary>Clones the instance.</summary>
		/// <returns>A new instance that is a copy of this instance.</returns>
		public ShortcutGeneralSettings Clone()
		{
			// Deep copy through binary serialization; the copy shares no references with this
			// instance.
			return (ShortcutGeneralSettings)BinarySerializationSupport.Clone(this);
		}

		#region Shortcut General Settings Properties

		/// <summary>Gets or sets an administrator-friendly description of this shortcut.</summary>
		[XmlAttribute()]
		[Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
		public string AdminDescription
		{
			get { return _AdminDescription; }
			set { _AdminDescription = value; }
		}

		/// <summary>Gets or sets the long description of this shortcut.</summary>
		[XmlAttribute()]
		[Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		/// <summary>Gets or sets the display name of this shortcut.</summary>
		[XmlAttribute()]
		public string DisplayName
		{
			get { return _DisplayName; }
			set { _DisplayName = value; }
		}

		/// <summary>Gets or sets a value indicating if this shortcut is enabled.</summary>
		[XmlAttribute()]
		public bool Enabled
		{
			get { return _Enabled; }
			set { _Enabled = value; }
		}

		#endregion
	}
}
