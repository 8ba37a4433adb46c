/*
 * Holds SQL Server connection settings that round-trip through XML, checks them, and turns them
 * into a connection string and a SqlConnection. The nested Advanced object supplies port, timeout,
 * encryption, failover partner and packet size, while Credentials supplies the login used for
 * explicit authentication. IsValid reports and Validate throws on the same rules: no semicolons in
 * names, a non-empty instance name, and an authentication method that matches the credential mode.
 * ConnectionString is rebuilt by ToConnectionString on every read, and ToSqlConnection pairs that
 * string with a SqlCredential, so the rules should be checked before a connection is created.
 */
using CALSANEX.Support.Resources;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace CALSANEX.Support
{
    /// <summary>
    /// SQL connection settings.
    /// </summary>
    [Serializable]
    [XmlRoot("Connection")]
    [GlobalizedClass("CALSANEX.Support.Resources.SerializableSqlConnectionSettings")]
    public class SerializableSqlConnectionSettings : GlobalSerializableBase
    {
        /// <summary>
        /// Starts as a fresh instance so that IsValid, Validate and ToConnectionString can read its
        /// members without a null check; assigning null through Advanced would make those members
        /// throw.
        /// </summary>
        private SerializableSqlAdvancedConnectionSettings _Advanced = new SerializableSqlAdvancedConnectionSettings();
        /// <summary>
        /// Windows authentication is the default, and the pairing rules require
        /// UseDefaultCredentials to be true for it.
        /// </summary>
        private SerializableSqlConnectionAuthenticationMethod _AuthenticationMethod = SerializableSqlConnectionAuthenticationMethod.WindowsAuthentication;
        private string _ConnectionString = string.Empty;
        /// <summary>
        /// Read by IsValid, Validate and ToSqlConnection, so it starts as a fresh instance rather
        /// than null.
        /// </summary>
        private SerializableCredentials _Credentials = new SerializableCredentials();
        private string _DatabaseName = string.Empty;
        private string _InstanceName = string.Empty;

        /// <summary>
        /// Initializes a new instance of the SerializableSqlConnectionSettings class.
        /// </summary>
        public SerializableSqlConnectionSettings()
        {
        }

        /// <summary>
        /// Gets the instance from the XML data specified.
        /// </summary>
        /// <param name="xml">The XML data to specify.</param>
        public static SerializableSqlConnectionSettings FromXml(string xml)
        {
            // The object returned by XmlSerializationSupport.FromXml is cast to this type, so a
            // result of any other type raises InvalidCastException here.
            return (SerializableSqlConnectionSettings)XmlSerializationSupport.FromXml(xml, typeof(SerializableSqlConnectionSettings));
        }

        /// <summary>
        /// Clones all values from the instance into a new instance.
        /// </summary>
        /// <returns>A new instance with values from the <see cref="SerializableSqlConnectionSettings" />.</returns>
        public SerializableSqlConnectionSettings Clone()
        {
            // Cloning goes through binary serialization, which relies on this class carrying the
            // Serializable attribute.
            return (SerializableSqlConnectionSettings)BinarySerializationSupport.Clone(this);
        }

        /// <summary>
        /// Returns the display name for the specified authentication method specified.
        /// </summary>
        /// <param name="authenticationMethod">The authentication method to specify.</param>
        public static string GetDisplayName(SerializableSqlConnectionAuthenticationMethod authenticationMethod)
        {
            // The enum value is resolved through this class's generated resource manager, so the
            // display text comes from the resources rather than from the enum member name.
            return StringSupport.ResolveString(global::CALSANEX.Support.Resources.SerializableSqlConnectionSettings.ResourceManager, authenticationMethod);
        }

        /// <summary>
        /// Gets or sets the Advanced property.
        /// </summary>
        public SerializableSqlAdvancedConnectionSettings Advanced
        {
            get
            {
                return _Advanced;
            }

            set
            {
                _Advanced = value;
            }
        }

        /// <summary>
        /// Gets or sets the AuthenticationMethod property.
        /// </summary>
        [XmlAttribute]
        public SerializableSqlConnectionAuthenticationMethod AuthenticationMethod
        {
            get
            {
                return _AuthenticationMethod;
            }

            set
            {
                _AuthenticationMethod = value;
            }
        }

        /// <summary>
        /// Gets a textual representation of the AuthenticationMethod property.
        /// </summary>
        [XmlAttribute]
        [ReadOnly(true)]
        [Browsable(false)]
        public string AuthenticationMethodString
        {
            get
            {
                // Computed from AuthenticationMethod on every read; the empty setter lets
                // XmlSerializer treat the property as read-write and write it as an attribute, and
                // any value read back is discarded.
                return GetDisplayName(AuthenticationMethod);
            }
            set
            {/* API purposes only. */ }
        }

        /// <summary>
        /// Gets or sets the ConnectionString property.
        /// </summary>
        [XmlAttribute]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor))]
        public string ConnectionString
        {
            get
            {
                // Always rebuilt from the other properties, so a connection string set in the
                // editor or loaded from XML is ignored by the empty setter.
                return ToConnectionString();
            }

            set { /* API purposes only. */ }
        }

        /// <summary>
        /// Gets or sets the Credentials property.
        /// </summary>
        public SerializableCredentials Credentials
        {
            get
            {
                return _Credentials;
            }

            set
            {
                _Credentials = value;
            }
        }

        /// <summary>
        /// Gets or sets the DatabaseName property.
        /// </summary>
        [XmlAttribute]
        [RefreshProperties(RefreshProperties.All)]
        public string DatabaseName
        {
            get
            {
                return _DatabaseName;
            }

            set
            {
                _DatabaseName = value;
            }
        }

        /// <summary>
        /// Gets or sets the InstanceName property.
        /// </summary>
        [XmlAttribute]
        [RefreshProperties(RefreshProperties.All)]
        public string InstanceName
        {
            get
            {
                return _InstanceName;
            }

            set
            {
                _InstanceName = value;
            }
        }

        /// <summary>
        /// Gets the value that determines if the settings are valid.
        /// </summary>
        [XmlIgnore]
        [ReadOnly(true)]
        [Browsable(false)]
        public bool IsValid
        {
            get
            {
                // An empty instance name fails before any other rule is checked.
                if (string.IsNullOrEmpty(InstanceName))
                {
                    return false;
                }

                // ToConnectionString joins its parts with a semicolon separator, so a semicolon
                // inside a name would split it into extra key/value pairs; DatabaseName and
                // FailoverPartner must be non-null for this check to run.
                if (InstanceName.Contains(";") || DatabaseName.Contains(";") || Advanced.FailoverPartner.Contains(";"))
                {
                    return false;
                }

                // Password-based methods need explicit credentials, while Azure Integrated and
                // Windows authentication need default credentials; the first matching rule decides
                // the result.
                if (AuthenticationMethod == SerializableSqlConnectionAuthenticationMethod.SqlPassword && Credentials.UseDefaultCredentials == true)
                {
                    return false;
                }
                else if (AuthenticationMethod == SerializableSqlConnectionAuthenticationMethod.AzureActiveDirectoryPassword && Credentials.UseDefaultCredentials == true)
                {
                    return false;
                }
                else if (AuthenticationMethod == SerializableSqlConnectionAuthenticationMethod.AzureActiveDirectoryIntegrated && Credentials.UseDefaultCredentials == false)
                {
                    return false;
                }
                else if (AuthenticationMethod == SerializableSqlConnectionAuthenticationMethod.WindowsAuthentication && Credentials.UseDefaultCredentials == false)
                {
                    return false;
                }
                else if (Credentials.UseDefaultCredentials == false && string.IsNullOrEmpty(Credentials.Username))
                {
                    return false;
                }

                // All rules passed.
                return true;
            }
        }

        /// <summary>
        /// Returns a string that represents all property values specified for <see cref="SerializableSqlConnectionSettings"/>.
        /// </summary>
        public string ToConnectionString()
        {
            var values = new SerializableStringCollection();
            // Port 1433 is left out of the server value; with InstanceName "db01" and TcpPort 1500
            // this adds "Server = db01,1500". A stored port of 0 reads back as 1433 and is
            // therefore omitted.
            values.Add(Advanced.TcpPort == 1433 ? string.Format("Server = {0}", InstanceName) : string.Format("Server = {0},{1}", InstanceName, Advanced.TcpPort));
            values.Add(string.Format("Database={0}", DatabaseName));

            // SqlPassword adds no keyword here, because its user name and password reach the
            // server through the SqlCredential built in ToSqlConnection.
            if (AuthenticationMethod == SerializableSqlConnectionAuthenticationMethod.AzureActiveDirectoryIntegrated)
            {
                values.Add("Authentication = Active Directory Integrated");
            }
            else if (AuthenticationMethod == SerializableSqlConnectionAuthenticationMethod.AzureActiveDirectoryPassword)
            {
                values.Add("Authentication = Active Directory Password");
            }
            else if (AuthenticationMethod == SerializableSqlConnectionAuthenticationMethod.WindowsAuthentication)
            {
                values.Add("Trusted_Connection = True");
            }

            // Optional settings are added only when they differ from the defaults used in the
            // advanced settings, so with default values only the server, database and
            // authentication parts remain.
            if (Advanced.ConnectionTimeout != 15)
            {
                values.Add(string.Format("Connect Timeout = {0}", Advanced.ConnectionTimeout));
            }

            // Encrypt and TrustServerCertificate are formatted from the enum value, so the enum's
            // member name becomes the connection string value.
            if (Advanced.Encrypt != SerializableSqlConnectionOptionalBooleanValue.Default)
            {
                values.Add(string.Format("Encrypt = {0}", Advanced.Encrypt));
            }

            if (!string.IsNullOrEmpty(Advanced.FailoverPartner))
            {
                values.Add(string.Format("Failover Partner = {0}", Advanced.FailoverPartner));
            }

            // A stored packet size of 0 reads back as 4096, so it is omitted here.
            if (Advanced.PacketSize != 4096)
            {
                values.Add(string.Format("Packet Size = {0}", Advanced.PacketSize));
            }

            if (Advanced.TrustServerCertificate != SerializableSqlConnectionOptionalBooleanValue.Default)
            {
                values.Add(string.Format("TrustServerCertificate = {0}", Advanced.TrustServerCertificate));
            }

            // The "; " separator passed here is the reason names containing semicolons are
            // rejected by IsValid and Validate.
            return values.ToString("; ");
        }

        /// <summary>
        /// Validates property values for <see cref="SerializableSqlConnectionSettings"/>.
        /// </summary>
        public void Validate()
        {
            // Applies the same rules as IsValid, but throws an ArgumentException carrying a
            // resource message for the first rule that fails; the delimiter checks run before the
            // empty-name check.
            if (InstanceName.Contains(";"))
            {
                throw new ArgumentException(Resources.SerializableSqlConnectionSettings.InstanceNameContainsDelimiterException);
            }
            else if (DatabaseName.Contains(";"))
            {
                throw new ArgumentException(Resources.SerializableSqlConnectionSettings.DatabaseNameContainsDelimiterException);
            }
            else if (Advanced.FailoverPartner.Contains(";"))
            {
                throw new ArgumentException(Resources.SerializableSqlConnectionSettings.FailoverPartnerContainsDelimiterException);
            }

            // Each chain stops at its first failing condition, so only one message is reported
            // even when several rules are broken.
            if (string.IsNullOrEmpty(InstanceName))
            {
                throw new ArgumentException(Resources.SerializableSqlConnectionSettings.InstanceNameNotSpecifiedException);
            }
            else if (AuthenticationMethod == SerializableSqlConnectionAuthenticationMethod.SqlPassword && Credentials.UseDefaultCredentials == true)
            {
                throw new ArgumentException(Resources.SerializableSqlConnectionSettings.SqlPasswordUseDefaultCredentialsException);
            }
            else if (AuthenticationMethod == SerializableSqlConnectionAuthenticationMethod.AzureActiveDirectoryPassword && Credentials.UseDefaultCredentials == true)
            {
                throw new ArgumentException(Resources.SerializableSqlConnectionSettings.AzureActiveDirectoryPasswordUseDefaultCredentialsException);
            }
            else if (AuthenticationMethod == SerializableSqlConnectionAuthenticationMethod.AzureActiveDirectoryIntegrated && Credentials.UseDefaultCredentials == false)
            {
                throw new ArgumentException(Resources.SerializableSqlConnectionSettings.AzureActiveDirectoryIntegratedUseCustomCredentialsException);
            }
            else if (AuthenticationMethod == SerializableSqlConnectionAuthenticationMethod.WindowsAuthentication && Credentials.UseDefaultCredentials == false)
            {
                throw new ArgumentException(Resources.SerializableSqlConnectionSettings.WindowsAuthenticationUseCustomCredentialsException);
            }
            else if (Credentials.UseDefaultCredentials == false && string.IsNullOrEmpty(Credentials.Username))
            {
                throw new ArgumentException(Resources.SerializableSqlConnectionSettings.UserNameNotSpecifiedException);
            }
        }

        /// <summary>
        /// Creates and returns a new SqlConnection from the property values for <see cref="SerializableSqlConnectionSettings"/>.
        /// </summary>
        public System.Data.SqlClient.SqlConnection ToSqlConnection()
        {
            // With default credentials no SqlCredential is built, which keeps a credential away
            // from Trusted_Connection and Active Directory Integrated strings, combinations that
            // SqlConnection rejects. Otherwise the stored password is decrypted into the
            // credential.
            var credential = Credentials.UseDefaultCredentials == true
                ? null
                : new System.Data.SqlClient.SqlCredential(Credentials.Username, Credentials.Password.DecryptPasswordSecure());

            // Reading ConnectionString rebuilds it from the current values; this method does not
            // call Validate, so invalid settings reach the SqlConnection constructor unchanged.
            return new System.Data.SqlClient.SqlConnection(ConnectionString, credential);
        }
    }
}
