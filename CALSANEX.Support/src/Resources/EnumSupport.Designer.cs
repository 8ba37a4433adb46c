namespace CALSANEX.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class EnumSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal EnumSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.EnumSupport", typeof(EnumSupport).Assembly);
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
        
        internal static string CanParseException {
            get {
                return ResourceManager.GetString("CanParseException", resourceCulture);
            }
        }
        
        internal static string CanResolveEnumValueException {
            get {
                return ResourceManager.GetString("CanResolveEnumValueException", resourceCulture);
            }
        }
        
        internal static string EnumNotFlagsException {
            get {
                return ResourceManager.GetString("EnumNotFlagsException", resourceCulture);
            }
        }
        
        internal static string EnumTypeMismatch {
            get {
                return ResourceManager.GetString("EnumTypeMismatch", resourceCulture);
            }
        }
        
        internal static string EnumTypeNullException {
            get {
                return ResourceManager.GetString("EnumTypeNullException", resourceCulture);
            }
        }
        
        internal static string FlagNullException {
            get {
                return ResourceManager.GetString("FlagNullException", resourceCulture);
            }
        }
        
        internal static string GetFlagValuesException {
            get {
                return ResourceManager.GetString("GetFlagValuesException", resourceCulture);
            }
        }
        
        internal static string GetResourceManagerException {
            get {
                return ResourceManager.GetString("GetResourceManagerException", resourceCulture);
            }
        }
        
        internal static string GetValuesException {
            get {
                return ResourceManager.GetString("GetValuesException", resourceCulture);
            }
        }
        
        internal static string IsBitPositionSetException {
            get {
                return ResourceManager.GetString("IsBitPositionSetException", resourceCulture);
            }
        }
        
        internal static string IsEqualOrGreaterException {
            get {
                return ResourceManager.GetString("IsEqualOrGreaterException", resourceCulture);
            }
        }
        
        internal static string IsFlagSetException {
            get {
                return ResourceManager.GetString("IsFlagSetException", resourceCulture);
            }
        }
        
        internal static string PositionZeroInvalidException {
            get {
                return ResourceManager.GetString("PositionZeroInvalidException", resourceCulture);
            }
        }
        
        internal static string ResolveEnumValueException {
            get {
                return ResourceManager.GetString("ResolveEnumValueException", resourceCulture);
            }
        }
        
        internal static string ResolveFlagsException {
            get {
                return ResourceManager.GetString("ResolveFlagsException", resourceCulture);
            }
        }
        
        internal static string ResourceManagerNotFoundException {
            get {
                return ResourceManager.GetString("ResourceManagerNotFoundException", resourceCulture);
            }
        }
        
        internal static string TryParseException {
            get {
                return ResourceManager.GetString("TryParseException", resourceCulture);
            }
        }
        
        internal static string TryParseInvalidDefaultValueException {
            get {
                return ResourceManager.GetString("TryParseInvalidDefaultValueException", resourceCulture);
            }
        }
        
        internal static string ValueNullException {
            get {
                return ResourceManager.GetString("ValueNullException", resourceCulture);
            }
        }
    }
}
