/*
 * Root XML wrapper around a SectionCollection, loaded from a string or a file path. The validate
 * flag is passed straight to the serialization helper. ToString gives a resource-formatted summary
 * containing the section count.
 */
using System;
using System.Xml.Serialization;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	[Serializable]
	[XmlRoot("Sections")]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Sections")]
	public class Sections : GlobalSerializableBase
	{
		#region Private Fields

		private SectionCollection _Items = new SectionCollection();
		
		#endregion

		#region Constructors

		public Sections()
		{
		}

		#endregion

		#region Public Methods

		public override string ToString()
		{
			return String.Format(Resources.Sections.SectionsSummary, Items.Count);
		}

		#endregion

		#region Public Static Methods

		public static Sections FromXml(string xml)
		{
			return (Sections) XmlSerializationSupport.FromXml(xml, typeof(Sections));
		}

		public static Sections FromXml(string xml, bool validate)
		{
			return (Sections) XmlSerializationSupport.FromXml(xml, typeof(Sections), validate);
		}

		public static Sections LoadXml(string filePath, bool validate)
		{
			return (Sections) XmlSerializationSupport.LoadXml(filePath, typeof(Sections), validate);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// A named XmlElement on the collection makes each section a direct &lt;Section&gt; child
		/// of &lt;Sections&gt;, with no extra wrapper element.
		/// </summary>
		[XmlElement("Section")]
		public SectionCollection Items
		{
			get { return _Items; }
			set { _Items = value; }
		}

		#endregion
	}
}
