using System;
using System.ComponentModel;
using System.Xml.Serialization;
using CALSANEX.Support.Resources;
using CALSANEX.Support.Resources.MicrosoftExchange;

namespace CALSANEX.Support
{
    /// <summary>
    /// Represents Microsoft Exchange server connections.
    /// </summary>
    [Serializable]
    [XmlRoot("ServerConnections")]
    [GlobalizedClass("CALSANEX.Support.Resources.MicrosoftExchange.ExchangeServerConnections")]
    public class ExchangeServerConnections : GlobalSerializableBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeServerConnections"/> class.
        /// </summary>
        public ExchangeServerConnections()
        { }

        #endregion

        #region Methods

        /// <summary>
        /// Gets a string representing the object.
        /// </summary>
        /// <remarks>Returns a summary containing the number of server connections.</remarks>
        /// <returns><see cref="String"/> containing the string representation of the object.</returns>
        public override string ToString()
        {
            // Reads Items without a check. Items has a public setter, so it must not have been set
            // to null.
            return string.Format(CALSANEX.Support.Resources.MicrosoftExchange.ExchangeServerConnections.ExchangeServerConnectionsSummary, Items.Count);
        }

        /// <summary>
        /// Gets a serializable string collection.
        /// </summary>
        /// <returns><see cref="SerializableStringCollection"/></returns>
        public SerializableStringCollection ToStringCollection()
        {
            // Get a clone
            var clone = Clone();

            // Sort
            clone.Items.Sort();

            // Sorting the clone leaves this instance's order unchanged. The names come out highest
            // version first, then by name, and duplicate names are kept.
            var values = new SerializableStringCollection();

            foreach (var connection in clone.Items)
            {
                values.Add(connection.Name);
            }

            return values;
        }

        /// <summary>
        /// Creates a clone of any <see cref="ExchangeServerConnections"/> object.
        /// </summary>
        /// <returns><see cref="ExchangeServerConnections"/></returns>
        public ExchangeServerConnections Clone()
        {
            // The sort in ToStringCollection runs on this copy rather than on the caller's
            // collection.
            return ((ExchangeServerConnections)BinarySerializationSupport.Clone(this));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets whether the collection contains a Microsoft Exchange server connection.
        /// </summary>
        /// <value><b>true</b> if the collection contains a connection; otherwise, <b>false</b>.</value>
        [XmlIgnore]
        [Browsable(false)]
        public bool HasItems
        {
            get
            {
                return (Items.Count > 0);
            }
        }

        /// <summary>
        /// Gets or sets the collection of <see cref="ExchangeServerConnection"/> objects.
        /// </summary>
        /// <value><see cref="ExchangeServerConnectionCollection"/></value>
        [XmlElement("ServerConnection")]
        public ExchangeServerConnectionCollection Items
        {
            // XmlElement makes each connection a ServerConnection element directly under the root,
            // with no wrapper element around the list.
            get
            {
                return _Items;
            }
            set
            {
                _Items = value;
            }
        }
        /// <summary>
        /// Non-null default, so HasItems, ToString and ToStringCollection work on a new instance
        /// that has no connections.
        /// </summary>
        private ExchangeServerConnectionCollection _Items = new ExchangeServerConnectionCollection();

        #endregion
    }
}
