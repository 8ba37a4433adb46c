using System;
using System.Xml.Serialization;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>Describes how a shortcut can be transferred to a client machine using drag and drop.</summary>
    [Serializable]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutDragAndDropSettings")]
    public class ShortcutDragAndDropSettings : GlobalSerializableBase
    {
        /// <summary>
        /// Defaults to true, so a new shortcut, or XML that omits the attribute, allows drag and
        /// drop unless it is turned off explicitly.
        /// </summary>
        private bool _EnableToClientMachine = true;

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="ShortcutDragAndDropSettings" /> class.</summary>
        public ShortcutDragAndDropSettings() { }

        #endregion

        #region Methods

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A <see cref="String" /> that represents the current object.</returns>
        public override string ToString()
        {
            // The summary text reflects only the single flag; there is no partial state to report.
            if (EnableToClientMachine == false) return Resources.ShortcutDragAndDropSettings.DisabledSummary;
            return Resources.ShortcutDragAndDropSettings.EnabledSummary;
        }

        /// <summary>Clones the instance.</summary>
        /// <returns>A new instance that is a copy of this instance.</returns>
        public ShortcutDragAndDropSettings Clone()
        {
            // A binary round trip gives a deep copy, so later edits to the clone never reach this
            // instance. Every field must stay serializable or this cast fails at run time.
            return (ShortcutDragAndDropSettings)BinarySerializationSupport.Clone(this);
        }

        #endregion

        #region Shortcut Drag And Drop Settings Properties

        /// <summary>Gets or sets a value indicating if this shortcut can be transferred to a client machine using drag and drop.</summary>
        [XmlAttribute()]
        public bool EnableToClientMachine
        {
            get { return _EnableToClientMachine; }
            set { _EnableToClientMachine = value; }
        }

        #endregion
    }
}
