using System;
using CALSANEX.XIA.Links.Server.Model.Resources;
using CALSANEX.Support;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Defines the network collection.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("ApplicationNetworks")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Classic.ClassicApplicationNetworks")]
    public class ClassicApplicationNetworks : GlobalSerializableBase
    {
        /// <summary>
        /// When all networks are allowed, the AllowedNetworks list is kept but the summary no
        /// longer counts it.
        /// </summary>
        private bool _AllowAllNetworks;
        /// <summary>
        /// The list starts empty so a configuration without network entries still has a list to
        /// count.
        /// </summary>
        private ClassicApplicationNetworkCollection _AllowedNetworks = new ClassicApplicationNetworkCollection();

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicApplicationNetworks"/> class.
        /// </summary>
        public ClassicApplicationNetworks()
        {
        }

        public override string ToString()
        {
            // The allow-all flag takes priority in the summary over the number of listed networks.
            if (this.AllowAllNetworks)
                return Resources.Classic.ClassicApplicationNetworks.AllowAllNetworksSummary;

            return string.Format(Resources.Classic.ClassicApplicationNetworks.ClassicApplicationNetworksSummary, this.AllowedNetworks.Count);
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public ClassicApplicationNetworks Clone()
        {
            // The clone is a deep copy, so editing the clone's networks leaves the original alone.
            return (ClassicApplicationNetworks)BinarySerializationSupport.Clone(this);
        }

        /// <summary>
        /// Deserializes the specified XML into an instance of <see cref="ClassicApplicationNetworks" />.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        public static new ClassicApplicationNetworks FromXml(string xml)
        {
            return (ClassicApplicationNetworks)XmlSerializationSupport.FromXml(xml, typeof(ClassicApplicationNetworks));
        }

        /// <summary>
        /// Gets or sets a value indicating whether [allow all networks].
        /// </summary>
        /// <value><c>true</c> if [allow all networks]; otherwise, <c>false</c>.</value>
        public bool AllowAllNetworks
        {
            get { return _AllowAllNetworks; }
            set { _AllowAllNetworks = value; }
        }

        /// <summary>
        /// Gets or sets the allowed networks.
        /// </summary>
        /// <value>The allowed networks.</value>
        [System.Xml.Serialization.XmlArrayItem("NetworkAddress")]
        public ClassicApplicationNetworkCollection AllowedNetworks
        {
            get { return _AllowedNetworks; }
            set { _AllowedNetworks = value; }
        }
    }

    /// <summary>
    /// Defines the ApplicationNetwork configuration collection that can be personalized by the user.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("ApplicationNetworks")]
    [Editor(typeof(DynamicCollectionEditor), typeof(UITypeEditor))]
    public class ClassicApplicationNetworkCollection : System.Collections.ObjectModel.Collection<ClassicApplicationNetwork>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicApplicationNetworkCollection"/> class.
        /// </summary>
        public ClassicApplicationNetworkCollection() : base(new System.Collections.Generic.List<ClassicApplicationNetwork>())
        {
        }
    }

    /// <summary>
    /// Defines a network that will be allowed for this application.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("NetworkAddress")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Classic.ClassicApplicationNetworks")]
    public class ClassicApplicationNetwork : GlobalSerializableBase
    {
        private string _Address = string.Empty;
        private string _SubnetMask = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicApplicationNetwork" /> class.
        /// </summary>
        public ClassicApplicationNetwork()
        { }

        /// <summary>
        /// Deserializes the specified XML into an instance of <see cref="ClassicApplicationNetwork" />.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        public static new ClassicApplicationNetwork FromXml(string xml)
        {
            return (ClassicApplicationNetwork)XmlSerializationSupport.FromXml(xml, typeof(ClassicApplicationNetwork));
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return string.Format("{0}/{1}", this.Address, this.SubnetMask);
        }

        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public string SubnetMask
        {
            get { return _SubnetMask; }
            set { _SubnetMask = value; }
        }

    }
}
