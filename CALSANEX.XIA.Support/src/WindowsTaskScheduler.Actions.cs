/*
 * Defines the serializable model of a scheduled task's actions: three concrete action kinds for
 * running a command, sending an email and showing a message, one abstract base, a collection that
 * holds them, and a container written as the Actions element. XmlSerializer picks each item's
 * element name from its runtime type through the XmlElement attributes on
 * WindowsTaskSchedulerTaskActions.Items, and uses the same mapping to read the item back into that
 * type. Each concrete constructor runs after the base constructor has set ResourceManager, and
 * then sets SecondaryResourceManager to its own resources, so each action carries both. String
 * fields start as empty strings rather than null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;
using ActionResources = CALSANEX.XIA.Support.Resources.WindowsTaskScheduler.Actions;

namespace CALSANEX.XIA.Support {
    #region Show Messages
    /// <summary>
    /// XmlRoot names the element only when this type is serialized on its own. Inside a task's
    /// action list, the ShowMessage name comes from the XmlElement mapping on
    /// WindowsTaskSchedulerTaskActions.Items.
    /// </summary>
    [XmlRoot("ShowMessage")]
    public class WindowsTaskSchedulerShowMessageAction : WindowsTaskSchedulerActionBase {
        private string _Title = string.Empty;
        private string _Body = string.Empty;

        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerShowMessageAction"/> class.
        /// </summary>
        public WindowsTaskSchedulerShowMessageAction() {
            // Runs after the base constructor has set ResourceManager, so this class keeps the
            // base resources and adds its own as the secondary set.
            this.SecondaryResourceManager = ActionResources.WindowsTaskSchedulerShowMessageAction.ResourceManager;
        }
        #endregion

        #region Properties
        [XmlElement("Title")]
        public string Title {
            get {
                return this._Title;
            }
            set {
                this._Title = value;
            }
        }

        /// <summary>
        /// MultilineStringEditor lets a property grid edit the body over several lines. The Editor
        /// attribute has no effect on the XML.
        /// </summary>
        [XmlElement("Body")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor))]
        public string Body {
            get {
                return this._Body;
            }
            set {
                this._Body = value;
            }
        }
        #endregion
    }
    #endregion
    #region Send Email
    [XmlRoot("SendEmail")]
    public class WindowsTaskSchedulerSendEmailAction : WindowsTaskSchedulerActionBase {
        /// <summary>
        /// Starts as an empty collection, so a new action writes an empty Attachments element.
        /// Because of XmlArrayItem("File"), each path becomes a File child inside Attachments.
        /// </summary>
        private SerializableStringCollection _Attachments = new SerializableStringCollection();
        private string _Body = string.Empty;
        private string _FromAddress = string.Empty;
        private string _Server = string.Empty;
        private string _Subject = string.Empty;
        private string _ToAddress = string.Empty;

        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerSendEmailAction"/> class.
        /// </summary>
        public WindowsTaskSchedulerSendEmailAction() {
            this.SecondaryResourceManager = ActionResources.WindowsTaskSchedulerSendEmailAction.ResourceManager;
        }
        #endregion

        #region Properties
        [XmlArrayItem("File")]
        public SerializableStringCollection Attachments {
            get {
                return this._Attachments;
            }
            set {
                this._Attachments = value;
            }
        }

        [XmlElement("Body"), Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor))]
        public string Body {
            get {
                return this._Body;
            }
            set {
                this._Body = value;
            }
        }

        /// <summary>
        /// The property names FromAddress and ToAddress differ from the element names From and To.
        /// Renaming the properties leaves the XML unchanged, but changing these attributes changes
        /// it.
        /// </summary>
        [XmlElement("From")]
        public string FromAddress {
            get {
                return this._FromAddress;
            }
            set {
                this._FromAddress = value;
            }
        }

        [XmlElement("Server")]
        public string Server {
            get {
                return this._Server;
            }
            set {
                this._Server = value;
            }
        }

        [XmlElement("Subject")]
        public string Subject {
            get {
                return this._Subject;
            }
            set {
                this._Subject = value;
            }
        }

        [XmlElement("To")]
        public string ToAddress {
            get {
                return this._ToAddress;
            }
            set {
                this._ToAddress = value;
            }
        }
        #endregion
    }
    #endregion
    #region Execute
    /// <summary>
    /// Holds three independent strings. Nothing in this class joins Command with Arguments or
    /// checks that WorkingDirectory exists.
    /// </summary>
    [XmlRoot("Exec")]
    public class WindowsTaskSchedulerExecuteAction : WindowsTaskSchedulerActionBase {
        private string _Arguments = string.Empty;
        private string _Command = string.Empty;
        private string _WorkingDirectory = string.Empty;

        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerExecuteAction"/> class.
        /// </summary>
        public WindowsTaskSchedulerExecuteAction() {
            this.SecondaryResourceManager = ActionResources.WindowsTaskSchedulerExecuteAction.ResourceManager;
        }
        #endregion

        #region Properties
        [XmlElement("Arguments")]
        public string Arguments {
            get {
                return this._Arguments;
            }
            set {
                this._Arguments = value;
            }
        }

        [XmlElement("Command")]
        public string Command {
            get {
                return this._Command;
            }
            set {
                this._Command = value;
            }
        }

        [XmlElement("WorkingDirectory")]
        public string WorkingDirectory {
            get {
                return this._WorkingDirectory;
            }
            set {
                this._WorkingDirectory = value;
            }
        }
        #endregion
    }
    #endregion
    #region Task Action
    /// <summary>
    /// Root container for the action list. Context is written as an attribute of the Actions
    /// element, while each item is written as a child element.
    /// </summary>
    [XmlRoot("Actions")]
    public class WindowsTaskSchedulerTaskActions : GlobalSerializableClassicBase {
        private string _Context = string.Empty;
        private WindowsTaskSchedulerActionCollection _Items = new WindowsTaskSchedulerActionCollection();

        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerTaskActions"/> class.
        /// </summary>
        public WindowsTaskSchedulerTaskActions() {
            this.ResourceManager = ActionResources.WindowsTaskSchedulerTaskActions.ResourceManager;
        }
        #endregion

        #region Methods
        public override string ToString() {
            // Passes the number of items as the single format argument, so a list of two actions
            // inserts 2 into the summary resource.
            return string.Format(ActionResources.WindowsTaskSchedulerTaskActions.WindowsTaskSchedulerTaskActionsSummary, this.Items.Count);
        }
        #endregion

        #region Properties
        [XmlAttribute("Context")]
        public string Context {
            get {
                return this._Context;
            }
            set {
                this._Context = value;
            }
        }

        /// <summary>
        /// The three typed XmlElement attributes and the absence of an XmlArray wrapper make each
        /// item a direct child of Actions, named Exec, SendEmail or ShowMessage by its runtime
        /// type. A new action subclass needs its own XmlElement entry here, or XmlSerializer
        /// rejects it when writing.
        /// </summary>
        [XmlElement("Exec", typeof(WindowsTaskSchedulerExecuteAction))]
        [XmlElement("SendEmail", typeof(WindowsTaskSchedulerSendEmailAction))]
        [XmlElement("ShowMessage", typeof(WindowsTaskSchedulerShowMessageAction))]
        public WindowsTaskSchedulerActionCollection Items {
            get {
                return this._Items;
            }
            set {
                this._Items = value;
            }
        }
        #endregion
    }
    #endregion
    #region Collection
    /// <summary>
    /// Items may be any WindowsTaskSchedulerActionBase subclass, and Collection&lt;T&gt; accepts
    /// null entries. The Editor attribute makes property grids edit the whole list with
    /// AdvancedCollectionEditor.
    /// </summary>
    [Serializable()]
    [Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
    public class WindowsTaskSchedulerActionCollection : System.Collections.ObjectModel.Collection<WindowsTaskSchedulerActionBase> {
        #region Constructor
        public WindowsTaskSchedulerActionCollection() : base(new List<WindowsTaskSchedulerActionBase>()) {
        }
        #endregion
    }
    #endregion
    #region Base
    /// <summary>
    /// XmlInclude registers the three subclasses with XmlSerializer. A value declared as this base
    /// type can then be written with an xsi:type naming its concrete class and read back as that
    /// class.
    /// </summary>
    [XmlInclude(typeof(WindowsTaskSchedulerExecuteAction))]
    [XmlInclude(typeof(WindowsTaskSchedulerSendEmailAction))]
    [XmlInclude(typeof(WindowsTaskSchedulerShowMessageAction))]
    public abstract class WindowsTaskSchedulerActionBase : GlobalSerializableClassicBase {
        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerActionBase"/> class.
        /// </summary>
        public WindowsTaskSchedulerActionBase() {
            // Sets only ResourceManager. Each subclass relies on this running before its own
            // constructor body sets SecondaryResourceManager.
            this.ResourceManager = ActionResources.WindowsTaskSchedulerActionBase.ResourceManager;
        }
        #endregion
    }
    #endregion
}
