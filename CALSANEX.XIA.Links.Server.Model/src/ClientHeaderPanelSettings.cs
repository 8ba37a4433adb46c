/*
 * Describes the client's header panel: whether it is shown, its height, its background and text
 * colours, and its left and right label texts. The label defaults come from the class's resources.
 * Reads of Height are clamped into the range 20 to 200. ToString gives a Visible or Hidden
 * resource string for display.
 */
using CALSANEX.Support;
using System;
using System.Drawing;
using System.Xml.Serialization;
#pragma warning disable 1591


namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Marked Serializable so instances can take part in .NET runtime serialization, which Clone
    /// uses through BinarySerializationSupport.
    /// </summary>
    [Serializable()]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientHeaderPanelSettings")]
    public class ClientHeaderPanelSettings : GlobalSerializableBase
    {
        #region Private members

        // Header panel settings
        private bool _ShowHeaderPanel = false;
        /// <summary>
        /// _Height has no initializer, so it starts at 0. The Height getter turns that into 20 on
        /// the first read.
        /// </summary>
        private int _Height;
        /// <summary>
        /// The three-argument FromArgb overload gives an opaque colour with red 43, green 87 and
        /// blue 154.
        /// </summary>
        private SerializableColor _BackgroundColor = new SerializableColor(Color.FromArgb(43, 87, 154));
        private string _LeftLabelText = Resources.ClientHeaderPanelSettings.DefaultLeftLabelText;
        private string _RightLabelText = Resources.ClientHeaderPanelSettings.DefaultRightLabelText;
        private SerializableColor _TextColor = new SerializableColor(Color.White);

        #endregion

        #region Construction and destruction

        public ClientHeaderPanelSettings() : base()
        {
        }

        // Creates a clone of this instance
        public ClientHeaderPanelSettings Clone()
        {
            return (ClientHeaderPanelSettings)BinarySerializationSupport.Clone(this);
        }

        // Gets the human readable version of the header panel settings
        public override string ToString()
        {
            // Only ShowHeaderPanel decides the text; the height, colours and labels don't affect
            // it.
            if (ShowHeaderPanel == false)
                return Resources.ClientHeaderPanelSettings.Hidden;

            return Resources.ClientHeaderPanelSettings.Visible;
        }

        #endregion

        #region Properties

        // Gets or sets whether the header panel is shown
        [XmlAttribute()]
        public bool ShowHeaderPanel
        {
            get
            {
                return _ShowHeaderPanel;
            }
            set
            {
                _ShowHeaderPanel = value;
            }
        }

        // Gets or sets the background color
        [XmlElement()]
        public SerializableColor BackgroundColor
        {
            // The colours use XmlElement because XmlSerializer only allows simple types as
            // attributes, so SerializableColor is written as a child element.
            get
            {
                return _BackgroundColor;
            }
            set
            {
                _BackgroundColor = value;
            }
        }

        // Gets or sets the left label text
        [XmlAttribute()]
        public string LeftLabelText
        {
            get
            {
                return _LeftLabelText;
            }
            set
            {
                _LeftLabelText = value;
            }
        }

        // Gets or sets the height of the header panel
        [XmlAttribute()]
        public int Height
        {
            get
            {
                // Each read clamps the value and writes it back into the field, so calling the
                // getter changes stored state. For example, setting 500 makes the next read return
                // 200 and leaves 200 stored; setting 5 gives 20.
                if (_Height < 20)
                {
                    _Height = 20;
                }

                if (_Height > 200)
                {
                    _Height = 200;
                }

                return _Height;
            }
            set
            {
                // The setter stores any int unchecked, and the range is enforced only on read.
                // Because XmlSerializer reads through the getter, serialized output carries a
                // value within 20 to 200.
                _Height = value;
            }
        }

        // Gets or sets the right label text
        [XmlAttribute()]
        public string RightLabelText
        {
            get
            {
                return _RightLabelText;
            }
            set
            {
                _RightLabelText = value;
            }
        }

        // Gets or sets the text color
        [XmlElement()]
        public SerializableColor TextColor
        {
            get
            {
                return _TextColor;
            }
            set
            {
                _TextColor = value;
            }
        }

        #endregion
    }
}

#pragma warning restore 1591
