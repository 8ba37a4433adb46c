using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Text;

namespace CALSANEX.Support
{
	/// <summary>
	/// Provides support for working with certificates.
	/// </summary>
	public class CertificateSupport
	{
		#region Static Methods
		/// <summary>
		/// Exports the <see cref="X509Certificate2"/> to a string in "PEM" format.
		/// </summary>
		public static string ExportToPem(X509Certificate2 certificate)
		{
			StringBuilder builder										= new StringBuilder();
			builder.AppendLine("-----BEGIN CERTIFICATE-----");
			// Export yields DER bytes; InsertLineBreaks wraps the Base64 at 76 characters as PEM
			// readers expect.
			builder.AppendLine(Convert.ToBase64String(certificate.Export(X509ContentType.Cert), Base64FormattingOptions.InsertLineBreaks));
			builder.AppendLine("-----END CERTIFICATE-----");

			return Convert.ToString(builder);
		}
		/// <summary>
		/// Whether the provided <paramref name="certificate"/> supports client authentication (this is determined via the extensions property with OID: 2:5:29:37).
		/// </summary>
		/// <remarks>
		/// - The key purpose is defined with OID value 1:3:6:1:5:5:7:3:2.
		/// </remarks>
		public static bool SupportsClientAuthentication(X509Certificate2 certificate)
		{
			return SupportsClientAuthentication(certificate, "1.3.6.1.5.5.7.3.2");
		}

		/// <summary>
		/// Whether the provided <paramref name="certificate"/> supports the key purpose identified by <paramref name="oid"/> (this is determined via the extensions property with OID: 2:5:29:37).
		/// </summary>
		public static bool SupportsClientAuthentication(X509Certificate2 certificate, string oid)
		{
			// Returns true as soon as any enhanced key usage extension lists the purpose; a
			// certificate without that extension returns false.
			if (certificate.Extensions == null)
				return false;

			X509ExtensionEnumerator enumerator													= certificate.Extensions.GetEnumerator();

			while (enumerator.MoveNext())
			{
				X509Extension extension															= enumerator.Current;

				if (extension as X509EnhancedKeyUsageExtension != null)
				{
					System.Security.Cryptography.OidEnumerator enumerator2						= ((X509EnhancedKeyUsageExtension)extension).EnhancedKeyUsages.GetEnumerator();

					while (enumerator2.MoveNext())
					{
						if (StringSupport.Equals(enumerator2.Current.Value, oid))
							return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Whether the provided <paramref name="certificate"/> supports digital signatures (this is determined via the extensions property with OID: 2:5:29:15).
		/// </summary>
		public static bool SupportsDigitalSignature(X509Certificate2 certificate)
		{
			if (certificate.Extensions == null)
				return false;

			X509ExtensionEnumerator enumerator													= certificate.Extensions.GetEnumerator();

			while (enumerator.MoveNext())
			{
				X509Extension extension															= enumerator.Current;

				// Only the key usage extension is checked; without it the result is false.
				if ((extension as X509KeyUsageExtension != null) && EnumSupport.IsFlagSet(((X509KeyUsageExtension)extension).KeyUsages, X509KeyUsageFlags.DigitalSignature))
					return true;
			}
			
			return false;
		}

		/// <summary>
		/// Returns the Issued To field contents of the provided <paramref name="certificate"/>.
		/// </summary>
		/// <remarks>
		/// - Common Name chosen over UPN to address the NetBios domain not matching the FQDN.
		/// </remarks>
		public static string GetIssuedTo(X509Certificate2 certificate)
		{
			// The common name is preferred; the subject alternative names are only used when it is
			// empty.
			string commonName																	= StringSupport.CleanString(certificate.GetNameInfo(X509NameType.SimpleName, false));

			if (!string.IsNullOrEmpty(commonName))
				return commonName;

			//	Whoever issued this cert failed to adequately follow the standards and did not provide a value for the common name.
			//	In this case, obtain the SAN and select a value without an equals.
			SerializableStringCollection subjectAlternativeNames												= GetSubjectAlternativeNames(certificate);
			
			if (!subjectAlternativeNames.HasValues)
				return string.Empty;

			foreach(string name in subjectAlternativeNames)
			{
				// Prefer an entry without an equals sign, then fall back to the first one.
				if (!StringSupport.Contains(name, @"="))
					return name;
			}

			return subjectAlternativeNames[0];
		}

		/// <summary>
		/// Returns the Subject Alternative Name(s) (SAN) field contents of the provided <paramref name="certificate"/>.
		/// </summary>
		public static SerializableStringCollection GetSubjectAlternativeNames(X509Certificate2 certificate)
		{
			SerializableStringCollection result																												= new SerializableStringCollection();

			X509Extension extension																															= GetExtension(certificate, "2.5.29.17");

			if (extension == null)
				return result;

			// Format(true) writes one name per line, e.g. "DNS Name=host.example"; a principal name
			// has its own line under "Other Name:", e.g. "     Principal Name=user@x".
			byte[] rawData																																	= extension.RawData;

			if (rawData == null)
				return result;

			string[] values																																	= extension.Format(true).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

			foreach(string value in values)
			{
				string first																																= StringSupport.CleanString(value);
				// The whitespace removal runs on the raw line, replacing the cleaned value; lines
				// without an equals sign are skipped.
				first																																		= StringSupport.RemoveWhitespace(value);

				if (!first.Contains(@"="))
					continue;
				
				// With whitespace removed, "DNS Name=" is already "DNSName=", which this strips;
				// the second pattern is likewise written without spaces, with or without the
				// "OtherName:" of a one-line form.
				string second																																= System.Text.RegularExpressions.Regex.Replace(first, @"DNSName=", string.Empty);
				second																																		= System.Text.RegularExpressions.Regex.Replace(second, @"(OtherName:)?PrincipalName=", string.Empty);
				if (!string.IsNullOrEmpty(second))
					result.Add(second);
			}

			return result;
		}

		/// <summary>
		/// Returns the extension with the specified OID.
		/// </summary>
		public static X509Extension GetExtension(X509Certificate2 certificate, string oid)
		{
			if (certificate.Extensions == null)
				return null;

			X509ExtensionEnumerator enumerator																													= certificate.Extensions.GetEnumerator();

			while (enumerator.MoveNext())
			{
				X509Extension extension																															= enumerator.Current;

				// The first extension whose OID matches is returned; null when none matches.
				if (StringSupport.Equals(extension.Oid.Value, oid))
					return extension;
			}

			return null;
		}
		#endregion
	}
}
