/*
 * Reads, checks and caches the server's license state, publishing the outcome through
 * LicensingInformation.Current. EvaluateLicense decides whether a re-read is due, and
 * ReadLicenseFile parses the license file and runs ValidateLicense on it. ReplaceLienseFile
 * validates incoming XML before writing it to disk, then re-reads it through the same path.
 * Validation checks the expiry date against today and the support expiry against the executing
 * assembly's last-write date. Enterprise licenses also get a domain or machine-name coverage
 * check.
 */
using System;
using System.IO;
using System.Reflection;
using System.Web.Hosting;

using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;
using CALSANEX.XIA.Links.Server.Model.Licensing;

namespace CALSANEX.XIA.Links.Server.Support.Licensing
{
    [Serializable]
    public class ServerNotLicensedException : Exception
    {
        /// <summary>
        /// Only this exception's parameterless constructor supplies a resource message; the other
        /// two leave the base default message.
        /// </summary>
        public ServerNotLicensedException() : this(Resources.ServerNotLicensedException.Message) { }
        public ServerNotLicensedException(string message) : base(message) { }
        public ServerNotLicensedException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Deserialization constructor, needed so instances of these [Serializable] exceptions can
        /// be rebuilt from serialized data.
        /// </summary>
        protected ServerNotLicensedException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Thrown by ValidateLicense when the license's expiry date is before today.
    /// </summary>
    [Serializable]
    public class LicenseExpiredException : Exception
    {
        public LicenseExpiredException() { }
        public LicenseExpiredException(string message) : base(message) { }
        public LicenseExpiredException(string message, Exception inner) : base(message, inner) { }
        protected LicenseExpiredException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Thrown by ValidateLicense when support ended before the executing assembly file was last
    /// written.
    /// </summary>
    [Serializable]
    public class LicenseSupportExpiredException : Exception
    {
        public LicenseSupportExpiredException() { }
        public LicenseSupportExpiredException(string message) : base(message) { }
        public LicenseSupportExpiredException(string message, Exception inner) : base(message, inner) { }
        protected LicenseSupportExpiredException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    public class ServerLicensing
    {
        /// <summary>
        /// Recomputed on every access: under hosting it maps into app_data/licensing, otherwise it
        /// points next to the executing assembly.
        /// </summary>
        public static string LicenseFilePath
        {
            get
            {
                if (HostingEnvironment.IsHosted)
                    return HostingEnvironment.MapPath("~/app_data/licensing/license.licx");
                else
                    return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "license.licx");
            }
        }

        /// <summary>
        /// A licensed state is re-read only when its validation is stale; an unlicensed state is
        /// re-read on every call.
        /// </summary>
        public static void EvaluateLicense()
        {
            if (LicensingInformation.Current.IsLicensed)
            {
                // Print a message in the log after 4 hours
                int hoursSinceLastValidation = Convert.ToInt32(Math.Floor(DateTime.Now.Subtract(LicensingInformation.Current.LastValidated).TotalHours));
                // Whole hours are floored, so 3.9 hours gives 3 and skips the re-read, while 4.2
                // gives 4 and triggers it.
                if (hoursSinceLastValidation >= 4)
                {
                    DiagnosticsSupport.Log(string.Format(Resources.ServerLicensing.LastValidatedDateExpired, hoursSinceLastValidation));
                    ReadLicenseFile();
                }
            }
            else
            {
                ReadLicenseFile();
            }
        }

        public static void ReadLicenseFile()
        {
            // A fresh object is built so that a failed read replaces any previous licensed state
            // instead of leaving it in place.
            LicensingInformation licenseInformation = new LicensingInformation();

            try
            {
                DiagnosticsSupport.Log(string.Format(Resources.ServerLicensing.ReadingLicenseFile, LicenseFilePath));

                // Stamped before anything can fail, so LastValidated records the attempt even when
                // the license turns out invalid.
                licenseInformation.LastValidated = DateTime.Now;

                // Checked explicitly so the logged and stored message names the expected path.
                if (!File.Exists(LicenseFilePath))
                {
                    throw new FileNotFoundException(string.Format(Resources.ServerLicensing.LicenseFileNotFoundException, LicenseFilePath));
                }

                LicenseFile licenseFile = LicenseFile.FromXml(File.ReadAllText(LicenseFilePath));
                licenseInformation.License = licenseFile.License;
                ValidateLicense(licenseInformation.License);
                // Reached only if parsing and every validation step returned without throwing.
                licenseInformation.IsLicensed = true;
            }
            catch (Exception ex)
            {
                // Any failure, whether missing file, bad XML or failed validation, becomes an
                // unlicensed state carrying the exception message.
                licenseInformation.IsLicensed = false;
                licenseInformation.ExceptionMessage = ex.Message;

                DiagnosticsSupport.Log(ex);
            }
            finally
            {
                // Runs on both paths, so Current is always replaced by the outcome of this read.
                LicensingInformation.Current = licenseInformation;
            }
        }

