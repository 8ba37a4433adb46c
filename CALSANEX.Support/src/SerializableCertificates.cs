/*
 * Serves as the XML root Certificates and writes each entry of Items as a Certificate element.
 * FromCollection builds the items from an X509Certificate2Collection, sorted by issued-to name.
 */
namespace CALSANEX.Support
{
	using System.Xml.Serialization;
	using System.Security.Cryptography.X509Certificates;
	using CALSANEX.Support.Resources.Certificates;

	[System.Serializable()]
	[XmlRoot("Certificates")]
	[GlobalizedClass("CALSANEX.Support.Resources.Certificates.SerializableCertificates")]
	public class SerializableCertificates : GlobalSerializableBase
	{
		private SerializableCertificateCollection _Items = new SerializableCertificateCollection();
		public SerializableCertificates()
		{
		}

		public static SerializableCertificates FromCollection(X509Certificate2Collection values)
		{
			SerializableCertificates certificates = new SerializableCertificates();
			certificates.Items = SerializableCertificateCollection.FromCollection(values);

			certificates.Items.Sort();

			return certificates;
		}

		#region Public Instance Properties
		[XmlElement("Certificate")]
		public SerializableCertificateCollection Items
		{
			get { return _Items; }
			// Replacing Items discards the previous collection; FromCollection uses this to swap
			// in the converted list.
			set { _Items = value; }
		}
		#endregion

	}
}
