using System;
using System.Reflection;
using System.Security.Cryptography;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Licensing;
using CALSANEX.XIA.Links.Server.Support.Licensing;
using Xunit;

namespace CALSANEX.XIA.Links.Server.Model.Tests
{
	/// <summary>The licence stays in force: nothing here can make the server licensed.</summary>
	public class LicensingTests : IDisposable
	{
		public void Dispose()
		{
			TestServer.Delete(ServerLicensing.LicenseFilePath);
			LicensingInformation.Clear();
		}

		private static string LicenseXml(BaseLicense license)
		{
			LicenseFile file = new LicenseFile();
			file.License = license;
			return file.ToXml();
		}

		private static XiaLinksEnterpriseLicense EnterpriseLicense()
		{
			XiaLinksEnterpriseLicense license = new XiaLinksEnterpriseLicense();
			license.CustomerName = "Example Ltd";
			license.CoverageType = LicenseCoverageType.MachineNetBiosName;
			license.CoverageValues.Add(Environment.MachineName);
			return license;
		}

		[Fact]
		public void LicenseSignedWithAnotherKeyIsRefused()
		{
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
			{
				string signed = XmlSerializationSupport.SignXml(LicenseXml(EnterpriseLicense()), rsa.ToXmlString(true));

				Assert.Throws<SignatureValidationException>(() => LicenseFile.FromXml(signed));
			}
		}

		[Fact]
		public void ServerWithoutALicenseFileIsNotLicensed()
		{
			ServerLicensing.EvaluateLicense();

			Assert.False(LicensingInformation.Current.IsLicensed);
		}

		// A licence only reaches these checks once its signature holds, so they are called directly.
		private static void Validate(BaseLicense license)
		{
			MethodInfo validate = typeof(ServerLicensing).GetMethod("ValidateLicense", BindingFlags.NonPublic | BindingFlags.Static);
			try
			{
				validate.Invoke(null, new object[] { license });
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		[Fact]
		public void ExpiredLicenseIsRefused()
		{
			XiaLinksTrialLicense license = new XiaLinksTrialLicense();
			license.CustomerName = "Example Ltd";
			license.ExpiryDate = DateTime.Now.AddDays(-1);

			Assert.Throws<LicenseExpiredException>(() => Validate(license));
		}

		[Fact]
		public void LicenseWhoseSupportEndedBeforeThisServerWasBuiltIsRefused()
		{
			XiaLinksEnterpriseLicense license = EnterpriseLicense();
			license.SupportExpiryDate = new DateTime(2000, 1, 1);

			Assert.Throws<LicenseSupportExpiredException>(() => Validate(license));
		}

		[Fact]
		public void LicenseForAnotherMachineIsRefused()
		{
			XiaLinksEnterpriseLicense license = EnterpriseLicense();
			license.CoverageValues.Clear();
			license.CoverageValues.Add("ANOTHER-MACHINE");

			Assert.Throws<ArgumentException>(() => Validate(license));
		}
	}
}
