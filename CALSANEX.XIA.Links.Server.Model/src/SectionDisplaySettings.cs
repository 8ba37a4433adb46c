using System;
using System.Xml.Serialization;
using System.ComponentModel.Design;
using System.Drawing.Design;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>
	/// Represents the serializable section display settings.
	/// </summary>
	[Serializable(), XmlRoot("Display"), GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.SectionDisplaySettings")]
	public class SectionDisplaySettings : GlobalSerializableBase
	{
		#region Private Variables
		/// <summary>
		/// Navigation is expanded by default. It serializes as an XML attribute, so a missing
		/// attribute keeps true.
		/// </summary>
		private bool _ExpandNavigation = true;

		#endregion
		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="SectionDisplaySettings"/> class.
		/// </summary>
		public SectionDisplaySettings(){}

		#endregion
		#region Public Methods

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public SectionDisplaySettings Clone()
		{
			return (SectionDisplaySettings)BinarySerializationSupport.Clone(this);
		}
		#endregion
		#region Public Properties

		/// <summary>
		/// Gets or sets the expand navigation.
		/// </summary>
		/// <value>The expand navigation.</value>
		[XmlAttribute]
		public bool ExpandNavigation
		{
			get
			{
				return _ExpandNavigation;
			}
			set
			{
				_ExpandNavigation = value;
			}
		}
		#endregion
	}

	
}
