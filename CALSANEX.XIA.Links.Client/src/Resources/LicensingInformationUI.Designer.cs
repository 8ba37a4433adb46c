namespace CALSANEX.XIA.Links.Client.Resources
{
    /// <summary>     
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class LicensingInformationUI
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        ///   Initializes a new instance of the <see cref="LicensingInformationUI"/> class.
        /// </summary>
        internal LicensingInformationUI()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("CALSANEX.XIA.Links.Client.Resources.LicensingInformationUI", typeof(LicensingInformationUI).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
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

        internal static string AnyMachine
        {
            get
            {
                return ResourceManager.GetString("AnyMachine", resourceCulture);
            }
        }

        internal static string CoverageType
        {
            get
            {
                return ResourceManager.GetString("CoverageType", resourceCulture);
            }
        }

        internal static string CoverageValue
        {
            get
            {
                return ResourceManager.GetString("CoverageValue", resourceCulture);
            }
        }

        internal static string CustomerName
        {
            get
            {
                return ResourceManager.GetString("CustomerName", resourceCulture);
            }
        }

        internal static string ExpiryDate
        {
            get
            {
                return ResourceManager.GetString("ExpiryDate", resourceCulture);
            }
        }

        internal static string LicenseFileFilter
        {
            get
            {
                return ResourceManager.GetString("LicenseFileFilter", resourceCulture);
            }
        }

        internal static string LicenseType
        {
            get
            {
                return ResourceManager.GetString("LicenseType", resourceCulture);
            }
        }

        internal static string LicenseTypeUnknownException
        {
            get
            {
                return ResourceManager.GetString("LicenseTypeUnknownException", resourceCulture);
            }
        }

        internal static string LoadLicensingInformationExceptionTitle
        {
            get
            {
                return ResourceManager.GetString("LoadLicensingInformationExceptionTitle", resourceCulture);
            }
        }

        internal static string NeverExpires
        {
            get
            {
                return ResourceManager.GetString("NeverExpires", resourceCulture);
            }
        }

        internal static string NotConfigured
        {
            get
            {
                return ResourceManager.GetString("NotConfigured", resourceCulture);
            }
        }

        internal static string Notes
        {
            get
            {
                return ResourceManager.GetString("Notes", resourceCulture);
            }
        }

        internal static string SelectLicenseFile
        {
            get
            {
                return ResourceManager.GetString("SelectLicenseFile", resourceCulture);
            }
        }

        internal static string SupportExpiryDate
        {
            get
            {
                return ResourceManager.GetString("SupportExpiryDate", resourceCulture);
            }
        }

        internal static string UploadLicenseExceptionTitle
        {
            get
            {
                return ResourceManager.GetString("UploadLicenseExceptionTitle", resourceCulture);
            }
        }
    }
}
