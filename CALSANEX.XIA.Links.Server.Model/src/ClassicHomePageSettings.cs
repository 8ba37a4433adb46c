using System;
using CALSANEX.XIA.Links.Server.Model.Resources;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Defines the settings needed to configure the Style Client home page.
    /// </summary>
    [Serializable]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Classic.ClassicHomePageSettings")]
    public class ClassicHomePageSettings : GlobalSerializableBase
    {
        /// <summary>
        /// Text settings start empty rather than null.
        /// </summary>
        private string _WelcomeTitle = string.Empty;
        private string _WelcomeNotes = string.Empty;
        /// <summary>
        /// The all-applications section, help and expanded sections are on by default; showing
        /// missing applications is off.
        /// </summary>
        private bool _ShowAllApplicationsSection = true;
        private bool _ShowHelp = true;
        private string _TitleBarText = string.Empty;
        /// <summary>
        /// The default section ID starts at zero when not set.
        /// </summary>
        private int _DefaultSectionID;
        private bool _AllowViewMissingApplications;
        /// <summary>
        /// Splitter width, width and height start at zero when not set.
        /// </summary>
        private int _SplitterWidth;
        private int _Width;
        private int _Height;
        private bool _ExpandAllSections = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicHomePageSettings"/> class.
        /// </summary>
        public ClassicHomePageSettings()
        {
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public ClassicHomePageSettings Clone()
        {
            // The clone is a deep copy through binary serialization.
            return (ClassicHomePageSettings)BinarySerializationSupport.Clone(this);
        }

        /// <summary>
        /// Deserializes the specified XML into an instance of <see cref="ClassicHomePageSettings" />.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        public static new ClassicHomePageSettings FromXml(string xml)
        {
            // The result is cast to this type, so XML that deserializes to another type fails at
            // the cast.
            return (ClassicHomePageSettings)XmlSerializationSupport.FromXml(xml, typeof(ClassicHomePageSettings));
        }

        /// <summary>
        /// Gets or sets the welcome title.
        /// </summary>
        /// <value>The welcome title.</value>
        public string WelcomeTitle
        {
            get { return _WelcomeTitle; }
            set { _WelcomeTitle = value; }
        }

        /// <summary>
        /// Gets or sets the welcome notes.
        /// </summary>
        /// <value>The welcome notes.</value>
        public string WelcomeNotes
        {
            get { return _WelcomeNotes; }
            set { _WelcomeNotes = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show all applications section].
        /// </summary>
        /// <value><c>true</c> if [show all applications section]; otherwise, <c>false</c>.</value>
        public bool ShowAllApplicationsSection
        {
            get { return _ShowAllApplicationsSection; }
            set { _ShowAllApplicationsSection = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show help].
        /// </summary>
        /// <value><c>true</c> if [show help]; otherwise, <c>false</c>.</value>
        public bool ShowHelp
        {
            get { return _ShowHelp; }
            set { _ShowHelp = value; }
        }

        /// <summary>
        /// Gets or sets the title bar text.
        /// </summary>
        /// <value>The title bar text.</value>
        public string TitleBarText
        {
            get { return _TitleBarText; }
            set { _TitleBarText = value; }
        }

        /// <summary>
        /// Gets or sets the default section ID.
        /// </summary>
        /// <value>The default section ID.</value>
        public int DefaultSectionID
        {
            get { return _DefaultSectionID; }
            set { _DefaultSectionID = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [allow view missing applications].
        /// </summary>
        /// <value><c>true</c> if [allow view missing applications]; otherwise, <c>false</c>.</value>
        public bool AllowViewMissingApplications
        {
            get { return _AllowViewMissingApplications; }
            set { _AllowViewMissingApplications = value; }
        }

        /// <summary>
        /// Gets or sets the width of the splitter.
        /// </summary>
        /// <value>The width of the splitter.</value>
        public int SplitterWidth
        {
            get { return _SplitterWidth; }
            set { _SplitterWidth = value; }
        }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>The width.</value>
        public int Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>The height.</value>
        public int Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [expand all sections].
        /// </summary>
        /// <value><c>true</c> if [expand all sections]; otherwise, <c>false</c>.</value>
        public bool ExpandAllSections
        {
            get { return _ExpandAllSections; }
            set { _ExpandAllSections = value; }
        }
    }
}
