using System;
using System.ComponentModel;
using System.Security.AccessControl;
using System.Xml.Serialization;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;
using CALSANEX.XIA.Links.Server.Model.Resources.Licensing;

namespace CALSANEX.XIA.Links.Server.Model.Licensing {
	/// <summary>
	/// An enterprise license
	/// </summary>
	[XmlRoot("License")]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Licensing.XiaLinksEnterpriseLicense")]
	public class XiaLinksEnterpriseLicense : BaseLicense {
		#region Member Variables
		/// <summary>
		/// LicenseCoverageType stored for CoverageType
		/// </summary>
		private LicenseCoverageType _CoverageType = default(LicenseCoverageType);
		/// <summary>
		/// SerializableStringCollection stored for CoverageValues
		/// </summary>
		private SerializableStringCollection _CoverageValues = new SerializableStringCollection();
		#endregion

		#region Methods
		/// <summary>
		/// Initialize a new instance of the XiaLinksEnterpriseLicense class
		/// </summary>
		public XiaLinksEnterpriseLicense() {
			//set ExpiryDate to the maximum value i.e. never
			ExpiryDate = DateTime.MaxValue;
			// Enterprise licenses never expire by ExpiryDate, and support runs one year from the
			// moment of construction in local time.
			SupportExpiryDate = DateTime.Now.AddYears(1);
		}

		/// <summary>
		/// Check if this license is legit
		/// </summary>
		/// <exception cref="ArgumentException">Thrown if any information is invalid or cannot be validated</exception>
		public override void Validate() {
			//run base validation code first
			base.Validate();
			//check CoverageValues
			if (CoverageValues.Count == 0) {
				// An enterprise license must name at least one coverage value; this runs only
				// after the base checks pass.
				throw new ArgumentException(Resources.Licensing.XiaLinksEnterpriseLicense.CoverageValuesNotSpecifiedException);
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Coverage type of this license
		/// </summary>
		[XmlAttribute]
		public LicenseCoverageType CoverageType {
			get {
				return _CoverageType;
			}
			set {
				_CoverageType = value;
			}
		}
		/// <summary>
		/// String representing the CoverageType property
		/// </summary>
		[XmlAttribute]
		[ReadOnly(true)]
		public string CoverageTypeString {
			// The enum value is resolved through the BaseLicense resources, not this class's own.
			get {
				//resolve the enum value into a globalized string and return
				return StringSupport.ResolveString(Resources.Licensing.BaseLicense.ResourceManager, CoverageType);
			}
			// The empty setter keeps this read-only text in the XML output; values read from XML
			// are ignored.
			set { }
		}
		/// <summary>
		/// If CoverageType is NumberOfClients, this collection specifies the permitted client machine names
		/// </summary>
		[XmlArrayItem("CoverageValue")]
		public SerializableStringCollection CoverageValues {
			// Each read sorts the stored collection in place, so the order seen by any holder of
			// the collection changes too.
			get {
				//sort to ensure items are stored in the correct order when written to the database
				_CoverageValues.Sort();
				return _CoverageValues;
			}
			set {
				_CoverageValues = value;
			}
		}
		#endregion
	}
}
