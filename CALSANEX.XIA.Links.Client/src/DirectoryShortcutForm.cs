/*
 * Provides a modal dialog for editing a directory shortcut, split across tabbed settings panels.
 * Assigning Shortcut stores a clone and pushes each of its sections into the matching panel.
 * Reading Shortcut pulls the panels' current values back into that clone and returns it. The OK
 * handler checks seven of the panels first and closes with DialogResult.OK only if none of the
 * validations throws. Custom icon bytes are kept by the icon panel rather than by the shortcut.
 */
using CALSANEX.XIA.Links.Server.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALSANEX.XIA.Links.Client
{
    public class DirectoryShortcutForm : Form
    {
        #region Constructors

        /// <summary>		
        /// Initializes a new instance of the DirectoryShortcutForm class.		
        /// </summary>		
        public DirectoryShortcutForm()
        {
            // Builds all controls and wires the Load and OK click handlers. The panels keep their
            // defaults until Shortcut is assigned.
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>		
        /// Handles the loading of the form.		
        /// </summary>		
        /// <param name="sender">The object that sent the event notification.</param>		
        /// <param name="e">The EventArgs parameter representing the state of the application.</param>		
        private void DirectoryShortcutForm_Load(object sender, EventArgs e)
        {
            // The help provider is set up at load time, after InitializeComponent has set each
            // tab's help keyword.
            HelpProviderSupport.SetupHelpProvider(this.helpProvider);
        }

        #endregion

        #region Public Properties

        /// <summary>		
        /// Gets or sets the shortcut being edited by the form.		
        /// </summary>		
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DirectoryShortcut Shortcut
        {
            // Every read first copies the panels' values into the held shortcut and then returns
            // that same instance, so repeated reads pick up later edits.
            get { this.CommitSettings(); return this.shortcut; }
            // A null value throws here at Clone. The form edits the clone rather than the caller's
            // object.
            set { this.shortcut = value.Clone(); this.LoadSettings(); }
        }
        /// <summary>
        /// Starts as a fresh default shortcut, so reading Shortcut before any assignment commits
        /// the panels into that default.
        /// </summary>
        [NonSerialized]
        private DirectoryShortcut shortcut = new DirectoryShortcut();

        /// <summary>		
        /// Gets or sets the custom icon data associated with the shortcut being edited (if any).		
        /// </summary>		
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte[] CustomIconData
        {
            // The icon panel owns these bytes, and LoadSettings and CommitSettings never touch
            // them.
            get { return this.iconSettingsUI.CustomIconData; }
            set { this.iconSettingsUI.CustomIconData = value; }
        }

        #endregion

        #region Private Methods

        /// <summary>		
        /// Loads the editing shortcut values into the user interface.		
        /// </summary>		
        private void LoadSettings()
        {
            // Set title		
            this.Text = string.IsNullOrWhiteSpace(this.shortcut.General.DisplayName) ? Links.Client.Resources.DirectoryShortcutForm.NewDirectoryShortcut : this.shortcut.General.DisplayName;

            // Load settings into the various control screens		
            this.behaviorSettingsUI.Settings = shortcut.Behavior;
            // Each section is handed to the panel that edits it. CommitSettings reads the same
            // sections back.
            this.clientRequirementsUI.Settings = this.shortcut.ClientRequirements;
            this.computersSettingsUI.Settings = shortcut.Computers;
            this.directoryLaunchSettingsUI.Settings = this.shortcut.Directory;
            this.dragAndDropSettingsUI.Settings = this.shortcut.DragAndDrop;
            // The identifier goes to the general panel only in this direction, since
            // CommitSettings never writes it back.
            this.generalSettingsUI.Identifier = this.shortcut.Identifier;
            this.generalSettingsUI.Settings = this.shortcut.General;
            this.iconSettingsUI.Settings = this.shortcut.Icon;
            this.networksSettingsUI.Settings = this.shortcut.Networks;
            this.securitySettingsUI.Settings = this.shortcut.Security;
            // A shortcut with an empty parent section identifier inherits security from the root.
            // This flag is not written back by CommitSettings.
            this.securitySettingsUI.InheritFromRoot = this.shortcut.ParentSectionIdentifier == Guid.Empty;
        }

        /// <summary>		
        /// Commits the user's settings back to the shortcut for whatever action invokes it.		
        /// </summary>		
        private void CommitSettings()
        {
            // Persist any changes the user has made		
            this.shortcut.Behavior = this.behaviorSettingsUI.Settings;
            // These assignments are the reverse of LoadSettings for every section except the
            // identifier and the inheritance flag.
            this.shortcut.ClientRequirements = this.clientRequirementsUI.Settings;
            this.shortcut.Computers = this.computersSettingsUI.Settings;
            this.shortcut.Directory = this.directoryLaunchSettingsUI.Settings;
            this.shortcut.DragAndDrop = this.dragAndDropSettingsUI.Settings;
            this.shortcut.General = this.generalSettingsUI.Settings;
            this.shortcut.Icon = this.iconSettingsUI.Settings;
            this.shortcut.Networks = this.networksSettingsUI.Settings;
            this.shortcut.Security = this.securitySettingsUI.Settings;
        }

        #endregion

        #region Private Methods (Event Handlers)

        /// <summary>		
        /// Handles the selection of the okay button.		
        /// </summary>		
        /// <param name="sender">The object that sent the event notification.</param>		
        /// <param name="e">The EventArgs parameter representing the state of the application.</param>		
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Checks run in order: general, behavior, computers, directory, icon, networks,
            // security. For a failing panel, the matching tab is selected before ValidateForm is
            // called. If ValidateForm throws, the catch shows the message and the dialog stays
            // open on that tab. If it returns, the loop of checks continues.
            try
            {
                // Validate that the general settings are all valid.		
                if (!this.generalSettingsUI.IsValid) { this.tabControl.SelectedTab = this.generalSettingsTab; this.generalSettingsUI.ValidateForm(); }

                // Validate that the behavior settings are all valid.		
                if (!this.behaviorSettingsUI.IsValid) { this.tabControl.SelectedTab = this.behaviorTab; this.behaviorSettingsUI.ValidateForm(); }

                // Validate that the computers settings are all valid.		
                if (!this.computersSettingsUI.IsValid) { this.tabControl.SelectedTab = this.computersTab; this.computersSettingsUI.ValidateForm(); }

                // Validate that the directory settings are all valid.		
                if (!this.directoryLaunchSettingsUI.IsValid) { this.tabControl.SelectedTab = this.directoryTab; this.directoryLaunchSettingsUI.ValidateForm(); }

                // Validate that the icon settings are all valid.		
                if (!this.iconSettingsUI.IsValid) { this.tabControl.SelectedTab = this.iconTab; this.iconSettingsUI.ValidateForm(); }

                // Validate that the networks settings are all valid.		
                if (!this.networksSettingsUI.IsValid) { this.tabControl.SelectedTab = this.networksTab; this.networksSettingsUI.ValidateForm(); }

                // Validate that the security settings are all valid.		
                if (!this.securitySettingsUI.IsValid) { this.tabControl.SelectedTab = this.securityTab; this.securitySettingsUI.ValidateForm(); }

                // Close		
                this.DialogResult = DialogResult.OK;
                // Setting DialogResult already ends a modal dialog. The explicit Close also covers
                // a form shown non-modally.
                this.Close();
            }
            catch (Exception exception)
            {
                // Validation failures surface here as a warning box titled with the form's
                // validation-error resource string.
                MessageBox.Show(exception.Message, Links.Client.Resources.DirectoryShortcutForm.ValidationError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Component Designer

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, not from the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on every container while children and sizes are set, then resumed
        /// without an immediate layout pass. Each tab is bound to a help topic ID through
        /// helpProvider. The cancel button carries DialogResult.Cancel and is the form's
        /// CancelButton, so Escape closes the dialog without running the OK checks.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectoryShortcutForm));
            this.controlsPanel = new CALSANEX.Windows.UI.AdvancedPanel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.tabControl = new CALSANEX.Windows.UI.AdvancedTabControl();
            this.generalSettingsTab = new System.Windows.Forms.TabPage();
            this.generalSettingsUI = new ShortcutGeneralSettingsUI();
            this.behaviorTab = new System.Windows.Forms.TabPage();
            this.behaviorSettingsUI = new ShortcutBehaviorSettingsUI();
            this.computersTab = new System.Windows.Forms.TabPage();
            this.computersSettingsUI = new ShortcutComputersSettingsUI();
            this.directoryTab = new System.Windows.Forms.TabPage();
            this.directoryLaunchSettingsUI = new DirectoryShortcutDirectoryLaunchSettingsUI();
            this.dragAndDropSettingsTab = new System.Windows.Forms.TabPage();
            this.dragAndDropSettingsUI = new ShortcutDragAndDropSettingsUI();
            this.iconTab = new System.Windows.Forms.TabPage();
            this.iconSettingsUI = new ShortcutIconSettingsUI();
            this.clientRequirementsTab = new System.Windows.Forms.TabPage();
            this.clientRequirementsUI = new ShortcutClientRequirementsUI();
            this.networksTab = new System.Windows.Forms.TabPage();
            this.networksSettingsUI = new ShortcutNetworksSettingsUI();
            this.securityTab = new System.Windows.Forms.TabPage();
            this.securitySettingsUI = new ShortcutSecuritySettingsUI();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.controlsPanel.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.generalSettingsTab.SuspendLayout();
            this.behaviorTab.SuspendLayout();
            this.computersTab.SuspendLayout();
            this.directoryTab.SuspendLayout();
            this.dragAndDropSettingsTab.SuspendLayout();
            this.iconTab.SuspendLayout();
            this.clientRequirementsTab.SuspendLayout();
            this.networksTab.SuspendLayout();
            this.securityTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlsPanel
            // 
            this.controlsPanel.BorderColor = System.Drawing.Color.Gray;
            this.controlsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlsPanel.BorderWidthBottom = 0;
            this.controlsPanel.BorderWidthLeft = 0;
            this.controlsPanel.BorderWidthRight = 0;
            this.controlsPanel.BorderWidthTop = 0;
            this.controlsPanel.Controls.Add(this.okButton);
            this.controlsPanel.Controls.Add(this.cancelButton);
            this.controlsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlsPanel.Location = new System.Drawing.Point(0, 524);
            this.controlsPanel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.controlsPanel.Name = "controlsPanel";
            this.controlsPanel.PaddingControl = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.controlsPanel.Size = new System.Drawing.Size(483, 43);
            this.controlsPanel.TabIndex = 2;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(267, 3);
            this.okButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(99, 27);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(373, 3);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(99, 27);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabControl);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.panelMain.Size = new System.Drawing.Size(483, 524);
            this.panelMain.TabIndex = 4;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.generalSettingsTab);
            this.tabControl.Controls.Add(this.behaviorTab);
            this.tabControl.Controls.Add(this.computersTab);
            this.tabControl.Controls.Add(this.directoryTab);
            this.tabControl.Controls.Add(this.dragAndDropSettingsTab);
            this.tabControl.Controls.Add(this.iconTab);
            this.tabControl.Controls.Add(this.clientRequirementsTab);
            this.tabControl.Controls.Add(this.networksTab);
            this.tabControl.Controls.Add(this.securityTab);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(6, 6);
            this.tabControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(471, 512);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl.TabIndex = 4;
            this.tabControl.TabsEnabled = true;
            // 
            // generalSettingsTab
            // 
            this.generalSettingsTab.BackColor = System.Drawing.Color.White;
            this.generalSettingsTab.Controls.Add(this.generalSettingsUI);
            this.helpProvider.SetHelpKeyword(this.generalSettingsTab, "59");
            this.helpProvider.SetHelpNavigator(this.generalSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.generalSettingsTab.Location = new System.Drawing.Point(4, 44);
            this.generalSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.generalSettingsTab.Name = "generalSettingsTab";
            this.generalSettingsTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.generalSettingsTab, true);
            this.generalSettingsTab.Size = new System.Drawing.Size(463, 464);
            this.generalSettingsTab.TabIndex = 0;
            this.generalSettingsTab.Text = "General";
            // 
            // generalSettingsUI
            // 
            this.generalSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalSettingsUI.ImageType = ShortcutGeneralSettingsImageType.DirectoryShortcut;
            this.generalSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.generalSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.generalSettingsUI.Name = "generalSettingsUI";
            this.generalSettingsUI.Size = new System.Drawing.Size(439, 440);
            this.generalSettingsUI.TabIndex = 0;
            // 
            // behaviorTab
            // 
            this.behaviorTab.BackColor = System.Drawing.Color.White;
            this.behaviorTab.Controls.Add(this.behaviorSettingsUI);
            this.helpProvider.SetHelpKeyword(this.behaviorTab, "77");
            this.helpProvider.SetHelpNavigator(this.behaviorTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.behaviorTab.Location = new System.Drawing.Point(4, 40);
            this.behaviorTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.behaviorTab.Name = "behaviorTab";
            this.behaviorTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.behaviorTab, true);
            this.behaviorTab.Size = new System.Drawing.Size(463, 468);
            this.behaviorTab.TabIndex = 13;
            this.behaviorTab.Text = "Behavior";
            // 
            // behaviorSettingsUI
            // 
            this.behaviorSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.behaviorSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.behaviorSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.behaviorSettingsUI.Name = "behaviorSettingsUI";
            this.behaviorSettingsUI.Size = new System.Drawing.Size(439, 444);
            this.behaviorSettingsUI.TabIndex = 0;
            // 
            // computersTab
            // 
            this.computersTab.BackColor = System.Drawing.Color.White;
            this.computersTab.Controls.Add(this.computersSettingsUI);
            this.helpProvider.SetHelpKeyword(this.computersTab, "85");
            this.helpProvider.SetHelpNavigator(this.computersTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.computersTab.Location = new System.Drawing.Point(4, 40);
            this.computersTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.computersTab.Name = "computersTab";
            this.computersTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.computersTab, true);
            this.computersTab.Size = new System.Drawing.Size(463, 468);
            this.computersTab.TabIndex = 12;
            this.computersTab.Text = "Computers";
            // 
            // computersSettingsUI
            // 
            this.computersSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.computersSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.computersSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.computersSettingsUI.Name = "computersSettingsUI";
            this.computersSettingsUI.Size = new System.Drawing.Size(439, 444);
            this.computersSettingsUI.TabIndex = 0;
            // 
            // directoryTab
            // 
            this.directoryTab.BackColor = System.Drawing.Color.White;
            this.directoryTab.Controls.Add(this.directoryLaunchSettingsUI);
            this.helpProvider.SetHelpKeyword(this.directoryTab, "106");
            this.helpProvider.SetHelpNavigator(this.directoryTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.directoryTab.Location = new System.Drawing.Point(4, 40);
            this.directoryTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.directoryTab.Name = "directoryTab";
            this.directoryTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.directoryTab, true);
            this.directoryTab.Size = new System.Drawing.Size(463, 468);
            this.directoryTab.TabIndex = 9;
            this.directoryTab.Text = "Directory";
            // 
            // directoryLaunchSettingsUI
            // 
            this.directoryLaunchSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.directoryLaunchSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.directoryLaunchSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.directoryLaunchSettingsUI.Name = "directoryLaunchSettingsUI";
            this.directoryLaunchSettingsUI.Size = new System.Drawing.Size(439, 444);
            this.directoryLaunchSettingsUI.TabIndex = 0;
            // 
            // dragAndDropSettingsTab
            // 
            this.dragAndDropSettingsTab.BackColor = System.Drawing.Color.White;
            this.dragAndDropSettingsTab.Controls.Add(this.dragAndDropSettingsUI);
            this.helpProvider.SetHelpKeyword(this.dragAndDropSettingsTab, "86");
            this.helpProvider.SetHelpNavigator(this.dragAndDropSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.dragAndDropSettingsTab.Location = new System.Drawing.Point(4, 40);
            this.dragAndDropSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dragAndDropSettingsTab.Name = "dragAndDropSettingsTab";
            this.dragAndDropSettingsTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.dragAndDropSettingsTab, true);
            this.dragAndDropSettingsTab.Size = new System.Drawing.Size(463, 468);
            this.dragAndDropSettingsTab.TabIndex = 1;
            this.dragAndDropSettingsTab.Text = "Drag & Drop";
            // 
            // dragAndDropSettingsUI
            // 
            this.dragAndDropSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dragAndDropSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.dragAndDropSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dragAndDropSettingsUI.Name = "dragAndDropSettingsUI";
            this.dragAndDropSettingsUI.Size = new System.Drawing.Size(439, 444);
            this.dragAndDropSettingsUI.TabIndex = 0;
            // 
            // iconTab
            // 
            this.iconTab.BackColor = System.Drawing.Color.White;
            this.iconTab.Controls.Add(this.iconSettingsUI);
            this.helpProvider.SetHelpKeyword(this.iconTab, "90");
            this.helpProvider.SetHelpNavigator(this.iconTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.iconTab.Location = new System.Drawing.Point(4, 40);
            this.iconTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.iconTab.Name = "iconTab";
            this.iconTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.iconTab, true);
            this.iconTab.Size = new System.Drawing.Size(463, 468);
            this.iconTab.TabIndex = 10;
            this.iconTab.Text = "Icon";
            // 
            // iconSettingsUI
            // 
            this.iconSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.iconSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.iconSettingsUI.Name = "iconSettingsUI";
            this.iconSettingsUI.Size = new System.Drawing.Size(439, 444);
            this.iconSettingsUI.TabIndex = 0;
            // 
            // clientRequirementsTab
            // 
            this.clientRequirementsTab.BackColor = System.Drawing.Color.White;
            this.clientRequirementsTab.Controls.Add(this.clientRequirementsUI);
            this.helpProvider.SetHelpKeyword(this.clientRequirementsTab, "78");
            this.helpProvider.SetHelpNavigator(this.clientRequirementsTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.clientRequirementsTab.Location = new System.Drawing.Point(4, 40);
            this.clientRequirementsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.clientRequirementsTab.Name = "clientRequirementsTab";
            this.clientRequirementsTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.clientRequirementsTab, true);
            this.clientRequirementsTab.Size = new System.Drawing.Size(463, 468);
            this.clientRequirementsTab.TabIndex = 7;
            this.clientRequirementsTab.Text = "Client Requirements";
            // 
            // clientRequirementsUI
            // 
            this.clientRequirementsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientRequirementsUI.Location = new System.Drawing.Point(12, 12);
            this.clientRequirementsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.clientRequirementsUI.Name = "clientRequirementsUI";
            this.clientRequirementsUI.Size = new System.Drawing.Size(439, 444);
            this.clientRequirementsUI.TabIndex = 0;
            // 
            // networksTab
            // 
            this.networksTab.BackColor = System.Drawing.Color.White;
            this.networksTab.Controls.Add(this.networksSettingsUI);
            this.helpProvider.SetHelpKeyword(this.networksTab, "113");
            this.helpProvider.SetHelpNavigator(this.networksTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.networksTab.Location = new System.Drawing.Point(4, 40);
            this.networksTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.networksTab.Name = "networksTab";
            this.networksTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.networksTab, true);
            this.networksTab.Size = new System.Drawing.Size(463, 468);
            this.networksTab.TabIndex = 8;
            this.networksTab.Text = "Networks";
            // 
            // networksSettingsUI
            // 
            this.networksSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.networksSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.networksSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.networksSettingsUI.Name = "networksSettingsUI";
            this.networksSettingsUI.Size = new System.Drawing.Size(439, 444);
            this.networksSettingsUI.TabIndex = 0;
            // 
            // securityTab
            // 
            this.securityTab.BackColor = System.Drawing.Color.White;
            this.securityTab.Controls.Add(this.securitySettingsUI);
            this.helpProvider.SetHelpKeyword(this.securityTab, "58");
            this.helpProvider.SetHelpNavigator(this.securityTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.securityTab.Location = new System.Drawing.Point(4, 40);
            this.securityTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.securityTab.Name = "securityTab";
            this.securityTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.securityTab, true);
            this.securityTab.Size = new System.Drawing.Size(463, 468);
            this.securityTab.TabIndex = 11;
            this.securityTab.Text = "Security";
            // 
            // securitySettingsUI
            // 
            this.securitySettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securitySettingsUI.InheritFromRoot = false;
            this.securitySettingsUI.Location = new System.Drawing.Point(12, 12);
            this.securitySettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.securitySettingsUI.Name = "securitySettingsUI";
            this.securitySettingsUI.ShowResetSecurityInheritance = false;
            this.securitySettingsUI.Size = new System.Drawing.Size(439, 444);
            this.securitySettingsUI.TabIndex = 0;
            // 
            // DirectoryShortcutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(483, 567);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.controlsPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.helpProvider.SetHelpKeyword(this, "74");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DirectoryShortcutForm";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Directory Shortcut";
            this.Load += new System.EventHandler(this.DirectoryShortcutForm_Load);
            this.controlsPanel.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.generalSettingsTab.ResumeLayout(false);
            this.behaviorTab.ResumeLayout(false);
            this.computersTab.ResumeLayout(false);
            this.directoryTab.ResumeLayout(false);
            this.dragAndDropSettingsTab.ResumeLayout(false);
            this.iconTab.ResumeLayout(false);
            this.clientRequirementsTab.ResumeLayout(false);
            this.networksTab.ResumeLayout(false);
            this.securityTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components;
        private CALSANEX.Windows.UI.AdvancedPanel controlsPanel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Panel panelMain;
        private CALSANEX.Windows.UI.AdvancedTabControl tabControl;
        private System.Windows.Forms.TabPage generalSettingsTab;
        private System.Windows.Forms.TabPage dragAndDropSettingsTab;
        private ShortcutGeneralSettingsUI generalSettingsUI;
        private ShortcutDragAndDropSettingsUI dragAndDropSettingsUI;
        private System.Windows.Forms.TabPage clientRequirementsTab;
        private ShortcutClientRequirementsUI clientRequirementsUI;
        private System.Windows.Forms.TabPage networksTab;
        private ShortcutNetworksSettingsUI networksSettingsUI;
        private System.Windows.Forms.TabPage directoryTab;
        private DirectoryShortcutDirectoryLaunchSettingsUI directoryLaunchSettingsUI;
        private System.Windows.Forms.TabPage iconTab;
        private ShortcutIconSettingsUI iconSettingsUI;
        private System.Windows.Forms.TabPage securityTab;
        private ShortcutSecuritySettingsUI securitySettingsUI;
        private System.Windows.Forms.TabPage computersTab;
        private ShortcutComputersSettingsUI computersSettingsUI;
        private System.Windows.Forms.TabPage behaviorTab;
        private ShortcutBehaviorSettingsUI behaviorSettingsUI;
        private System.Windows.Forms.HelpProvider helpProvider;

        #endregion
    }
}
