namespace CALSANEX.Support.Resources {
    using System.Diagnostics;
    
    [ global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ActiveDirectorySecuritySupport {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ActiveDirectorySecuritySupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.ActiveDirectorySecuritySupport", typeof(ActiveDirectorySecuritySupport).Assembly);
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
        
        internal static string DirectoryEntryNotUserException {
            get {
                return ResourceManager.GetString("DirectoryEntryNotUserException", resourceCulture);
            }
        }
        
        internal static string DisableAccidentalDeletionProtectionCustomAceException {
            get {
                return ResourceManager.GetString("DisableAccidentalDeletionProtectionCustomAceException", resourceCulture);
            }
        }
        
        internal static string DisableAccidentalDeletionProtectionException {
            get {
                return ResourceManager.GetString("DisableAccidentalDeletionProtectionException", resourceCulture);
            }
        }

        internal static string EnableAccidentalDeletionProtectionException {
            get {
                return ResourceManager.GetString("EnableAccidentalDeletionProtectionException", resourceCulture);
            }
        }
        
        internal static string EntryNotSpecifiedException {
            get {
                return ResourceManager.GetString("EntryNotSpecifiedException", resourceCulture);
            }
        }

        internal static string GetEntrySecurityIdentifierException {
            get {
                return ResourceManager.GetString("GetEntrySecurityIdentifierException", resourceCulture);
            }
        }

        internal static string GetEntrySecurityIdentifierSddlException {
            get {
                return ResourceManager.GetString("GetEntrySecurityIdentifierSddlException", resourceCulture);
            }
        }
        
        internal static string GetIsProtectedFromAccidentalDeletionException {
            get {
                return ResourceManager.GetString("GetIsProtectedFromAccidentalDeletionException", resourceCulture);
            }
        }

        internal static string GetMachineSecurityIdentifierSddlException {
            get {
                return ResourceManager.GetString("GetMachineSecurityIdentifierSddlException", resourceCulture);
            }
        }
        
        internal static string GetPrimaryGroupSecurityIdentifierException {
            get {
                return ResourceManager.GetString("GetPrimaryGroupSecurityIdentifierException", resourceCulture);
            }
        }
        
        internal static string NotSpecified {
            get {
                return ResourceManager.GetString("NotSpecified", resourceCulture);
            }
        }
        
        internal static string SamUserAccountNameInvalidCharactersException {
            get {
                return ResourceManager.GetString("SamUserAccountNameInvalidCharactersException", resourceCulture);
            }
        }
        
        internal static string SamUserAccountNameInvalidPeriodException {
            get {
                return ResourceManager.GetString("SamUserAccountNameInvalidPeriodException", resourceCulture);
            }
        }

        internal static string SamUserAccountNameLengthExceededException {
            get {
                return ResourceManager.GetString("SamUserAccountNameLengthExceededException", resourceCulture);
            }
        }
        
        internal static string SamUserAccountNameNotSpecifiedException {
            get {
                return ResourceManager.GetString("SamUserAccountNameNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string ValidateSamUserAccountNameException {
            get {
                return ResourceManager.GetString("ValidateSamUserAccountNameException", resourceCulture);
            }
        }
    }
}
