using System;
using System.ComponentModel;
using System.Xml.Serialization;
using CALSANEX.Support.Resources;
using CALSANEX.Support.Resources.MicrosoftAuthentication;

namespace CALSANEX.Support
{
    /// <summary>
    /// Represents settings for managing Microsoft Online accounts.
    /// </summary>
    [Serializable]
    [GlobalizedClass("CALSANEX.Support.Resources.MicrosoftAuthentication.MicrosoftAuthenticationSettings")]
    public class MicrosoftAuthenticationSettings : GlobalSerializableBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MicrosoftAuthenticationSettings"/> class.
        /// </summary>
        public MicrosoftAuthenticationSettings()
        { }

        #endregion

        #region Methods

        /// <summary>
        /// Converts an XML serialized object to a <see cref="MicrosoftAuthenticationSettings"/> object.
        /// </summary>
        /// <param name="xml">XML that represents the object.</param>
        /// <returns><see cref="MicrosoftAuthenticationSettings"/>.</returns>
        public static MicrosoftAuthenticationSettings FromXml(string xml)
        {
            // No validation happens here; call Validate or read IsValid on the result.
            return (MicrosoftAuthenticationSettings)XmlSerializationSupport.FromXml(xml, typeof(MicrosoftAuthenticationSettings));
        }

        /// <summary>
        /// Loads an XML serialized object to a <see cref="MicrosoftAuthenticationSettings"/> object.
        /// </summary>
        /// <param name="filePath">File path of file containing the serialized XML object.</param>
        /// <returns><see cref="MicrosoftAuthenticationSettings"/>.</returns>
        public static MicrosoftAuthenticationSettings LoadXml(string filePath)
        {
            // As with FromXml, the loaded settings are not validated.
            return (MicrosoftAuthenticationSettings)XmlSerializationSupport.LoadXml(filePath, typeof(MicrosoftAuthenticationSettings));
        }

        /// <summary>
        /// Creates a clone of the <see cref="MicrosoftAuthenticationSettings"/> object.
        /// </summary>
        /// <returns><see cref="MicrosoftAuthenticationSettings"/>.</returns>
        public MicrosoftAuthenticationSettings Clone()
        {
            return (MicrosoftAuthenticationSettings)BinarySerializationSupport.Clone(this);
        }

