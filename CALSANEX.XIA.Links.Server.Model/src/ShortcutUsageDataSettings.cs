using System;
using System.Xml.Serialization;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    ///   Represents the shortcut usage data settings
    /// </summary>
    [Serializable]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutUsageDataSettings")]
    public class ShortcutUsageDataSettings : GlobalSerializableBase
    {
        // Private Fields
        private bool                  _Enabled                    = true;
        private bool                  _IgnoreSameSession          = true;
    

        #region Constructor

        public ShortcutUsageDataSettings(){ }

        #endregion

        #region Public Methods

        /// <summary>
        ///   Creates a clone of the current object
        /// </summary>
        /// <returns>The new clone</returns>
        public ShortcutUsageDataSettings Clone()
        {
            // Deep copy through binary serialization.
            return (ShortcutUsageDataSettings)BinarySerializationSupport.Clone(this);
        }

        #endregion
        #region Public Methods

        public static ShortcutUsageDataSettings FromXml(string xml)
        {
            return (ShortcutUsageDataSettings)(XmlSerializationSupport.FromXml(xml, typeof(ShortcutUsageDataSettings)));
        }

        public override string ToString()
        {
            // Display text reflects only whether usage data is collected.
            return Enabled == false ? Resources.ShortcutUsageDataSettings.DisabledString : Resources.ShortcutUsageDataSettings.EnabledString;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets/sets a value indicating whether shortcut usage data is collected
        /// </summary>
        [XmlAttribute]
        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        /// <summary>
        ///   Gets/sets a value indicating whether multiple shortcut usages from the same user during the same session are ignored
        /// </summary>
        [XmlAttribute]
        public bool IgnoreSameSession
        {
            get { return _IgnoreSameSession; }
            set { _IgnoreSameSession = value; }
        }

        #endregion
    }
}
