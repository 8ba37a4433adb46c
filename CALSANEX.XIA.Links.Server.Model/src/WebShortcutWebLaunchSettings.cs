using System;
using System.Xml.Serialization;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>Holds the web launch settings for a web based link shortcut.</summary>
    [Serializable]
    [XmlRoot("Web")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.WebShortcutWebLaunchSettings")]
    public class WebShortcutWebLaunchSettings : GlobalSerializableBase
    {
        /// <summary>
        /// Starts empty, which WebShortcut rejects until a URL is set.
        /// </summary>
        private string _Url = string.Empty;

        /// <summary>Initializes a new instance of the <see cref="WebShortcutWebLaunchSettings" /> class.</summary>
        public WebShortcutWebLaunchSettings() { }

        /// <summary>Clones the instance.</summary>
        /// <returns>A new instance that is a copy of this instance.</returns>
        public WebShortcutWebLaunchSettings Clone()
        {
            // Deep copy through binary serialization.
            return (WebShortcutWebLaunchSettings)BinarySerializationSupport.Clone(this);
        }

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A <see cref="String" /> that represents the current object.</returns>
        public override string ToString()
        {
            // The URL itself serves as the summary; a null or empty URL shows the not-configured
            // text.
            if (string.IsNullOrEmpty(Url) == false) return Url;
            return Resources.WebShortcutWebLaunchSettings.NotConfigured;            
        }


        #region Shortcut Web Launch Settings Properties

        /// <summary>Gets or sets the URL to open when launching this shortcut.</summary>
        [XmlAttribute()]
        public string Url
        {
            get { return _Url; }
            set { _Url = value; }
        }

        #endregion
    }
}
