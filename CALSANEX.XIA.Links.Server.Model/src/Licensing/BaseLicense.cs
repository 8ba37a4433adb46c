using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Xml;
using System.Xml.Serialization;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;
using CALSANEX.XIA.Links.Server.Model.Resources.Licensing;

namespace CALSANEX.XIA.Links.Server.Model.Licensing {
	/// <summary>
	/// A base license for all license implementations
	/// </summary>
	[XmlInclude(typeof(XiaLinksTrialLicense))]
	[XmlInclude(typeof(XiaLinksEnterpriseLicense))]
	[XmlRoot("License")]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Licensing.BaseLicense")]
	public abstract class BaseLicense : GlobalSerializableBase {
		#region Member Variables
		/// <summary>
		/// DateTime stored for CreationDate
		/// </summary>
		private DateTime _CreationDate = DateTime.Now;
		/// <summary>
		/// string stored for CustomerName
		/// </summary>
		private string _CustomerName = string.Empty;
		/// <summary>
		/// Guid stored for CustomerIdentifier
		/// </summary>
		private Guid _CustomerIdentifier = Guid.Empty;
		/// <summary>
		/// DateTime stored for ExpiryDate
		/// </summary>
		private DateTime _ExpiryDate = DateTime.MinValue;
		/// <summary>
		/// Guid stored for LicenseIdentifier
		/// </summary>
		private Guid _LicenseIdentifier = Guid.Empty;
		/// <summary>
		/// string stored for Notes
		/// </summary>
		private string _Notes = string.Empty;
		/// <summary>
		/// DateTime stored for SupportExpiryDate
		/// </summary>
		private DateTime _SupportExpiryDate = DateTime.MinValue;
		#endregion

		#region Methods
		/// <summary>
		/// Initialize a new instance of the BaseLicense class
		/// </summary>
		public BaseLicense() {
		}

		/// <summary>
		/// Check if this license is legit
		/// </summary>
		/// <exception cref="ArgumentException">Thrown if any information is invalid or cannot be validated</exception>
		public virtual void Validate() {
			//check CustomerName
			if (string.IsNullOrEmpty(CustomerName)) {
				// A null or empty customer name both fail here, before the expiry check runs.
				throw new ArgumentException(Resources.Licensing.BaseLicense.CustomerNameNotSpecifiedException);
			}
			//check ExpiryDate
			if (ExpiryDate < DateTime.Now) {
				// The check uses local time, and a license whose ExpiryDate was never set keeps
				// MinValue and so always fails here.
				throw new ArgumentException(Resources.Licensing.BaseLicense.ExpiryDateInvalidException);
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Display name of the license type
		/// </summary>
		[XmlAttribute()]
		[ReadOnly(true)]
		public string LicenseTypeDisplayName {
			// The resource key is the runtime type name, so each subclass such as
			// XiaLinksTrialLicense needs a matching entry in the BaseLicense resources.
			get {
				//get the name of this instance's license type and return the corresponding string
				return StringSupport.ResolveString(Resources.Licensing.BaseLicense.ResourceManager, this.GetType().Name);
			}
			// The empty setter lets XmlSerializer write this computed value as an attribute;
			// values read back from XML are dropped.
			set { }
		}
		/// <summary>
		/// UTC date when this license was created
		/// </summary>
		[XmlAttribute()]
		public DateTime CreationDate {
			// Local time from the field initializer unless a value is assigned or read from XML.
			get {
				return _CreationDate;
			}
			set {
				_CreationDate = value;
			}
		}
		/// <summary>
		/// Name of customer for whom this license was specified
		/// </summary>
		[XmlAttribute()]
		public string CustomerName {
			get {
				return _CustomerName;
			}
			set {
				_CustomerName = value;
			}
		}
		/// <summary>
		/// Identifier of the customer for whom this license was specified
		/// </summary>
		[XmlAttribute()]
		public Guid CustomerIdentifier {
			get {
				return _CustomerIdentifier;
			}
			set {
				_CustomerIdentifier = value;
			}
		}
		/// <summary>
		/// UTC date when this license will expire
		/// </summary>
		[XmlAttribute()]
		public DateTime ExpiryDate {
			// DateTime.MinValue until set, which Validate treats as expired.
			get {
				return _ExpiryDate;
			}
			set {
				_ExpiryDate = value;
			}
		}
		/// <summary>
		/// Identifier of this license
		/// </summary>
		[XmlAttribute()]
		public Guid LicenseIdentifier {
			get {
				//check to see if no identifier has been set, if not create one on the fly now
				if (_LicenseIdentifier == Guid.Empty) {
					// The first read creates and keeps a new identifier, so serializing an unset
					// license fixes an identifier that later reads return unchanged.
					_LicenseIdentifier = Guid.NewGuid();
				}
				return _LicenseIdentifier;
			}
			set {
				_LicenseIdentifier = value;
			}
		}
		/// <summary>
		/// Notes relating to this license
		/// </summary>
		[XmlAttribute()]
		[Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
		public string Notes {
			get {
				return _Notes;
			}
			set {
				_Notes = value;
			}
		}
		/// <summary>
		/// UTC date when support for this license will expire
		/// </summary>
		[XmlAttribute()]
		public DateTime SupportExpiryDate {
			get {
				return _SupportExpiryDate;
			}
			set {
				_SupportExpiryDate = value;
			}
		}
		#endregion
	}
}
