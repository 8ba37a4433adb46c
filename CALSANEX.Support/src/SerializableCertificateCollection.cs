/*
 * Holds a list of serializable certificates that can be filled from an X509Certificate2Collection
 * and sorted in place by issued-to name.
 */
namespace CALSANEX.Support
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.Design;
	using System.ComponentModel;
	using System.Security.Cryptography.X509Certificates;

	[Serializable()]
	[Editor(typeof(AdvancedCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class SerializableCertificateCollection : System.Collections.ObjectModel.Collection<SerializableCertificate>
	{

		/// <summary>
		/// The backing store must stay a List, because Sort casts Items to one.
		/// </summary>
		public SerializableCertificateCollection()
			: base(new List<SerializableCertificate>())
		{
		}

		public static SerializableCertificateCollection FromCollection(X509Certificate2Collection values)
		{
			SerializableCertificateCollection result = new SerializableCertificateCollection();
			
			foreach(X509Certificate2 certificate in values)
				result.Add(certificate);

			// Sorting relies on SerializableCertificate.CompareTo, so entries come out ordered by
			// name, ignoring case.
			result.Sort();

			return result;
		}

		public void Add(X509Certificate2 certificate)
		{
			this.Add(new SerializableCertificate(certificate));
		}

		public void Sort()
		{
			((List<SerializableCertificate>)this.Items).Sort();
		}

	}
}