        /// <summary>
        /// A string representing the object.
        /// </summary>
        /// <returns>A string with no formatting or culture specific values.</returns>
        public override string ToString()
        {
            // Shows only the authentication type, so logging this object exposes no thumbprint,
            // secret, credentials or identifiers.
            return StringSupport.GetDisplayValue((object)AuthenticationType);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets whether the web app will use certificate authentication to connect to some Microsoft web services.
        /// </summary>
        /// <value><b>true</b> if certificate authentication is being used; otherwise, <b>false</b>.</value>
        [XmlIgnore]
        [ReadOnly(true)]
        [Browsable(false)]
        public bool IsCertificateAuthentication
        {
            get
            {
                return AuthenticationType == MicrosoftAuthenticationType.ServicePrincipalCertificate;
            }
        }

        /// <summary>
        /// Gets whether the web app will use client secret authentication to connect to some Microsoft web services.
        /// </summary>
        /// <value><b>true</b> if client secret authentication is being used; otherwise, <b>false</b>.</value>
        [XmlIgnore]
        [ReadOnly(true)]
        [Browsable(false)]
        public bool IsClientSecretAuthentication
        {
            get
            {
                return AuthenticationType == MicrosoftAuthenticationType.ServicePrincipalClientSecret;
            }
        }

        /// <summary>
        /// Gets whether the web app will use credential authentication to connect to some Microsoft web services.
        /// </summary>
        /// <value><b>true</b> if credential authentication is being used; otherwise, <b>false</b>.</value>
        [XmlIgnore]
        [ReadOnly(true)]
        [Browsable(false)]
        public bool IsCredentialsAuthentication
        {
            get
            {
                return AuthenticationType == MicrosoftAuthenticationType.Credentials;
            }
        }

        /// <summary>
        /// Gets whether the web app will use interactive authentication to connect to some Microsoft web services.
        /// </summary>
        /// <value><b>true</b> if interactive authentication is being used; otherwise, <b>false</b>.</value>
        [XmlIgnore]
        [ReadOnly(true)]
        [Browsable(false)]
        public bool IsInteractiveAuthentication
        {
            get
            {
                return AuthenticationType == MicrosoftAuthenticationType.Interactive;
            }
        }

        /// <summary>
        /// Gets whether the web app will use service principal authentication to connect to some Microsoft web services.
        /// </summary>
        /// <value><b>true</b> if service principal authentication is being used; otherwise, <b>false</b>.</value>
        [XmlIgnore]
        [ReadOnly(true)]
        [Browsable(false)]
        public bool IsServicePrincipalAuthentication
        {
            get
            {
                // Certificate and client secret are the two service principal modes. Each of them
                // needs a non-empty ApplicationIdentifier and TenantIdentifier to pass IsValid and
                // Validate.
                return (IsCertificateAuthentication || IsClientSecretAuthentication);
            }
        }

        /// <summary>
        /// Gets or sets the authentication type used to connect to Microsoft Online.
        /// </summary>
        /// <value><see cref="MicrosoftAuthenticationType"/></value>
        [XmlAttribute]
        public MicrosoftAuthenticationType AuthenticationType
        {
            get
            {
                return _AuthenticationType;
            }
            set
            {
                if (_AuthenticationType != value)
                {
                    _AuthenticationType = value;
                }
            }
        }
        /// <summary>
        /// Interactive needs no other field, so a new instance passes IsValid and Validate as is.
        /// </summary>
        private MicrosoftAuthenticationType _AuthenticationType = MicrosoftAuthenticationType.Interactive;

        /// <summary>
        /// Gets or sets the application identifier.
        /// </summary>
        /// <value><see cref="Guid"/></value>
        [XmlAttribute]
        public Guid ApplicationIdentifier
        {
            get
            {
                return _ApplicationIdentifier;
            }
            set
            {
                if (_ApplicationIdentifier != value)
                {
                    _ApplicationIdentifier = value;
                }
            }
        }
        private Guid _ApplicationIdentifier = Guid.Empty;

        /// <summary>
        /// Gets or sets the certificate thumbprint of the application.
        /// </summary>
        /// <value><see cref="String"/></value>
        [XmlAttribute]
        public string CertificateThumbprint
        {
            get
            {
                // The stored thumbprint survives a change of mode but is returned only in
                // certificate mode. XmlSerializer reads it through this getter, so in other modes
                // it is written as an empty attribute, and reading that back replaces the stored
                // value.
                return IsCertificateAuthentication ? _CertificateThumbprint : string.Empty;
            }
            set
            {
                if (_CertificateThumbprint != value)
                {
                    _CertificateThumbprint = value;
                }
            }
        }
        private string _CertificateThumbprint = string.Empty;

        /// <summary>
        /// Gets or sets the secret of the application.
        /// </summary>
        /// <value><see cref="SerializableEncryptedPassword"/></value>
        public SerializableEncryptedPassword ClientSecret
        {
            get
            {
                // Returns null unless the mode is client secret, so callers must check the mode
                // before dereferencing. A null property is left out of the XML, and on reading
                // such XML the backing field keeps its default instance.
                return IsClientSecretAuthentication ? _ClientSecret : null;
            }
            set
            {
                // Must not be set to null while client secret mode is in use, because IsValid and
                // Validate read ClientSecret.HasValue.
                _ClientSecret = value;
            }
        }
        private SerializableEncryptedPassword _ClientSecret = new SerializableEncryptedPassword();

        /// <summary>
        /// Gets or sets the credentials of an account.
        /// </summary>
        /// <value><see cref="SerializableCredentials"/></value>
        public SerializableCredentials Credentials
        {
            get
            {
                // Returns null unless the mode is credentials. As with ClientSecret, the
                // credentials are left out of the XML in every other mode.
                return IsCredentialsAuthentication ? _Credentials : null;
            }
            set
            {
                // Must not be set to null while credentials mode is in use, because IsValid and
                // Validate read its members.
                _Credentials = value;
            }
        }
        private SerializableCredentials _Credentials = new SerializableCredentials();

        /// <summary>
        /// Gets or sets the Microsoft Online environment.
        /// </summary>
        /// <value><see cref="MicrosoftOnlineEnvironment"/></value>
        [XmlAttribute]
        public MicrosoftOnlineEnvironment Environment
        {
            get
            {
                return _Environment;
            }
            set
            {
                if (_Environment != value)
                {
                    _Environment = value;
                }
            }
        }
        /// <summary>
        /// No initializer, so it starts at the enum's zero value.
        /// </summary>
        private MicrosoftOnlineEnvironment _Environment;

        /// <summary>
        /// Gets or sets the tenant of the application.
        /// </summary>
        /// <value><see cref="String"/></value>
        [XmlAttribute]
        public string TenantIdentifier
        {
            get
            {
                return _TenantIdentifier;
            }
            set
            {
                if (_TenantIdentifier != value)
                {
                    _TenantIdentifier = value;
                }
            }
        }
        /// <summary>
        /// Only emptiness is checked, and only in service principal modes; the format is never
        /// checked.
        /// </summary>
        private string _TenantIdentifier = string.Empty;

        /// <summary>
        /// Gets whether the settings are valid.
        /// </summary>
        /// <value><b>true</b> if the settings are valid; otherwise, <b>false</b>.</value>
        [XmlIgnore]
        [Browsable(false)]
        public bool IsValid
        {
            get
            {
                // Each rule here matches one throw in Validate, so a change to one needs the same
                // change in the other. The first failing rule returns false.
                if (IsCertificateAuthentication && string.IsNullOrEmpty(CertificateThumbprint))
                {
                    return false;
                }
                if (IsClientSecretAuthentication && !ClientSecret.HasValue)
                {
                    return false;
                }
                // Credentials mode requires explicit credentials. Default credentials fail here,
                // and otherwise both a username and a password must be present.
                if (IsCredentialsAuthentication && Credentials.UseDefaultCredentials)
                {
                    return false;
                }
                if (IsCredentialsAuthentication && !Credentials.UseDefaultCredentials && string.IsNullOrEmpty(Credentials.Username))
                {
                    return false;
                }
                if (IsCredentialsAuthentication && !Credentials.UseDefaultCredentials && !Credentials.Password.HasValue)
                {
                    return false;
                }
                // An identifier equal to Guid.Empty counts as not set. Any other GUID passes,
                // including the WellKnown identifiers declared below.
                if (IsServicePrincipalAuthentication && ApplicationIdentifier == Guid.Empty)
                {
                    return false;
                }
                if (IsServicePrincipalAuthentication && string.IsNullOrEmpty(TenantIdentifier))
                {
                    return false;
                }

                // Interactive mode always ends here, because none of the rules above apply to it.
                return true;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Validates the settings.
        /// </summary>
        public void Validate()
        {
            // Throws an ArgumentException for the first failing rule only. It returns normally in
            // exactly the cases where IsValid is true.
            if (IsCertificateAuthentication && string.IsNullOrEmpty(CertificateThumbprint))
            {
                throw new ArgumentException(CALSANEX.Support.Resources.MicrosoftAuthentication.MicrosoftAuthenticationSettings.CertificateThumbprintNotSpecifiedException);
            }
            if (IsClientSecretAuthentication && !ClientSecret.HasValue)
            {
                throw new ArgumentException(CALSANEX.Support.Resources.MicrosoftAuthentication.MicrosoftAuthenticationSettings.ClientSecretNotSpecifiedException);
            }
            if (IsCredentialsAuthentication && Credentials.UseDefaultCredentials)
            {
                throw new ArgumentException(CALSANEX.Support.Resources.MicrosoftAuthentication.MicrosoftAuthenticationSettings.CredentialsNotSpecifiedException);
            }
            if (IsCredentialsAuthentication && !Credentials.UseDefaultCredentials && string.IsNullOrEmpty(Credentials.Username))
            {
                throw new ArgumentException(CALSANEX.Support.Resources.MicrosoftAuthentication.MicrosoftAuthenticationSettings.UsernameNotSpecifiedException);
            }
            if (IsCredentialsAuthentication && !Credentials.UseDefaultCredentials && !Credentials.Password.HasValue)
            {
                throw new ArgumentException(CALSANEX.Support.Resources.MicrosoftAuthentication.MicrosoftAuthenticationSettings.PasswordNotSpecifiedException);
            }
            // The tenant is checked before the application identifier, the reverse of IsValid.
            // This changes only which message is reported when both are missing.
            if (IsServicePrincipalAuthentication && string.IsNullOrEmpty(TenantIdentifier))
            {
                throw new ArgumentException(CALSANEX.Support.Resources.MicrosoftAuthentication.MicrosoftAuthenticationSettings.TenantIdentifierNotSpecifiedException);
            }
            if (IsServicePrincipalAuthentication && ApplicationIdentifier == Guid.Empty)
            {
                throw new ArgumentException(CALSANEX.Support.Resources.MicrosoftAuthentication.MicrosoftAuthenticationSettings.ApplicationIdentifierNotSpecifiedException);
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Specifies the well-known Azure CmdLets identifier (1950a258-227b-4e31-a9cf-717495945fc2) that can be used as settings.ApplicationIdentifier property.
        /// </summary>
        public static readonly Guid WellKnownAzCmdletsIdentifier = Guid.Parse("1950a258-227b-4e31-a9cf-717495945fc2");
        /// <summary>
        /// Specifies the identifier of the application used for the InformationArchive product when using Graph API.
        /// </summary>
        public static readonly Guid WellKnownClientIdentifier = Guid.Parse("878983dd-6b8f-45ba-9f0c-10d3b423a5b6");
        /// <summary>
        /// Specifies the well-known client tools identifier (26d99201-dc54-4570-b16d-3e59a0307e66) that can be used as settings.ApplicationIdentifier property.
        /// </summary>
        public static readonly Guid WellKnownClientToolsIdentifier = Guid.Parse("26d99201-dc54-4570-b16d-3e59a0307e66");
        /// <summary>
        /// Specifies the well-known Exchange CmdLets identifier (fb78d390-0c51-40cd-8e17-fdbfab77341b) that can be used as settings.ApplicationIdentifier property.
        /// </summary>
        public static readonly Guid WellKnownExchangeCmdletsIdentifier = Guid.Parse("fb78d390-0c51-40cd-8e17-fdbfab77341b");
        /// <summary>
        /// Specifies the identifier of the application Azure application named Information Archive.
        /// </summary>
        public static readonly Guid WellKnownExpressIdentifier = Guid.Parse("8535662a-dd9e-439d-94aa-3b49f76994f2");
        /// <summary>
        /// Specifies the identifier of the application Information Archive Management API.
        /// </summary>
        public static readonly Guid WellKnownExpressManagementApiIdentifier = Guid.Parse("fd6d29dc-30df-4bf0-8491-e9b113cea969");

        #endregion
    }
}
