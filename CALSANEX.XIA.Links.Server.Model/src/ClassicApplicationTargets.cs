using System;
using CALSANEX.XIA.Links.Server.Model.Resources;
using CALSANEX.Support;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Defines the target collection.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("ApplicationTargets")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Classic.ClassicApplicationTargets")]
    public class ClassicApplicationTargets : GlobalSerializableBase
    {
        /// <summary>
        /// The target list starts empty so an application with no targets in the XML still has a
        /// list to count.
        /// </summary>
        private ClassicApplicationTargetCollection _Items = new ClassicApplicationTargetCollection();

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicApplicationTargets"/> class.
        /// </summary>
        public ClassicApplicationTargets()
        {
        }

        public override string ToString()
        {
            // The summary is built from the item count, so it fails if Items has been set to null.
            return string.Format(Resources.Classic.ClassicApplicationTargets.ClassicApplicationTargetsSummary, this.Items.Count);
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public ClassicApplicationTargets Clone()
        {
            // The clone is a deep copy through binary serialization, so the clone and the original
            // share no targets.
            return (ClassicApplicationTargets)BinarySerializationSupport.Clone(this);
        }

        /// <summary>
        /// Deserializes the specified XML into an instance of <see cref="ClassicApplicationTargets" />.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        public static new ClassicApplicationTargets FromXml(string xml)
        {
            return (ClassicApplicationTargets)XmlSerializationSupport.FromXml(xml, typeof(ClassicApplicationTargets));
        }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>The items.</value>
        [System.Xml.Serialization.XmlElement("ApplicationTarget")]
        public ClassicApplicationTargetCollection Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
    }

    /// <summary>
    /// Defines the ApplicationTarget configuration collection that can be personalized by the user.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("ApplicationTargets")]
    [Editor(typeof(DynamicCollectionEditor), typeof(UITypeEditor))]
    public class ClassicApplicationTargetCollection : System.Collections.ObjectModel.Collection<ClassicApplicationTarget>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicApplicationTargetCollection"/> class.
        /// </summary>
        public ClassicApplicationTargetCollection() : base(new System.Collections.Generic.List<ClassicApplicationTarget>())
        {
        }
    }

    /// <summary>
    /// Defines a target that the Application is associated with.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("ApplicationTarget")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Classic.ClassicApplicationTargets")]
    public class ClassicApplicationTarget : GlobalSerializableBase
    {
        /// <summary>
        /// With no value set, the target type and action are their enums' default members.
        /// </summary>
        private ClassicApplicationTargetType _ApplicationTargetType;
        private ClassicApplicationTargetAction _Action;
        private string _Path = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicApplicationTarget" /> class.
        /// </summary>
        public ClassicApplicationTarget()
        { }

        /// <summary>
        /// Deserializes the specified XML into an instance of <see cref="ClassicApplicationTarget" />.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        public static new ClassicApplicationTarget FromXml(string xml)
        {
            return (ClassicApplicationTarget)XmlSerializationSupport.FromXml(xml, typeof(ClassicApplicationTarget));
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The path is the text shown in lists and editors, so an empty path shows as a blank
            // entry.
            return this.Path;
        }

        /// <summary>
        /// Gets or sets the path.
        /// </summary>
        /// <value>The path.</value>
        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }

        /// <summary>
        /// Gets or sets the type of the application target.
        /// </summary>
        /// <value>The type of the application target.</value>
        public ClassicApplicationTargetType ApplicationTargetType
        {
            get { return _ApplicationTargetType; }
            set { _ApplicationTargetType = value; }
        }

        /// <summary>
        /// Gets or sets the action.
        /// </summary>
        /// <value>The action.</value>
        public ClassicApplicationTargetAction Action
        {
            get { return _Action; }
            set { _Action = value; }
        }

    }
}
