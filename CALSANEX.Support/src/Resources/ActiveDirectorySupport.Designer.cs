namespace CALSANEX.Support.Resources {
    using System.Diagnostics;
    
    [ global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ActiveDirectorySupport {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ActiveDirectorySupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.ActiveDirectorySupport", typeof(ActiveDirectorySupport).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ComputerNotDomainMemberException {
            get {
                return ResourceManager.GetString("ComputerNotDomainMemberException", resourceCulture);
            }
        }
        
        internal static string ConvertToCanonicalNameDomainControllerException {
            get {
                return ResourceManager.GetString("ConvertToCanonicalNameDomainControllerException", resourceCulture);
            }
        }
        
        internal static string ConvertToCanonicalNameException {
            get {
                return ResourceManager.GetString("ConvertToCanonicalNameException", resourceCulture);
            }
        }

        internal static string ConvertToDateTimeException {
            get {
                return ResourceManager.GetString("ConvertToDateTimeException", resourceCulture);
            }
        }

        internal static string ConvertToDistinguishedNameDomainControllerException {
            get {
                return ResourceManager.GetString("ConvertToDistinguishedNameDomainControllerException", resourceCulture);
            }
        }

        internal static string ConvertToDistinguishedNameException {
            get {
                return ResourceManager.GetString("ConvertToDistinguishedNameException", resourceCulture);
            }
        }
        
        internal static string ConvertToDomainNetBiosNameDomainControllerException {
            get {
                return ResourceManager.GetString("ConvertToDomainNetBiosNameDomainControllerException", resourceCulture);
            }
        }
        
        internal static string ConvertToDomainNetBiosNameException {
            get {
                return ResourceManager.GetString("ConvertToDomainNetBiosNameException", resourceCulture);
            }
        }

        internal static string ConvertToLongException {
            get {
                return ResourceManager.GetString("ConvertToLongException", resourceCulture);
            }
        }
        
        internal static string ConvertToNetBiosNameDomainControllerException {
            get {
                return ResourceManager.GetString("ConvertToNetBiosNameDomainControllerException", resourceCulture);
            }
        }
        
        internal static string ConvertToNetBiosNameException {
            get {
                return ResourceManager.GetString("ConvertToNetBiosNameException", resourceCulture);
            }
        }

        internal static string DomainNameNotSpecifiedException {
            get {
                return ResourceManager.GetString("DomainNameNotSpecifiedException", resourceCulture);
            }
        }

        internal static string EntryNotSpecifiedException {
            get {
                return ResourceManager.GetString("EntryNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string GetDistinguishedNameException {
            get {
                return ResourceManager.GetString("GetDistinguishedNameException", resourceCulture);
            }
        }
        
        internal static string GetDomainControllerNameException {
            get {
                return ResourceManager.GetString("GetDomainControllerNameException", resourceCulture);
            }
        }
        
        internal static string GetDomainNameException {
            get {
                return ResourceManager.GetString("GetDomainNameException", resourceCulture);
            }
        }

        internal static string GetObjectExistsDomainControllerException {
            get {
                return ResourceManager.GetString("GetObjectExistsDomainControllerException", resourceCulture);
            }
        }
        
        internal static string GetObjectExistsException {
            get {
                return ResourceManager.GetString("GetObjectExistsException", resourceCulture);
            }
        }

        internal static string GetObjectSchemaClassName {
            get {
                return ResourceManager.GetString("GetObjectSchemaClassName", resourceCulture);
            }
        }
        
        internal static string GetObjectSchemaClassNameDomainControllerException {
            get {
                return ResourceManager.GetString("GetObjectSchemaClassNameDomainControllerException", resourceCulture);
            }
        }
        
        internal static string GetParentDomainDnsDomainControllerException {
            get {
                return ResourceManager.GetString("GetParentDomainDnsDomainControllerException", resourceCulture);
            }
        }
        
        internal static string GetParentDomainDnsException {
            get {
                return ResourceManager.GetString("GetParentDomainDnsException", resourceCulture);
            }
        }
        
        internal static string GetParentDomainEntryException {
            get {
                return ResourceManager.GetString("GetParentDomainEntryException", resourceCulture);
            }
        }
        
        internal static string GetUpnSuffixesDefaultException {
            get {
                return ResourceManager.GetString("GetUpnSuffixesDefaultException", resourceCulture);
            }
        }
        
        internal static string GetUpnSuffixesException {
            get {
                return ResourceManager.GetString("GetUpnSuffixesException", resourceCulture);
            }
        }
        
        internal static string NotSpecified {
            get {
                return ResourceManager.GetString("NotSpecified", resourceCulture);
            }
        }
        
        internal static string PathNotSpecifiedException {
            get {
                return ResourceManager.GetString("PathNotSpecifiedException", resourceCulture);
            }
        }
    }
}
