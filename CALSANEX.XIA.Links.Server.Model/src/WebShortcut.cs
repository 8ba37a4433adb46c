using System;
using System.Xml.Serialization;
using System.ComponentModel;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>Represents a web-based shortcut (bookmark) that can be installed to individual client machines.</summary>
    [Serializable]
    [XmlRoot("Shortcut")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.WebShortcut")]
    public class WebShortcut : BaseShortcut
    {
        private WebShortcutWebLaunchSettings _Web = new WebShortcutWebLaunchSettings();

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="WebShortcut" /> class.</summary>
        public WebShortcut() { }

        #endregion

        #region Methods

        /// <summary>Creates a new instance of the <see cref="WebShortcut" /> class from the values contained in the passed XML.</summary>
        /// <param name="xml">The XML to deserialize.</param>
        /// <returns>An instance of the <see cref="WebShortcut" /> class.</returns>
        /// <exception cref="ArgumentNullException">Thrown when a <B>null</B> reference is passed in the <i>xml</i> parameter.</exception>
        public static WebShortcut FromXml(string xml)
        {
            // Deserializes with the WebShortcut type, so the XML root must be a Shortcut element
            // shaped like this class.
            return (WebShortcut)XmlSerializationSupport.FromXml(xml, typeof(WebShortcut));
        }


        /// <summary>Clones the instance.</summary>
        /// <returns>A new instance that is a copy of this instance.</returns>
        public WebShortcut Clone()
        {
            return (WebShortcut)BinarySerializationSupport.Clone(this);
        }

        /// <summary>Duplicates the instance with a new identifier.</summary>
        /// <returns>A new instance that is a copy of this instance with a unique identifier.</returns>
        public WebShortcut Duplicate()
        {
            // The copy keeps every setting; only the name and identifier change below.
            WebShortcut shortcut = Clone();
            // The new name wraps the source name in a resource format string, so duplicating twice
            // wraps it twice.
            shortcut.General.DisplayName = string.Format(Resources.WebShortcut.DuplicateDisplayName, General.DisplayName);
            // A new identifier keeps the duplicate from colliding with its source.
            shortcut.Identifier = Guid.NewGuid();
            return shortcut;
        }

        #endregion

        #region Web Shortcut Properties

        /// <summary>Gets a value indicating if this instance is valid.</summary>
        [XmlIgnore()]
        [ReadOnly(true)]
        public override bool IsValid
        {
            get 
            {
                // A null or empty URL fails before parsing.
                if (string.IsNullOrEmpty(Web.Url) == true) return false;
                Uri result;
                // Only absolute URIs are accepted, so a relative address such as "page.htm" is
                // invalid.
                if (Uri.TryCreate(Web.Url, UriKind.Absolute, out result) == false) return false;
                
                // Shortcut-specific checks run first; the shared checks run only if those pass.
                return base.IsValid;
            }
        }

        /// <summary>Validates the properties of the instance, throwing an exception if a validation error is found.</summary>
        public override void Validate()
        {
            // The shared checks run first here, so their exception wins when several rules fail.
            // This order is the reverse of IsValid, but the pass or fail outcome is the same.
            base.Validate();
            if (string.IsNullOrEmpty(Web.Url) == true) throw new ArgumentException(Resources.WebShortcut.UrlNotSpecifiedException);
            Uri result;
            // Uses the same absolute-URI rule as IsValid so the two never disagree.
            if (Uri.TryCreate(Web.Url, UriKind.Absolute, out result) == false) throw new ArgumentException(Resources.WebShortcut.UrlInvalidException);
        }

        /// <summary>Gets or sets the web launch settings for this web shortcut.</summary>
        public WebShortcutWebLaunchSettings Web
        {
            get { return _Web; }
            set { _Web = value; }
        }

        #endregion
    }
}
