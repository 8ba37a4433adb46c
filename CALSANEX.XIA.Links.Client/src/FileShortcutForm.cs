/*
 * Edits a FileShortcut through ten tab controls, each bound to one section of the shortcut. A
 * caller assigns Shortcut, which clones the value and pushes each section into its tab, then shows
 * the dialog. The icon bytes go in and out through CustomIconData on their own. OK checks the tabs
 * in a fixed order, plus one rule spanning the file and icon tabs, and any exception becomes a
 * message box with the dialog still open. Reading Shortcut afterwards pulls every tab's values
 * back into the clone.
 */
using CALSANEX.Windows.UI;
using CALSANEX.XIA.Links.Server.Model;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALSANEX.XIA.Links.Client
{

  /// <summary>
  /// Dialog that edits a copy of a FileShortcut across ten settings tabs and closes with OK only
  /// when every tab passes its checks.
  /// </summary>
  public class FileShortcutForm : Form
  {
    private IContainer components;
    private AdvancedPanel controlsPanel;
    private Button okButton;
    private Button cancelButton;
    private Panel panelMain;
    private AdvancedTabControl tabControl;
    private TabPage generalSettingsTab;
    private TabPage dragAndDropSettingsTab;
    private ShortcutGeneralSettingsUI generalSettingsUI;
    private ShortcutDragAndDropSettingsUI dragAndDropSettingsUI;
    private TabPage clientRequirementsTab;
    private ShortcutClientRequirementsUI clientRequirementsUI;
    private TabPage networksTab;
    private ShortcutNetworksSettingsUI networksSettingsUI;
    private TabPage iconTab;
    private ShortcutIconSettingsUI iconSettingsUI;
    private TabPage repairTab;
    private FileShortcutRepairSettingsUI repairSettingsUI;
    private TabPage fileLaunchSettingsTab;
    private FileShortcutFileLaunchSettingsUI fileLaunchSettingsUI;
    private TabPage securityTab;
    private ShortcutSecuritySettingsUI securitySettingsUI;
    private TabPage computersTab;
    private ShortcutComputersSettingsUI computersSettingsUI;
    private TabPage behaviorTab;
    private ShortcutBehaviorSettingsUI behaviorSettingsUI;
    private HelpProvider helpProvider;

    /// <summary>
    /// Starts as a fresh default object, so reading Shortcut before it is ever set commits the tab
    /// values into that default instead of dereferencing null.
    /// </summary>
    [NonSerialized]
    private FileShortcut shortcut = new FileShortcut();

    /// <summary>
    /// InitializeComponent must run before Shortcut is assigned, since LoadSettings writes into the
    /// tab controls it creates.
    /// </summary>
    public FileShortcutForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// InitializeComponent attaches help keywords and TopicId navigators to each tab and to the
    /// form. The provider itself is configured here when the form loads.
    /// </summary>
    private void DirectoryShortcutForm_Load(object sender, EventArgs e)
    {
      HelpProviderSupport.SetupHelpProvider(helpProvider);
    }

    private void WebShortcutForm_Shown(object sender, EventArgs e)
    {
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FileShortcut Shortcut
    {
      // Every read copies the current tab values into the held shortcut, so read it after the
      // dialog closes with OK. The same instance is returned each time.
      get
      {
        CommitSettings();
        return shortcut;
      }
      set
      {
        // The value is cloned, so edits stay off the caller's object until Shortcut is read back.
        shortcut = value.Clone();
        LoadSettings();
      }
    }

    /// <summary>
    /// Icon bytes live in the icon tab, not in the Shortcut object, and must be set and read
    /// separately.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public byte[] CustomIconData
    {
      get
      {
        return iconSettingsUI.CustomIconData;
      }
      set
      {
        iconSettingsUI.CustomIconData = value;
      }
    }

    #region Private Methods

    /// <summary>
    /// Copies each section of the held clone into its tab. Identifier and ParentSectionIdentifier
    /// are only read here, and CommitSettings writes neither back, so the dialog cannot change
    /// them.
    /// </summary>
    private void LoadSettings()
    {
      // A null, empty or whitespace display name falls back to the resource title for a new
      // shortcut.
      Text = String.IsNullOrWhiteSpace(shortcut.General.DisplayName) ? Resources.FileShortcutForm.NewFileShortcut : shortcut.General.DisplayName;
      behaviorSettingsUI.Settings = shortcut.Behavior;
      clientRequirementsUI.Settings = shortcut.ClientRequirements;
      computersSettingsUI.Settings = shortcut.Computers;
      dragAndDropSettingsUI.Settings = shortcut.DragAndDrop;
      fileLaunchSettingsUI.Settings = shortcut.File;
      generalSettingsUI.Identifier = shortcut.Identifier;
      generalSettingsUI.Settings = shortcut.General;
      iconSettingsUI.Settings = shortcut.Icon;
      networksSettingsUI.Settings = shortcut.Networks;
      repairSettingsUI.Settings = shortcut.Repair;
      securitySettingsUI.Settings = shortcut.Security;
      // A shortcut with no parent section (Guid.Empty) inherits security from the root.
      securitySettingsUI.InheritFromRoot = shortcut.ParentSectionIdentifier == Guid.Empty;
    }

    /// <summary>
    /// Writes the ten tab sections back over the held clone. It runs on each read of Shortcut,
    /// including a read made after Cancel, so callers should check DialogResult before using the
    /// result.
    /// </summary>
    private void CommitSettings()
    {
      shortcut.Behavior = behaviorSettingsUI.Settings;
      shortcut.ClientRequirements = clientRequirementsUI.Settings;
      shortcut.Computers = computersSettingsUI.Settings;
      shortcut.DragAndDrop = dragAndDropSettingsUI.Settings;
      shortcut.File = fileLaunchSettingsUI.Settings;
      shortcut.General = generalSettingsUI.Settings;
      shortcut.Icon = iconSettingsUI.Settings;
      shortcut.Networks = networksSettingsUI.Settings;
      shortcut.Repair = repairSettingsUI.Settings;
      shortcut.Security = securitySettingsUI.Settings;
    }

    #endregion

    private void OkButton_Click(object sender, EventArgs e)
    {
      // Any exception thrown in this block keeps the dialog open and shows its message. The tab
      // selected just before the throw is the one left in view.
      try
      {
        // Checks run in this order: general, behavior, computers, file, icon, the file-and-icon
        // rule, networks, repair, security. The first exception stops the rest, so an earlier
        // tab's problem is reported before a later one.
        if (!generalSettingsUI.IsValid)
        {
          tabControl.SelectedTab = generalSettingsTab;
          generalSettingsUI.ValidateForm();
        }

        if (!behaviorSettingsUI.IsValid)
        {
          tabControl.SelectedTab = behaviorTab;
          behaviorSettingsUI.ValidateForm();
        }

        if (!computersSettingsUI.IsValid)
        {
          tabControl.SelectedTab = computersTab;
          computersSettingsUI.ValidateForm();
        }

        if (!fileLaunchSettingsUI.IsValid)
        {
          tabControl.SelectedTab = fileLaunchSettingsTab;
          fileLaunchSettingsUI.ValidateForm();
        }

        if (!iconSettingsUI.IsValid)
        {
          tabControl.SelectedTab = iconTab;
          iconSettingsUI.ValidateForm();
        }

        // Excluding the file existence check requires the icon to come from a specified file.
        if (fileLaunchSettingsUI.Settings.ExcludeFileExistenceCheck && iconSettingsUI
          .Settings.IconSource != ShortcutIconSource.Custom)
        {
          // The icon tab is shown because the icon source is the setting to change.
          tabControl.SelectedTab = iconTab;
          throw new ArgumentException(Resources.FileShortcutForm.ExcludeFileExistenceCheckIconSourceNotValidException);
        }

        if (!networksSettingsUI.IsValid)
        {
          tabControl.SelectedTab = networksTab;
          networksSettingsUI.ValidateForm();
        }

        if (!repairSettingsUI.IsValid)
        {
          tabControl.SelectedTab = repairTab;
          repairSettingsUI.ValidateForm();
        }

        if (!securitySettingsUI.IsValid)
        {
          tabControl.SelectedTab = securityTab;
          securitySettingsUI.ValidateForm();
        }

        // Reached only when no check above has thrown.
        DialogResult = DialogResult.OK;
        Close();
      }
      catch (Exception ex)
      {
        // No DialogResult is set on this path, so the form stays open with the selected tab in
        // view for correction. The caption comes from the WebShortcutForm resources.
        MessageBox.Show(ex.Message, Resources.WebShortcutForm.ValidationError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// base.Dispose also disposes the tab pages and settings controls held in the form's Controls
    /// collection.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended on every container before properties are set and resumed at the end, so
    /// it runs once. Tabs are added to tabControl in display order, but their TabIndex values do
    /// not follow that order. The Cancel button carries DialogResult.Cancel and is the form's
    /// CancelButton, so it and Escape close the dialog without running OkButton_Click. The OK
    /// button has no DialogResult and closes the form only through that handler.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileShortcutForm));
      this.controlsPanel = new CALSANEX.Windows.UI.AdvancedPanel();
      this.okButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.panelMain = new System.Windows.Forms.Panel();
      this.tabControl = new CALSANEX.Windows.UI.AdvancedTabControl();
      this.generalSettingsTab = new System.Windows.Forms.TabPage();
      this.generalSettingsUI = new CALSANEX.XIA.Links.Client.ShortcutGeneralSettingsUI();
      this.behaviorTab = new System.Windows.Forms.TabPage();
      this.behaviorSettingsUI = new CALSANEX.XIA.Links.Client.ShortcutBehaviorSettingsUI();
      this.clientRequirementsTab = new System.Windows.Forms.TabPage();
      this.clientRequirementsUI = new CALSANEX.XIA.Links.Client.ShortcutClientRequirementsUI();
      this.computersTab = new System.Windows.Forms.TabPage();
      this.computersSettingsUI = new CALSANEX.XIA.Links.Client.ShortcutComputersSettingsUI();
      this.dragAndDropSettingsTab = new System.Windows.Forms.TabPage();
      this.dragAndDropSettingsUI = new CALSANEX.XIA.Links.Client.ShortcutDragAndDropSettingsUI();
      this.fileLaunchSettingsTab = new System.Windows.Forms.TabPage();
      this.fileLaunchSettingsUI = new CALSANEX.XIA.Links.Client.FileShortcutFileLaunchSettingsUI();
      this.iconTab = new System.Windows.Forms.TabPage();
      this.iconSettingsUI = new CALSANEX.XIA.Links.Client.ShortcutIconSettingsUI();
      this.networksTab = new System.Windows.Forms.TabPage();
      this.networksSettingsUI = new CALSANEX.XIA.Links.Client.ShortcutNetworksSettingsUI();
      this.repairTab = new System.Windows.Forms.TabPage();
      this.repairSettingsUI = new CALSANEX.XIA.Links.Client.FileShortcutRepairSettingsUI();
      this.securityTab = new System.Windows.Forms.TabPage();
      this.securitySettingsUI = new CALSANEX.XIA.Links.Client.ShortcutSecuritySettingsUI();
      this.helpProvider = new System.Windows.Forms.HelpProvider();
      this.controlsPanel.SuspendLayout();
      this.panelMain.SuspendLayout();
      this.tabControl.SuspendLayout();
      this.generalSettingsTab.SuspendLayout();
      this.behaviorTab.SuspendLayout();
      this.clientRequirementsTab.SuspendLayout();
      this.computersTab.SuspendLayout();
      this.dragAndDropSettingsTab.SuspendLayout();
      this.fileLaunchSettingsTab.SuspendLayout();
      this.iconTab.SuspendLayout();
      this.networksTab.SuspendLayout();
      this.repairTab.SuspendLayout();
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
      this.controlsPanel.PaddingControl = new System.Windows.Forms.Padding(0);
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
      this.panelMain.Padding = new System.Windows.Forms.Padding(6);
      this.panelMain.Size = new System.Drawing.Size(483, 524);
      this.panelMain.TabIndex = 4;
      // 
      // tabControl
      // 
      this.tabControl.Controls.Add(this.generalSettingsTab);
      this.tabControl.Controls.Add(this.behaviorTab);
      this.tabControl.Controls.Add(this.clientRequirementsTab);
      this.tabControl.Controls.Add(this.computersTab);
      this.tabControl.Controls.Add(this.dragAndDropSettingsTab);
      this.tabControl.Controls.Add(this.fileLaunchSettingsTab);
      this.tabControl.Controls.Add(this.iconTab);
      this.tabControl.Controls.Add(this.networksTab);
      this.tabControl.Controls.Add(this.repairTab);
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
      this.generalSettingsUI.ImageType = CALSANEX.XIA.Links.Client.ShortcutGeneralSettingsImageType.FileShortcut;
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
      this.behaviorTab.TabIndex = 15;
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
      this.clientRequirementsTab.Text = "Requirements";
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
      this.computersTab.TabIndex = 14;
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
      this.dragAndDropSettingsTab.Text = "Drag and Drop";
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
      // fileLaunchSettingsTab
      // 
      this.fileLaunchSettingsTab.BackColor = System.Drawing.Color.White;
      this.fileLaunchSettingsTab.Controls.Add(this.fileLaunchSettingsUI);
      this.helpProvider.SetHelpKeyword(this.fileLaunchSettingsTab, "89");
      this.helpProvider.SetHelpNavigator(this.fileLaunchSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
      this.fileLaunchSettingsTab.Location = new System.Drawing.Point(4, 40);
      this.fileLaunchSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.fileLaunchSettingsTab.Name = "fileLaunchSettingsTab";
      this.fileLaunchSettingsTab.Padding = new System.Windows.Forms.Padding(12);
      this.helpProvider.SetShowHelp(this.fileLaunchSettingsTab, true);
      this.fileLaunchSettingsTab.Size = new System.Drawing.Size(463, 468);
      this.fileLaunchSettingsTab.TabIndex = 12;
      this.fileLaunchSettingsTab.Text = "File";
      // 
      // fileLaunchSettingsUI
      // 
      this.fileLaunchSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fileLaunchSettingsUI.Location = new System.Drawing.Point(12, 12);
      this.fileLaunchSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.fileLaunchSettingsUI.Name = "fileLaunchSettingsUI";
      this.fileLaunchSettingsUI.Size = new System.Drawing.Size(439, 444);
      this.fileLaunchSettingsUI.TabIndex = 0;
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
      this.networksTab.Text = "Network";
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
      // repairTab
      // 
      this.repairTab.BackColor = System.Drawing.Color.White;
      this.repairTab.Controls.Add(this.repairSettingsUI);
      this.helpProvider.SetHelpKeyword(this.repairTab, "91");
      this.helpProvider.SetHelpNavigator(this.repairTab, System.Windows.Forms.HelpNavigator.TopicId);
      this.repairTab.Location = new System.Drawing.Point(4, 40);
      this.repairTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.repairTab.Name = "repairTab";
      this.repairTab.Padding = new System.Windows.Forms.Padding(12);
      this.helpProvider.SetShowHelp(this.repairTab, true);
      this.repairTab.Size = new System.Drawing.Size(463, 468);
      this.repairTab.TabIndex = 11;
      this.repairTab.Text = "Repair";
      // 
      // repairSettingsUI
      // 
      this.repairSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
      this.repairSettingsUI.Location = new System.Drawing.Point(12, 12);
      this.repairSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.repairSettingsUI.Name = "repairSettingsUI";
      this.repairSettingsUI.Size = new System.Drawing.Size(439, 444);
      this.repairSettingsUI.TabIndex = 0;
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
      this.securityTab.TabIndex = 13;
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
      // FileShortcutForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(483, 567);
      this.Controls.Add(this.panelMain);
      this.Controls.Add(this.controlsPanel);
      this.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.helpProvider.SetHelpKeyword(this, "75");
      this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FileShortcutForm";
      this.helpProvider.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "File or Application Shortcut";
      this.Load += new System.EventHandler(this.DirectoryShortcutForm_Load);
      this.Shown += new System.EventHandler(this.WebShortcutForm_Shown);
      this.controlsPanel.ResumeLayout(false);
      this.panelMain.ResumeLayout(false);
      this.tabControl.ResumeLayout(false);
      this.generalSettingsTab.ResumeLayout(false);
      this.behaviorTab.ResumeLayout(false);
      this.clientRequirementsTab.ResumeLayout(false);
      this.computersTab.ResumeLayout(false);
      this.dragAndDropSettingsTab.ResumeLayout(false);
      this.fileLaunchSettingsTab.ResumeLayout(false);
      this.iconTab.ResumeLayout(false);
      this.networksTab.ResumeLayout(false);
      this.repairTab.ResumeLayout(false);
      this.securityTab.ResumeLayout(false);
      this.ResumeLayout(false);

    }

  }

}
