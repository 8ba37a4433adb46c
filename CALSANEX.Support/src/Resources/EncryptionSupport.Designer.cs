namespace CALSANEX.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class EncryptionSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal EncryptionSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.EncryptionSupport", typeof(EncryptionSupport).Assembly);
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
        
        internal static string ClearKeys {
            get {
                return ResourceManager.GetString("ClearKeys", resourceCulture);
            }
        }
        
        internal static string DecryptSymmetricException {
            get {
                return ResourceManager.GetString("DecryptSymmetricException", resourceCulture);
            }
        }
        
        internal static string DeletePrivateKey {
            get {
                return ResourceManager.GetString("DeletePrivateKey", resourceCulture);
            }
        }
        
        internal static string DeletePublicKey {
            get {
                return ResourceManager.GetString("DeletePublicKey", resourceCulture);
            }
        }
        
        internal static string EncryptSymmetricException {
            get {
                return ResourceManager.GetString("EncryptSymmetricException", resourceCulture);
            }
        }
        
        internal static string EncryptionDirectoryNotConfigured {
            get {
                return ResourceManager.GetString("EncryptionDirectoryNotConfigured", resourceCulture);
            }
        }
        
        internal static string EncryptionKeysExist {
            get {
                return ResourceManager.GetString("EncryptionKeysExist", resourceCulture);
            }
        }
        
        internal static string ErrorDecryptingString {
            get {
                return ResourceManager.GetString("ErrorDecryptingString", resourceCulture);
            }
        }
        
        internal static string ErrorDeletingKeys {
            get {
                return ResourceManager.GetString("ErrorDeletingKeys", resourceCulture);
            }
        }
        
        internal static string ErrorEncryptingString {
            get {
                return ResourceManager.GetString("ErrorEncryptingString", resourceCulture);
            }
        }
        
        internal static string ErrorGeneratingKeys {
            get {
                return ResourceManager.GetString("ErrorGeneratingKeys", resourceCulture);
            }
        }
        
        internal static string ErrorLoadingPrivateKey {
            get {
                return ResourceManager.GetString("ErrorLoadingPrivateKey", resourceCulture);
            }
        }
        
        internal static string ErrorLoadingPublicKey {
            get {
                return ResourceManager.GetString("ErrorLoadingPublicKey", resourceCulture);
            }
        }
        
        internal static string GenerateEncryptionKeys {
            get {
                return ResourceManager.GetString("GenerateEncryptionKeys", resourceCulture);
            }
        }
        
        internal static string GeneratingPrivateKey {
            get {
                return ResourceManager.GetString("GeneratingPrivateKey", resourceCulture);
            }
        }
        
        internal static string GeneratingPublicKey {
            get {
                return ResourceManager.GetString("GeneratingPublicKey", resourceCulture);
            }
        }
        
        internal static string InitializationVectorNotSpecifiedException {
            get {
                return ResourceManager.GetString("InitializationVectorNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string KeyNotSpecifiedException {
            get {
                return ResourceManager.GetString("KeyNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string LoadingPrivateKey {
            get {
                return ResourceManager.GetString("LoadingPrivateKey", resourceCulture);
            }
        }
        
        internal static string LoadingPublicKey {
            get {
                return ResourceManager.GetString("LoadingPublicKey", resourceCulture);
            }
        }
    }
}
