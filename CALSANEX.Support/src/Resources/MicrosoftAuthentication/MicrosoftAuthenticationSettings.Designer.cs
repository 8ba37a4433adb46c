namespace CALSANEX.Support.Resources.MicrosoftAuthentication
{
    using System;
    using System.Reflection;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class MicrosoftAuthenticationSettings
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MicrosoftAuthenticationSettings()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.MicrosoftAuthentication.MicrosoftAuthenticationSettings", typeof(MicrosoftAuthenticationSettings).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ApplicationIdentifier
        {
            get
            {
                return ResourceManager.GetString("ApplicationIdentifier", resourceCulture);
            }
        }

        internal static string ApplicationIdentifierDescription
        {
            get
            {
                return ResourceManager.GetString("ApplicationIdentifierDescription", resourceCulture);
            }
        }

        internal static string ApplicationIdentifierNotSpecifiedException
        {
            get
            {
                return ResourceManager.GetString("ApplicationIdentifierNotSpecifiedException", resourceCulture);
            }
        }

        internal static string AuthenticationType
        {
            get
            {
                return ResourceManager.GetString("AuthenticationType", resourceCulture);
            }
        }

        internal static string AuthenticationTypeDescription
        {
            get
            {
                return ResourceManager.GetString("AuthenticationTypeDescription", resourceCulture);
            }
        }

        internal static string CertificateThumbprint
        {
            get
            {
                return ResourceManager.GetString("CertificateThumbprint", resourceCulture);
            }
        }

        internal static string CertificateThumbprintDescription
        {
            get
            {
                return ResourceManager.GetString("CertificateThumbprintDescription", resourceCulture);
            }
        }

        internal static string CertificateThumbprintNotSpecifiedException
        {
            get
            {
                return ResourceManager.GetString("CertificateThumbprintNotSpecifiedException", resourceCulture);
            }
        }

        internal static string ClientSecret
        {
            get
            {
                return ResourceManager.GetString("ClientSecret", resourceCulture);
            }
        }

        internal static string ClientSecretDescription
        {
            get
            {
                return ResourceManager.GetString("ClientSecretDescription", resourceCulture);
            }
        }

        internal static string ClientSecretNotSpecifiedException
        {
            get
            {
                return ResourceManager.GetString("ClientSecretNotSpecifiedException", resourceCulture);
            }
        }

        internal static string Credentials
        {
            get
            {
                return ResourceManager.GetString("Credentials", resourceCulture);
            }
        }

        internal static string CredentialsDescription
        {
            get
            {
                return ResourceManager.GetString("CredentialsDescription", resourceCulture);
            }
        }

        internal static string CredentialsNotSpecifiedException
        {
            get
            {
                return ResourceManager.GetString("CredentialsNotSpecifiedException", resourceCulture);
            }
        }

        internal static string Environment
        {
            get
            {
                return ResourceManager.GetString("Environment", resourceCulture);
            }
        }

        internal static string EnvironmentDescription
        {
            get
            {
                return ResourceManager.GetString("EnvironmentDescription", resourceCulture);
            }
        }

        internal static string PasswordNotSpecifiedException
        {
            get
            {
                return ResourceManager.GetString("PasswordNotSpecifiedException", resourceCulture);
            }
        }

        internal static string TenantIdentifier
        {
            get
            {
                return ResourceManager.GetString("TenantIdentifier", resourceCulture);
            }
        }

        internal static string TenantIdentifierDescription
        {
            get
            {
                return ResourceManager.GetString("TenantIdentifierDescription", resourceCulture);
            }
        }

        internal static string TenantIdentifierNotSpecifiedException
        {
            get
            {
                return ResourceManager.GetString("TenantIdentifierNotSpecifiedException", resourceCulture);
            }
        }

        internal static string UsernameNotSpecifiedException
        {
            get
            {
                return ResourceManager.GetString("UsernameNotSpecifiedException", resourceCulture);
            }
        }
    }
}
