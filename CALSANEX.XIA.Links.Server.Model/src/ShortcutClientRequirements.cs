using System;
using System.ComponentModel;
using System.Xml.Serialization;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>Describes the client requirements for a given shortcut.</summary>
    [Serializable]
    [XmlRoot("ClientRequirements")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutClientRequirements")]
    public class ShortcutClientRequirements : GlobalSerializableBase
    {
        /// <summary>
        /// The architecture takes its enum's zero value unless set.
        /// </summary>
        private ClientOperatingSystemArchitecture _OperatingSystemArchitecture;
        /// <summary>
        /// Starts empty; an empty collection is valid and passes validation.
        /// </summary>
        private ShortcutClientRequirementCollection _Items = new ShortcutClientRequirementCollection();

        /// <summary>Initializes a new instance of the <see cref="ShortcutClientRequirements" /> class.</summary>
        public ShortcutClientRequirements() { }

        #region Methods

        /// <summary>Creates a new instance of the <see cref="ShortcutClientRequirements" /> class from the values contained in the passed XML.</summary>
        /// <param name="xml">The XML to deserialize.</param>
        /// <returns>An instance of the <see cref="ShortcutClientRequirements" /> class.</returns>
        /// <exception cref="ArgumentNullException">Thrown when a <B>null</B> reference is passed in the <i>xml</i> parameter.</exception>
        public static ShortcutClientRequirements FromXml(string xml)
        {
            // The XML root must be ClientRequirements, with each item written as a
            // ClientRequirement element.
            return (ShortcutClientRequirements)XmlSerializationSupport.FromXml(xml, typeof(ShortcutClientRequirements));
        }

        /// <summary>Clones the instance.</summary>
        /// <returns>A new instance that is a copy of this instance.</returns>
        public ShortcutClientRequirements Clone()
        {
            return (ShortcutClientRequirements)BinarySerializationSupport.Clone(this);
        }

        #endregion


        #region Shortcut Client Requirements Properties

        /// <summary>Gets the collection of shortcut client requirements.</summary>
        [XmlElement("ClientRequirement")]
        public ShortcutClientRequirementCollection Items
        {
            // XmlElement flattens items directly under the root, with no wrapper element.
            get { return _Items; }
            set { _Items = value; }
        }

        /// <summary>Gets a value indicating if this instance is valid.</summary>
        [XmlIgnore]
        [ReadOnly(true)]
        public bool IsValid
        {
            get
            {
                // The first invalid requirement ends the check; an empty list is valid.
                foreach (ShortcutClientRequirementBase requirement in Items)
                {
                    if (requirement.IsValid == false) return false;
                }

                return true;
            }
        }

        /// <summary>Gets or sets the platform requirement of the operating system.</summary>
        [XmlAttribute]
        public ClientOperatingSystemArchitecture OperatingSystemArchitecture
        {
            get { return _OperatingSystemArchitecture; }
            set { _OperatingSystemArchitecture = value; }
        }

        /// <summary>Validates the properties of the instance, throwing an exception if a validation error is found.</summary>
        public void Validate()
        {
            // Stops at the first failing requirement, so only one error is reported per call.
            foreach (ShortcutClientRequirementBase requirement in Items)
            {
                try
                {
                    requirement.Validate();
                }
                catch (Exception ex)
                {
                    // Rewraps any failure with the requirement's name and identifier. The original
                    // exception is not passed on as the inner exception, so its type and stack
                    // trace are lost.
                    throw new ArgumentException(string.Format(Resources.ShortcutClientRequirements.RequirementValidationException, requirement.General.DisplayName, requirement.Identifier, ex.Message));
                }
            }
        }

        #endregion
    }
}
