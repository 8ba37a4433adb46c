using System;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;
using CALSANEX.XIA.Links.Server.Model.Resources.Licensing;
using System.Xml.Serialization;

namespace CALSANEX.XIA.Links.Server.Model.Licensing {
	/// <summary>
	/// A trial license
	/// </summary>
	[XmlRoot("License")]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Licensing.XiaLinksTrialLicense")]
	public class XiaLinksTrialLicense : BaseLicense {
		#region Methods
		/// <summary>
		/// Initialize a new instance of the XiaLinksTrialLicense class
		/// </summary>
		public XiaLinksTrialLicense() {
			//set expiry date and support expiry date to one month from today
			ExpiryDate = DateTime.Now.AddMonths(1).Date;
			// Date drops the time, so the license stays valid until midnight at the start of the
			// day one month from now.
			SupportExpiryDate = DateTime.Now.AddMonths(1).Date;
		}

		/// <summary>
		/// Check if this license is legit
		/// </summary>
		/// <exception cref="ArgumentException">Thrown if any information is invalid or cannot be validated</exception>
		public override void Validate() {
			//run base class validation too
			base.Validate();
		}
		#endregion

		#region Static Methods
		/// <summary>
		/// Read a XML string and create the license
		/// </summary>
		/// <param name="xml"></param>
		/// <returns></returns>
		public static XiaLinksTrialLicense FromXml(string xml) {
			//return base class implementation
			return (XiaLinksTrialLicense)XmlSerializationSupport.FromXml(xml, typeof(XiaLinksTrialLicense));
		}
		#endregion
	}
}
