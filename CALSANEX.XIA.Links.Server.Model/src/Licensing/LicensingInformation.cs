using System;
using System.Xml;
using System.Xml.Serialization;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Licensing;
using CALSANEX.XIA.Links.Server.Model.Resources.Licensing;
using CALSANEX.XIA.Links.Server.Model.Resources;
using System.Web;
using System.Web.Hosting;

namespace CALSANEX.XIA.Links.Server.Model.Licensing {
	/// <summary>
	/// Information about the current license
	/// </summary>
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Licensing.LicensingInformation")]
	public class LicensingInformation : GlobalSerializableBase {
		#region Member Variables
		/// <summary>
		/// BaseLicense stored for License
		/// </summary>
		private BaseLicense _License = null;
		/// <summary>
		/// bool stored for IsLicensed
		/// </summary>
		private bool _IsLicensed = false;
		/// <summary>
		/// DateTime stored for LastValidated
		/// </summary>
		private DateTime _LastValidated = DateTime.MinValue;
		/// <summary>
		/// string stored for ExceptionMessage
		/// </summary>
		private string _ExceptionMessage = String.Empty;
		#endregion

		#region Methods
		/// <summary>
		/// Initialize a new instance of the LicenseInformation class
		/// </summary>
		public LicensingInformation() {
		}

		/// <summary>
		/// Read an XML string and create the LicenseInformation
		/// </summary>
		/// <param name="xml"></param>
		/// <returns></returns>
		public static LicensingInformation FromXml(string xml) {
			//return the base class implementation
			return (LicensingInformation)XmlSerializationSupport.FromXml(xml, typeof(LicensingInformation));
		}
		#endregion

		#region Static Methods
		/// <summary>
		/// Clear the current object
		/// </summary>
		public static void Clear() {
			//set current to a new instance
			Current = new LicensingInformation();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Get the current license
		/// </summary>
		public BaseLicense License {
			// Null until a license has been loaded; IsLicensed records the outcome separately.
			get {
				return _License;
			}
			set {
				_License = value;
			}
		}
		/// <summary>
		/// Has the information been validated, i.e. is it license
		/// </summary>
		[XmlAttribute()]
		public bool IsLicensed {
			get {
				return _IsLicensed;
			}
			set {
				_IsLicensed = value;
			}
		}
		/// <summary>
		/// UTC DateTime when the license was last validated
		/// </summary>
		[XmlAttribute()]
		public DateTime LastValidated {
			get {
				return _LastValidated;
			}
			set {
				_LastValidated = value;
			}
		}
		/// <summary>
		/// Exception returned during verification, if IsLicensed is false
		/// </summary>
		[XmlAttribute()]
		public string ExceptionMessage {
			get {
				return _ExceptionMessage;
			}
			set {
				_ExceptionMessage = value;
			}
		}
		/// <summary>
		/// Server licensing information
		/// </summary>
		private static LicensingInformation _Current = new LicensingInformation();
		/// <summary>
		/// Server licensing information
		/// </summary>
		public static LicensingInformation Current {
			get {
				// Under ASP.NET the status lives in application state shared by all requests,
				// which requires a current HttpContext on the calling thread.
				if (HostingEnvironment.IsHosted) {
					if (HttpContext.Current.Application["LicensingInformation"] == null) {
						// The first read in a hosted process creates an empty, unlicensed status.
						HttpContext.Current.Application["LicensingInformation"] = new LicensingInformation();
					}
					return (LicensingInformation)HttpContext.Current.Application["LicensingInformation"];
				}
				// Outside ASP.NET, for example in tools or tests, a static field in this AppDomain
				// holds the status instead.
				return _Current;
			}
			set {
				if (HostingEnvironment.IsHosted) {
					// Clear relies on this path, replacing the shared object rather than resetting
					// its fields.
					HttpContext.Current.Application["LicensingInformation"] = value;
					return;
				}
				_Current = value;
			}
		}
		#endregion
	}
}