        public static void ReplaceLienseFile(string xml)
        {
            try
            {
                // Runs first, so nothing is parsed or written unless the caller passes this check.
                SystemSecurity.ValidateIsSystemAdministrator();

                LicenseFile licenseFile = LicenseFile.FromXml(xml);
                // Validating before the write means a rejected license never overwrites the
                // existing file.
                ValidateLicense(licenseFile.License);

                // Must name the same directory that LicenseFilePath resolves into, or the write
                // below could target a folder that does not exist.
                string licenseDirectory = HostingEnvironment.IsHosted ?
                    HostingEnvironment.MapPath("~/app_data/licensing") :
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                if (!Directory.Exists(licenseDirectory))
                    Directory.CreateDirectory(licenseDirectory);

                File.WriteAllText(LicenseFilePath, xml, System.Text.Encoding.UTF8);

                // Re-reading from disk makes Current reflect the file as written and resets
                // LastValidated.
                ReadLicenseFile();
            }
            catch (Exception ex)
            {
                // The full exception text is logged, and the bare throw rethrows it with its
                // original stack trace.
                DiagnosticsSupport.Log(Convert.ToString(ex));
                throw;
            }
        }

        private static void ValidateLicense(BaseLicense license)
        {
            // Inside ReadLicenseFile this exception is caught and turned into an unlicensed state.
            if (license == null)
                throw new ArgumentException(Resources.ServerLicensing.LicenseNullException);

            DiagnosticsSupport.Log(string.Format(Resources.ServerLicensing.ValidatingLicense, license.CustomerName, license.LicenseTypeDisplayName));

            // Support expiry is judged against the last-write time of the assembly file, not
            // against the current date.
            DateTime serverLastModifiedDate = File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location);

            // Only dates are compared, so a license expiring today still passes and fails from
            // tomorrow.
            if (license.ExpiryDate.Date < DateTime.Now.Date)
                throw new LicenseExpiredException(string.Format(Resources.ServerLicensing.LicenseExpiredException,
                    license.ExpiryDate.ToLongDateString()));

            // For example, support ending on the 1st with the assembly written on the 2nd throws;
            // an assembly written on the 1st passes.
            if (license.SupportExpiryDate.Date < serverLastModifiedDate.Date)
                throw new LicenseSupportExpiredException(string.Format(Resources.ServerLicensing.ProductExceedsSupportDateException,
                    serverLastModifiedDate.ToLongDateString(), license.SupportExpiryDate.ToLongDateString()));

            // Type-specific checks run only after the common date checks have passed.
            if (license is XiaLinksEnterpriseLicense)
                ValidateEnterpriseLicense((XiaLinksEnterpriseLicense) license);

            if (license is XiaLinksTrialLicense)
                ValidateTrialLicense((XiaLinksTrialLicense) license);
        }

        private static void ValidateEnterpriseLicense(XiaLinksEnterpriseLicense license)
        {
            ValidateCoverage(license.CoverageType, license.CoverageValues);
        }

        private static void ValidateTrialLicense(XiaLinksTrialLicense license) { }

        private static void ValidateCoverage(LicenseCoverageType coverageType, SerializableStringCollection coverageValues)
        {
            // Coverage types other than these two pass without any further check.
            switch (coverageType)
            {
                case LicenseCoverageType.DomainDns:
                    ValidateDomainDnsCoverage(coverageValues);
                    break;
                case LicenseCoverageType.MachineNetBiosName:
                    ValidateMachineNameCoverage(coverageValues);
                    break;
            }
        }

        private static void ValidateDomainDnsCoverage(SerializableStringCollection coverageValues)
        {
            // Domain coverage fails outright on a machine that is not joined to a domain.
            if (!ComputerManagementSupport.IsDomainMember)
                throw new InvalidOperationException(Resources.ServerLicensing.MachineNotDomainMemberException);

            string domainName = ComputerManagementSupport.ComputerDomainName;

            if (string.IsNullOrEmpty(domainName))
                throw new ArgumentException(Resources.ServerLicensing.DomainNameValueEmptyException);

            // The computer's domain name must appear among the licensed values; the message lists
            // them all as CSV.
            if (!coverageValues.Contains(domainName))
                throw new ArgumentException(string.Format(Resources.ServerLicensing.DomainDnsCoverageInvalidException,
                    domainName, coverageValues.ToCsv()));
        }

        private static void ValidateMachineNameCoverage(SerializableStringCollection coverageValues)
        {
            // Machine coverage compares the NetBIOS machine name against the licensed values in
            // the same way as domain coverage.
            string machineName = Environment.MachineName;

            if (string.IsNullOrEmpty(machineName))
                throw new ArgumentException(Resources.ServerLicensing.MachineNameValueEmptyException);

            if (!coverageValues.Contains(machineName))
                throw new ArgumentException(string.Format(Resources.ServerLicensing.MachineNetBiosNameCoverageInvalidException,
                    machineName, coverageValues.ToCsv()));
        }
    }
}
