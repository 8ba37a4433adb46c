using System;
using System.Diagnostics;
using CALSANEX.XIA.Links.Server.Model.Resources;
using CALSANEX.Support;
namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Defines an application with the required contract to be able to used by the Style Client Builder.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("ClientApplication")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Classic.ClassicClientApplication")]
    public class ClassicClientApplication : GlobalSerializableBase
    {
        /// <summary>
        /// New applications are enabled, allow drag and drop and extract icons unless the XML turns
        /// them off; the other flags start false.
        /// </summary>
        private bool _ApplicationEnabled = true;
        private string _ApplicationName = string.Empty;
        /// <summary>
        /// The application ID and section ID start at zero when not set.
        /// </summary>
        private int _ApplicationID;
        private string _ApplicationDescription = string.Empty;
        private string _AdditonalRequiredFile = string.Empty;
        /// <summary>
        /// Nested settings objects are created up front so a new or partly specified application
        /// never exposes them as null.
        /// </summary>
        private ClassicApplicationNetworks _ApplicationNetworks = new ClassicApplicationNetworks();
        private bool _EnableDragAndDropToClient = true;
        /// <summary>
        /// With no value set, the window style is ProcessWindowStyle.Normal, the enum's zero
        /// member.
        /// </summary>
        private ProcessWindowStyle _WindowStyle;
        private SerializableStringCollection _PossibleApplicationPaths = new SerializableStringCollection();
        private string _WorkingDirectory = string.Empty;
        private string _CommandLineParameters = string.Empty;
        private string _DirectoryPath = string.Empty;
        private bool _Elevate;
        private bool _ExtractIcon = true;
        private bool _RepairEnabled;
        private string _RepairPath = string.Empty;
        private string _RepairParameters = string.Empty;
        private SerializableStringCollection _RepairUsers = new SerializableStringCollection();
        private ClassicClientRequirements _Requirements = new ClassicClientRequirements();
        private bool _ShowOnHomePage;
        private string _SpecificIconPath = string.Empty;
        private int _SectionID;
        private ClassicApplicationType _Type;
        private string _WebSiteURL = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicClientApplication"/> class.
        /// </summary>
        public ClassicClientApplication()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether [application enabled].
        /// </summary>
        /// <value><c>true</c> if [application enabled]; otherwise, <c>false</c>.</value>
        public bool ApplicationEnabled
        {
            get { return _ApplicationEnabled; }
            set { _ApplicationEnabled = value; }
        }

        /// <summary>
        /// Gets or sets the name of the application.
        /// </summary>
        /// <value>The name of the application.</value>
        public string ApplicationName
        {
            get { return _ApplicationName; }
            set { _ApplicationName = value; }
        }

        /// <summary>
        /// Gets or sets the application ID.
        /// </summary>
        /// <value>The application ID.</value>
        public int ApplicationID
        {
            get { return _ApplicationID; }
            set { _ApplicationID = value; }
        }

        /// <summary>
        /// Gets or sets the application description.
        /// </summary>
        /// <value>The application description.</value>
        public string ApplicationDescription
        {
            get { return _ApplicationDescription; }
            set { _ApplicationDescription = value; }
        }

        /// <summary>
        /// Gets or sets the additional required file.
        /// </summary>
        /// <value>The additonal required file.</value>
        public string AdditonalRequiredFile
        {
            // The property name keeps the spelling "Additonal", and XmlSerializer uses that name
            // for the XML element, so renaming it changes the stored format.
            get { return _AdditonalRequiredFile; }
            set { _AdditonalRequiredFile = value; }
        }

        /// <summary>
        /// Gets or sets the application networks.
        /// </summary>
        /// <value>The application networks.</value>
        public ClassicApplicationNetworks ApplicationNetworks
        {
            get { return _ApplicationNetworks; }
            set { _ApplicationNetworks = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [enable drag and drop to client].
        /// </summary>
        /// <value><c>true</c> if [enable drag and drop to client]; otherwise, <c>false</c>.</value>
        public bool EnableDragAndDropToClient
        {
            get { return _EnableDragAndDropToClient; }
            set { _EnableDragAndDropToClient = value; }
        }

        /// <summary>
        /// Gets or sets the window style.
        /// </summary>
        /// <value>The window style.</value>
        public ProcessWindowStyle WindowStyle
        {
            get { return _WindowStyle; }
            set { _WindowStyle = value; }
        }

        /// <summary>
        /// Gets or sets the possible application paths.
        /// </summary>
        /// <value>The possible application paths.</value>
        [System.Xml.Serialization.XmlArrayItem("string")]
        public SerializableStringCollection PossibleApplicationPaths
        {
            get { return _PossibleApplicationPaths; }
            set { _PossibleApplicationPaths = value; }
        }

        /// <summary>
        /// Gets or sets the working directory.
        /// </summary>
        /// <value>The working directory.</value>
        public string WorkingDirectory
        {
            get { return _WorkingDirectory; }
            set { _WorkingDirectory = value; }
        }

        /// <summary>
        /// Gets or sets the command line parameters.
        /// </summary>
        /// <value>The command line parameters.</value>
        public string CommandLineParameters
        {
            get { return _CommandLineParameters; }
            set { _CommandLineParameters = value; }
        }

        /// <summary>
        /// Gets or sets the directory path.
        /// </summary>
        /// <value>The directory path.</value>
        public string DirectoryPath
        {
            get { return _DirectoryPath; }
            set { _DirectoryPath = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has elevate.
        /// </summary>
        /// <value><c>true</c> if elevate; otherwise, <c>false</c>.</value>
        public bool Elevate
        {
            get { return _Elevate; }
            set { _Elevate = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [extract icon].
        /// </summary>
        /// <value><c>true</c> if [extract icon]; otherwise, <c>false</c>.</value>
        public bool ExtractIcon
        {
            get { return _ExtractIcon; }
            set { _ExtractIcon = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [repair enabled].
        /// </summary>
        /// <value><c>true</c> if [repair enabled]; otherwise, <c>false</c>.</value>
        public bool RepairEnabled
        {
            get { return _RepairEnabled; }
            set { _RepairEnabled = value; }
        }

        /// <summary>
        /// Gets or sets the repair path.
        /// </summary>
        /// <value>The repair path.</value>
        public string RepairPath
        {
            get { return _RepairPath; }
            set { _RepairPath = value; }
        }

        /// <summary>
        /// Gets or sets the repair parameters.
        /// </summary>
        /// <value>The repair parameters.</value>
        public string RepairParameters
        {
            get { return _RepairParameters; }
            set { _RepairParameters = value; }
        }

        /// <summary>
        /// Gets or sets the repair users.
        /// </summary>
        /// <value>The repair users.</value>
        [System.Xml.Serialization.XmlArrayItem("string")]
        public SerializableStringCollection RepairUsers
        {
            get { return _RepairUsers; }
            set { _RepairUsers = value; }
        }

        /// <summary>
        /// Gets or sets the requirements.
        /// </summary>
        /// <value>The requirements.</value>
        public ClassicClientRequirements Requirements
        {
            get { return _Requirements; }
            set { _Requirements = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show on home page].
        /// </summary>
        /// <value><c>true</c> if [show on home page]; otherwise, <c>false</c>.</value>
        public bool ShowOnHomePage
        {
            get { return _ShowOnHomePage; }
            set { _ShowOnHomePage = value; }
        }

        /// <summary>
        /// Gets or sets the specific icon path.
        /// </summary>
        /// <value>The specific icon path.</value>
        public string SpecificIconPath
        {
            get { return _SpecificIconPath; }
            set { _SpecificIconPath = value; }
        }


        /// <summary>
        /// Gets or sets the section ID.
        /// </summary>
        /// <value>The section ID.</value>
        public int SectionID
        {
            get { return _SectionID; }
            set { _SectionID = value; }
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public ClassicApplicationType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Gets or sets the web site URL.
        /// </summary>
        /// <value>The web site URL.</value>
        public string WebSiteURL
        {
            get { return _WebSiteURL; }
            set { _WebSiteURL = value; }
        }
    }

    /// <summary>
    /// Defines the client requirements for this application.
    /// </summary>
    [Serializable]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Classic.ClassicClientRequirements")]
    public class ClassicClientRequirements : GlobalSerializableBase
    {
        /// <summary>
        /// With no value set, the architecture is the enum's default member.
        /// </summary>
        private ClassicArchitectureType _Architecture;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicClientRequirements" /> class.
        /// </summary>
        public ClassicClientRequirements()
        { }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public ClassicClientRequirements Clone()
        {
            // The clone is a deep copy through binary serialization.
            return (ClassicClientRequirements)BinarySerializationSupport.Clone(this);
        }

        /// <summary>
        /// Deserializes the specified XML into an instance of <see cref="ClassicClientRequirements" />.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        public static new ClassicClientRequirements FromXml(string xml)
        {
            return (ClassicClientRequirements)XmlSerializationSupport.FromXml(xml, typeof(ClassicClientRequirements));
        }

        /// <summary>
        /// Gets or sets the architecture.
        /// </summary>
        /// <value>The architecture.</value>
        public ClassicArchitectureType Architecture
        {
            get { return _Architecture; }
            set { _Architecture = value; }
        }

    }
}
