using System;
using System.Xml.Serialization;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>
	/// Represents the serializable server settings.
	/// </summary>
	[Serializable()]	
	[XmlRoot("Server")]	
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ServerSettings")]
	public class ServerSettings : GlobalSerializableBase
	{
		#region Private Variables

		/// <summary>
		/// Both sub-settings are created eagerly, so a freshly constructed or partially
		/// deserialized ServerSettings never returns null here unless null is assigned.
		/// </summary>
		private SecuritySettings _Security = new SecuritySettings();
		private ShortcutUsageDataSettings _ShortcutUsageData = new ShortcutUsageDataSettings();

		#endregion

		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="ServerSettings"/> class.
		/// </summary>
		public ServerSettings() {}

		#endregion

		#region Public Methods

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public ServerSettings Clone()
		{
			// The clone is a deep copy made through serialization, so every nested type must stay
			// [Serializable].
			return (ServerSettings)BinarySerializationSupport.Clone(this);
		}


		/// <summary>
		/// Returns the object given the XML that represents the instance.
		/// </summary>
		/// <param name="xml">The XML that represents the object instance.</param>
		/// <returns>An instance of the object given the XML.</returns>
		public static ServerSettings FromXml(string xml)
		{
			return (ServerSettings)XmlSerializationSupport.FromXml(xml, typeof(ServerSettings));
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the server security settings.
		/// </summary>
		public SecuritySettings Security
		{
			get
			{
				return _Security;
			}
			set
			{
				_Security = value;
			}
		}

		/// <summary>
		/// Gets or sets the server shortcut usage data settings.
		/// </summary>
		public ShortcutUsageDataSettings ShortcutUsageData
		{
			get
			{
				return _ShortcutUsageData;
			}
			set
			{
				_ShortcutUsageData = value;
			}
		}
		#endregion
	}
	
}
