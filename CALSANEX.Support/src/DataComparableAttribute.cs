using System;

namespace CALSANEX.Support
{
    /// <summary>
    /// Specifies the custom data type used to display as HTML
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class DataComparableAttribute : Attribute
    {
        /// <summary>
        /// Text settings start as empty strings rather than null, and the flags and ValueType start
        /// at their defaults.
        /// </summary>
        private string _CollectionIndex = string.Empty;
        private string _CollectionDisplayField = string.Empty;
        /// <summary>
        /// Holds the expected data type; it applies unless ValueTypePropertyName points at another
        /// property that supplies the type at run time.
        /// </summary>
        private DataComparableValueType _ValueType;
        private bool _IsHtml;
        private bool _IsSectionHeader;
        private bool _CompareAsString;
        /// <summary>
        /// Names a sibling property whose value supplies the data type, for properties declared as
        /// Object.
        /// </summary>
        private string _ValueTypePropertyName = string.Empty;

        /// <summary>
        /// Gets or sets the collection name index from which to retrieve values for comparison if the property on which this attribute is placed is an <see cref="Object"/> type
        /// </summary>
        public string CollectionIndex 
        {
            get 
            {
                return this._CollectionIndex; 
            }
            set 
            {
                this._CollectionIndex = value; 
            }
        }

        /// <summary>
        /// Gets or sets the collection display field name from which to retrieve values for comparison if the property on which this attribute is placed is an <see cref="Object"/> type
        /// </summary>
        public string CollectionDisplayField 
        {
            get 
            {
                return this._CollectionDisplayField; 
            }
            set 
            {
                this._CollectionDisplayField = value; 
            }
        }

        /// <summary>
        /// Gets or sets the name of the property name that contains the type of data for this property (so that this property can be compared dynamically 
        /// because of an Object Type)
        /// </summary>
        public string ValueTypePropertyName
        {
            get 
            {
                return this._ValueTypePropertyName; 
            }
            set 
            {
                this._ValueTypePropertyName = value; 
            }
        }
        
        /// <summary>
        /// Gets or sets the type of data this property is expected to contain
        /// </summary>
        public DataComparableValueType ValueType 
        {
            get 
            {
                return this._ValueType; 
            }
            set 
            { 
                this._ValueType = value; 
            }
        }

        /// <summary>
        /// Gets or sets whether the value of the property with this attribute contains HTML text
        /// </summary>
        public bool IsHtml 
        {
            get 
            {
                return this._IsHtml;
            }
            set 
            {
                this._IsHtml = value; 
            }
        }

        /// <summary>
        /// Gets or sets whether the value of the property with this attribute is a section header text
        /// </summary>
        public bool IsSectionHeader 
        {
            get 
            {
                return this._IsSectionHeader;
            }
            set 
            {
                this._IsSectionHeader = value; 
            }
        }

        /// <summary>
        /// Gets or sets whether the value of the property with this attribute is a string that can contains non numeric values
        /// </summary>
        public bool CompareAsString 
        {
            get 
            {
                return this._CompareAsString;
            }
            set 
            {
                this._CompareAsString = value; 
            }
        }
    }
}
