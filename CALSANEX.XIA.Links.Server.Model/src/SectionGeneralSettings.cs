using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>
	/// Represents the serializable general section settings.
	/// </summary>
	[Serializable(), XmlRoot("General"), GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.SectionGeneralSettings")]
	public class SectionGeneralSettings : GlobalSerializableBase
	{
		#region Private Variables

		/// <summary>
		/// Both strings start empty rather than null, so callers such as SectionDeletionComparer
		/// can compare names without null checks unless null is assigned later.
		/// </summary>
		private string _DisplayName = string.Empty;
		private string _Description = string.Empty;

		#endregion
		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="SectionGeneralSettings"/> class.
		/// </summary>
		public SectionGeneralSettings(){}

		#endregion
		#region Public Methods

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public SectionGeneralSettings Clone()
		{
			return (SectionGeneralSettings)BinarySerializationSupport.Clone(this);
		}
		#endregion
		#region Public Properties
		/// <summary>
		/// Gets or sets the display name.
		/// </summary>
		/// <value>The display name.</value>
		[XmlAttribute]
		public string DisplayName 
		{
			get
			{
                return _DisplayName;
            }
			set
			{
				_DisplayName = value;
			}
		}

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		[
		XmlAttribute,
		Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor))
		]
		public string Description 
		{
			get
			{
                return _Description;
            }
			set
			{
				_Description = value;
			}
		}
		#endregion
	}
	
}
