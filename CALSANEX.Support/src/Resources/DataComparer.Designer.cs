namespace CALSANEX.Support.Resources {
    using System.Diagnostics;
    
    [ global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DataComparer
    {	
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DataComparer()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.DataComparer", typeof(DataComparer).Assembly);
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

        internal static string CollectionIndexNotConfigured {
            get {
                return ResourceManager.GetString("CollectionIndexNotConfigured", resourceCulture);
            }
        }

        internal static string ComparisionStarting {
            get {
                return ResourceManager.GetString("ComparisionStarting", resourceCulture);
            }
        }

        internal static string ComparisonComplete {
            get {
                return ResourceManager.GetString("ComparisonComplete", resourceCulture);
            }
        }

        internal static string DateTimeNotConfigured {
            get {
                return ResourceManager.GetString("DateTimeNotConfigured", resourceCulture);
            }
        }
        
        internal static string DestinationNullException {
            get {
                return ResourceManager.GetString("DestinationNullException", resourceCulture);
            }
        }

        internal static string DuplicateResultGroupDetected {
            get {
                return ResourceManager.GetString("DuplicateResultGroupDetected", resourceCulture);
            }
        }
        
        internal static string ErrorComparingList {
            get {
                return ResourceManager.GetString("ErrorComparingList", resourceCulture);
            }
        }
        
        internal static string ErrorReconstructingList {
            get {
                return ResourceManager.GetString("ErrorReconstructingList", resourceCulture);
            }
        }
        
        internal static string GetDisplayNameObjectNull {
            get {
                return ResourceManager.GetString("GetDisplayNameObjectNull", resourceCulture);
            }
        }
        
        internal static string GetDisplayNamePropertyNotFound {
            get {
                return ResourceManager.GetString("GetDisplayNamePropertyNotFound", resourceCulture);
            }
        }

        internal static string GetPropertyValueException {
            get {
                return ResourceManager.GetString("GetPropertyValueException", resourceCulture);
            }
        }
        
        internal static string ItemAdded {
            get {
                return ResourceManager.GetString("ItemAdded", resourceCulture);
            }
        }
        
        internal static string ItemAddedSummary {
            get {
                return ResourceManager.GetString("ItemAddedSummary", resourceCulture);
            }
        }
        
        internal static string ItemRemoved {
            get {
                return ResourceManager.GetString("ItemRemoved", resourceCulture);
            }
        }
        
        internal static string ItemRemovedSummary {
            get {
                return ResourceManager.GetString("ItemRemovedSummary", resourceCulture);
            }
        }

        internal static string ObjectBypassed {
            get {
                return ResourceManager.GetString("ObjectBypassed", resourceCulture);
            }
        }

        internal static string PathFormat {
            get {
                return ResourceManager.GetString("PathFormat", resourceCulture);
            }
        }
        
        internal static string PropertyBypassed {
            get {
                return ResourceManager.GetString("PropertyBypassed", resourceCulture);
            }
        }
        
        internal static string PropertyNotFound {
            get {
                return ResourceManager.GetString("PropertyNotFound", resourceCulture);
            }
        }
        
        internal static string ReadingObject {
            get {
                return ResourceManager.GetString("ReadingObject", resourceCulture);
            }
        }
        
        internal static string ReadingProperty {
            get {
                return ResourceManager.GetString("ReadingProperty", resourceCulture);
            }
        }
        
        internal static string ReadingPropertyException {
            get {
                return ResourceManager.GetString("ReadingPropertyException", resourceCulture);
            }
        }

        internal static string RecursingPath {
            get {
                return ResourceManager.GetString("RecursingPath", resourceCulture);
            }
        }
        
        internal static string SourceAndDestinationMismatchException {
            get {
                return ResourceManager.GetString("SourceAndDestinationMismatchException", resourceCulture);
            }
        }

        internal static string SourceDestinationSameException {
            get {
                return ResourceManager.GetString("SourceDestinationSameException", resourceCulture);
            }
        }
        
        internal static string SourceNullException {
            get {
                return ResourceManager.GetString("SourceNullException", resourceCulture);
            }
        }

        internal static string UnknownChangeType {
            get {
                return ResourceManager.GetString("UnknownChangeType", resourceCulture);
            }
        }

        internal static string ValueChanged {
            get {
                return ResourceManager.GetString("ValueChanged", resourceCulture);
            }
        }
        
        internal static string ValueChangedSummary {
            get {
                return ResourceManager.GetString("ValueChangedSummary", resourceCulture);
            }
        }
        
        internal static string ValueTypePropertyInvalidType {
            get {
                return ResourceManager.GetString("ValueTypePropertyInvalidType", resourceCulture);
            }
        }
        
        internal static string ValueTypePropertyNotFound {
            get {
                return ResourceManager.GetString("ValueTypePropertyNotFound", resourceCulture);
            }
        }
        
        internal static string ValueTypePropertyNull {
            get {
                return ResourceManager.GetString("ValueTypePropertyNull", resourceCulture);
            }
        }
    }
}
