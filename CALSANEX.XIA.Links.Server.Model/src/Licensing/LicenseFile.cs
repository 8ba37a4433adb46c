using System;
using System.Security.Cryptography;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources.Licensing;
using CALSANEX.XIA.Links.Server.Model.Resources;
using System.Xml.Serialization;
using System.Reflection;

namespace CALSANEX.XIA.Links.Server.Model.Licensing {
	/// <summary>
	/// The file in which a license is stored and read from
	/// </summary>
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Licensing.LicenseFile")]
	[XmlRoot("LicenseFile")]
	public class LicenseFile : GlobalSerializableBase {
		#region Member Variables		
		/// <summary>
		/// int stored for SchemaVersion
		/// </summary>
		private int _SchemaVersion;
		/// <summary>
		/// BaseLicense stored for License
		/// </summary>
		private BaseLicense _License = null;
		#endregion

		#region Methods
		/// <summary>
		/// Initialize a new instance of the LicenseFile class
		/// </summary>
		public LicenseFile() {
		}

		/// <summary>
		/// Read a XML string and create the LicenseFile
		/// </summary>
		/// <param name="xml"></param>
		/// <returns></returns>
		public static LicenseFile FromXml(string xml) {
			//public key of the RSAKey pair that should be used to verify signatures
			string signatureKey = @"<RSAKeyValue><Modulus>sQTRmEaW7TZf8ZsngyaUKdzSlByeEUVNG1fFLlMeBB9AWKHk81Ais6ic2DY09BX60nAsDcXMZTARAgvvzYCkfvqAG2xYhdX4R4ELdbFcqUW2F5jgksnDw1S4cDtMxxQKISJhh5URtKMjogFv5bBWp7Y4MhWRi5zSxuOQp1jqnWC65ub+JoW1HMLCrD69henVqqR9tcY1Vh+xdWU4xk8JbTvzsAFomL9OXVnTpWRj8AkDRa2JpBe6+991fHUwsMCX12MC14NAEfkYSDNpThF0YlBwtpx8Q98YZKSkaZLmwn8uboqnvNztPWgjp8NYll8ze8sfEQ/A8z+24DEx3l341Q==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
			//return from the base class implementation
			return (LicenseFile)XmlSerializationSupport.FromXml(xml, typeof(LicenseFile), true, signatureKey);
		}
		#endregion

		#region Properties
		/// <summary>
		/// The schema version of this instance
		/// </summary>
		[XmlAttribute()]
		public int SchemaVersion {
			// A value of zero means unassigned, so the version is taken from the assembly on first
			// read.
			get {
				//check to see if schema version has been assigned
				if (_SchemaVersion == 0) {
					//return the full version number from the executing assembly
					Version version = Assembly.GetExecutingAssembly().GetName().Version;
					// Major times 100 plus minor, for example assembly version 7.0 gives 700 and
					// 7.5 gives 705.
					_SchemaVersion = (version.Major * 100) + version.Minor;
				}
				//return the schema version number
				return _SchemaVersion;
			}
			// Values read from XML are discarded, so the schema version always reflects the
			// running assembly.
			set { }
		}
		/// <summary>
		/// The license that this instance has the authority to represent
		/// </summary>
		public BaseLicense License {
			// Null until assigned or read from XML; the serialized concrete type must be one of
			// the XmlInclude types on BaseLicense.
			get {
				return _License;
			}
			set {
				_License = value;
			}
		}
		#endregion
	}
}
