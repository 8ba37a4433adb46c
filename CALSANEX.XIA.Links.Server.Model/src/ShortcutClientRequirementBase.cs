using System;
using System.ComponentModel;
using System.Xml.Serialization;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>Represents a generic client requirement for a shortcut (extended by other classes).</summary>
    [Serializable]
    [XmlInclude(typeof(ShortcutClientFileRequirement))]
    [XmlInclude(typeof(ShortcutClientRegistryRequirement))]
    [XmlRoot("ClientRequirement")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutClientRequirements")]
    public abstract class ShortcutClientRequirementBase : GlobalSerializableBase, IComparable<ShortcutClientRequirementBase>
    {
        /// <summary>
        /// Each requirement owns its general settings, including the display name used for sorting
        /// and validation.
        /// </summary>
        private ShortcutClientRequirementGeneralSettings _General = new ShortcutClientRequirementGeneralSettings();
        /// <summary>
        /// An empty identifier stands for unset and is replaced on first read.
        /// </summary>
        private Guid _Identifier = Guid.Empty;

        /// <summary>Initializes a new instance of the <see cref="ShortcutClientRequirementBase" /> class.</summary>
        public ShortcutClientRequirementBase() { }

        #region Methods

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A <see cref="String" /> that represents the current object.</returns>
        public override string ToString()
        {
            // A missing display name shows the not-configured text instead of an empty label with
            // the type.
            if (string.IsNullOrEmpty(General.DisplayName) == true) return Resources.Shortcuts.NotConfigured;
            // Example: a name "Office" with type text "File" gives "Office [File]".
            return General.DisplayName + " [" + RequirementTypeDisplayName + "]";
        }

        #endregion

        #region Shortcut Client Requirement Properties

        /// <summary>Gets or sets the general settings of this client requirement.</summary>
        public ShortcutClientRequirementGeneralSettings General
        {
            get { return _General; }
            set { _General = value; }
        }

        /// <summary>Gets or sets the client requirement identifier (a new identifier is generated if none is set).</summary>
        [XmlAttribute()]
        public Guid Identifier
        {
            // Reading the identifier assigns a new one if it is empty, so even a read changes an
            // unset instance, and each instance gets a different value until one is set.
            get { if (_Identifier == Guid.Empty) _Identifier = Guid.NewGuid(); return _Identifier; }
            set { _Identifier = value; }
        }

        /// <summary>Gets a value indicating if this instance is valid.</summary>
        [XmlIgnore()]
        [ReadOnly(true)]
        public virtual bool IsValid
        {
            get 
            {
                // The only shared rule is a non-empty display name; derived classes add their own.
                if (string.IsNullOrEmpty(General.DisplayName) == true) return false;
                return true;
            }
        }

        /// <summary>Validates the properties of the instance, throwing an exception if a validation error is found.</summary>
        public virtual void Validate()
        {
            // Throws under the same condition IsValid rejects.
            if (string.IsNullOrEmpty(General.DisplayName) == true) throw new ArgumentException(Resources.ShortcutClientRequirements.DisplayNameNotSpecifiedException);           
        }

        /// <summary>Gets a description of the type of requirement this class manages.</summary>
        [XmlAttribute()]
        [ReadOnly(true)]
        public string RequirementTypeDisplayName
        {
            // The text comes from the class's resources under the key "TypeDisplayName", so it
            // follows the actual derived type.
            get { return ResolveString("TypeDisplayName"); }
            // The empty setter only lets XmlSerializer write this as an attribute; incoming values
            // are ignored.
            set { }
        }

        #endregion

        #region IComparable<ShortcutClientRequirementBase> Members

        /// <summary>Compares the current object with another object of the same type and returns an integer that indicates whether the current object precedes, follows, or occurs in the same position in the sort order as the other object.</summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>A 32-bit signed integer that indicates the relative order of the comparing objects. The return value has these meanings: Value Meaning Less than zero This object precedes the other parameter in the sort order. Zero This current instance occurs in the same position in the sort order as the other parameter. Greater than zero This current instance follows the other parameter in the sort order.</returns>
        public int CompareTo(ShortcutClientRequirementBase other)
        {
            // Orders by display name, ignoring case. A null other throws, and null names sort
            // before non-null ones.
            return string.Compare(this.General.DisplayName, other.General.DisplayName, true);
        }

        #endregion
    }
}
