/*
 * Holds one setting: the largest number of threads the client's shortcut processor may use. It
 * defaults to 20 and is read back clamped into the range 1 to 50.
 */
using CALSANEX.Support;
using System;
using System.Xml.Serialization;
#pragma warning disable 1591


namespace CALSANEX.XIA.Links.Server.Model
{
    [Serializable()]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientShortcutProcessorSettings")]
    public class ClientShortcutProcessorSettings : GlobalSerializableBase
    {
        #region Private members

        // Shortcut processor settings
        private int _MaximumThreads = 20;

        #endregion

        #region Construction and destruction

        public ClientShortcutProcessorSettings() : base()
        {
        }

        // Creates a clone of this instance
        public ClientShortcutProcessorSettings Clone()
        {
            return (ClientShortcutProcessorSettings)BinarySerializationSupport.Clone(this);
        }

        #endregion

        #region Properties

        // Gets or sets the maximum number of threads
        [XmlAttribute()]
        public int MaximumThreads
        {
            // Each read clamps the value and stores the result. After setting 0 the getter returns
            // 1, and after setting 75 it returns 50; either read replaces the stored value.
            get
            {
                // Ensure the maximum number of threads is in range
                if (_MaximumThreads < 1)
                {
                    _MaximumThreads = 1;
                }
                if (_MaximumThreads > 50)
                {
                    _MaximumThreads = 50;
                }

                return _MaximumThreads;
            }
            set
            {
                // Values are stored unchecked here; only the getter enforces the range, so
                // serialized output read through it stays within 1 to 50.
                _MaximumThreads = value;
            }
        }

        #endregion
    }
}

#pragma warning restore 1591
