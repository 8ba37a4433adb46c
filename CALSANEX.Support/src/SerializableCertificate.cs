/*
 * Holds a certificate's thumbprint and issued-to name as XML attributes, so a certificate choice
 * can be saved, shown and sorted by name.
 */
namespace CALSANEX.Support
{
	using System.Xml.Serialization;
	using System.Security.Cryptography.X509Certificates;
	using CALSANEX.Support.Resources.Certificates;

	[System.Serializable()]
	[XmlRoot("Certificate")]
	[GlobalizedClass("CALSANEX.Support.Resources.Certificates.SerializableCertificates")]
	public class SerializableCertificate : GlobalSerializableBase, System.IComparable<SerializableCertificate>
	{
		private string _Thumbprint = string.Empty;
		private string _IssuedTo = string.Empty;

		public SerializableCertificate()
		{
		}

		/// <summary>
		/// certificate must be non-null; the name comes from CertificateSupport.GetIssuedTo.
		/// </summary>
		public SerializableCertificate(X509Certificate2 certificate)
			: this()
		{
			this.Thumbprint = certificate.Thumbprint;
			this.IssuedTo = CertificateSupport.GetIssuedTo(certificate);
		}

		public SerializableCertificate(string thumbprint, string issuedTo)
			: this()
		{
			this.Thumbprint = thumbprint;
			this.IssuedTo = issuedTo;
		}

		/// <summary>
		/// Returns the localized not-configured text when there is no thumbprint and the bare
		/// thumbprint when there is no name. Otherwise it returns name [thumbprint].
		/// </summary>
		public override string ToString()
		{
			if (string.IsNullOrEmpty(Thumbprint))
				return CALSANEX.Support.Resources.Certificates.SerializableCertificates.NotConfigured;

			if (string.IsNullOrEmpty(IssuedTo))
				return Thumbprint;

			return string.Format("{0} [{1}]", this.IssuedTo, this.Thumbprint);
		}

		#region Public Instance Properties

		[XmlAttribute()]
		public string Thumbprint
		{
			get { return _Thumbprint; }
			set { _Thumbprint = value; }
		}

		[XmlAttribute()]
		public string IssuedTo
		{
			get { return _IssuedTo; }
			set { _IssuedTo = value; }
		}

		#endregion

		/// <summary>
		/// Orders by IssuedTo ignoring case, which is what the collection's Sort uses; other must
		/// be non-null.
		/// </summary>
		public int CompareTo(SerializableCertificate other)
		{
			return string.Compare(this.IssuedTo, other.IssuedTo, true);
		}
	}
}
