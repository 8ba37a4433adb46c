using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CALSANEX.Support;
using CALSANEX.Windows.UI;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;
using File = System.IO.File;
using ListView = CALSANEX.Windows.UI.AdvancedListView;
using TreeView = CALSANEX.Windows.UI.AdvancedTreeView;

namespace CALSANEX.XIA.Links.Client
{
    public partial class MainForm : Form
    {
        #region Methods

        /// <summary>
        /// Designer-generated layout; edit via the designer. Controls are docked in reverse Add
        /// order, so splitContainer (added first) fills what header, menu and status strips leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new CALSANEX.Windows.UI.AdvancedMenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenuConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.fileExitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewViewModeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLargeIconsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMediumIconsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewDetailsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewTilesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewShowNavigationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.viewShowUnavailableShortcutsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.viewMenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnosticsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.enableLoggingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.showLoggingDirectoryMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.administrationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.clientsSettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.serverSettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.importClassicConfigurationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.reloadShortcutUsageDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.groupPolicyTemplatesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewHelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.aboutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.treeView = new CALSANEX.Windows.UI.AdvancedTreeView();
            this.treeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.shortcutsListViewPanel = new System.Windows.Forms.Panel();
            this.shortcutsListViewPaddingPanel = new System.Windows.Forms.Panel();
            this.shortcutsListView = new CALSANEX.Windows.UI.AdvancedListView();
            this.contextMenu = new CALSANEX.Windows.UI.AdvancedContextMenuStrip(this.components);
            this.openContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openSeparatorContextMenu = new System.Windows.Forms.ToolStripSeparator();
            this.newContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newDirectoryShortcutContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newFileShortcutContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newWebShortcutContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.renameContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicateContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.repairContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.favoriteSeparatorContextMenu = new System.Windows.Forms.ToolStripSeparator();
            this.addUserFavoritesContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.removeUserFavoritesContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.repairSeparatorContextMenu = new System.Windows.Forms.ToolStripSeparator();
            this.viewModeContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLargeIconsContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMediumIconsContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewDetailsContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewTilesContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshContentMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewModeSeparatorContextMenu = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumImageList = new System.Windows.Forms.ImageList(this.components);
            this.smallImageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.shortcutCountLinePanel = new CALSANEX.Windows.UI.AdvancedPanel();
            this.shortcutCountLabel = new System.Windows.Forms.Label();
            this.listViewTitlePanel = new CALSANEX.Windows.UI.AdvancedPanel();
            this.searchUI = new CALSANEX.XIA.Links.Client.SearchUI();
            this.titlePanelUI = new CALSANEX.XIA.Links.Client.TitlePanelUI();
            this.favoritesPanel = new CALSANEX.Windows.UI.AdvancedPanel();
            this.favoritesPaddingPanel = new System.Windows.Forms.Panel();
            this.favoritesListView = new CALSANEX.Windows.UI.AdvancedListView();
            this.favoritesContextMenu = new CALSANEX.Windows.UI.AdvancedContextMenuStrip(this.components);
            this.openFavoriteContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.favoritesContextMenuSeparatorContextMenu = new System.Windows.Forms.ToolStripSeparator();
            this.removeUserFavoriteContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.favoritesTreeView = new CALSANEX.Windows.UI.AdvancedTreeView();
            this.favoritesTitlePanel = new CALSANEX.Windows.UI.AdvancedPanel();
            this.favoritesTitleLabel = new System.Windows.Forms.Label();
            this.largeImageList = new System.Windows.Forms.ImageList(this.components);
            this.treeViewContextMenu = new CALSANEX.Windows.UI.AdvancedContextMenuStrip(this.components);
            this.newSectionTreeViewContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.renameTreeViewContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTreeViewContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesTreeViewContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.autoReconnectTimer = new System.Windows.Forms.Timer(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.headerPanelUI = new CALSANEX.XIA.Links.Client.HeaderPanelUI();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.shortcutsListViewPanel.SuspendLayout();
            this.shortcutsListViewPaddingPanel.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.listViewTitlePanel.SuspendLayout();
            this.favoritesPanel.SuspendLayout();
            this.favoritesPaddingPanel.SuspendLayout();
            this.favoritesContextMenu.SuspendLayout();
            this.favoritesTitlePanel.SuspendLayout();
            this.treeViewContextMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip.ItemPadding = 5;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.viewMenu,
            this.toolsMenu,
            this.administrationMenu,
            this.helpMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1091, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuConnect,
            this.toolStripMenuItem1,
            this.fileExitMenu});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(37, 20);
            this.fileMenu.Text = "&File";
            // 
            // fileMenuConnect
            // 
            this.fileMenuConnect.Image = ((System.Drawing.Image)(resources.GetObject("fileMenuConnect.Image")));
            this.fileMenuConnect.Name = "fileMenuConnect";
            this.fileMenuConnect.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.fileMenuConnect.Size = new System.Drawing.Size(119, 30);
            this.fileMenuConnect.Text = "&Connect";
            this.fileMenuConnect.Click += new System.EventHandler(this.FileMenuConnect_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.toolStripMenuItem1.Size = new System.Drawing.Size(116, 6);
            // 
            // fileExitMenu
            // 
            this.fileExitMenu.Name = "fileExitMenu";
            this.fileExitMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.fileExitMenu.Size = new System.Drawing.Size(119, 30);
            this.fileExitMenu.Text = "E&xit";
            this.fileExitMenu.Click += new System.EventHandler(this.FileExitMenu_Click);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewViewModeMenu,
            this.viewShowNavigationMenu,
            this.toolStripMenuItem2,
            this.viewShowUnavailableShortcutsMenu,
            this.toolStripMenuItem3,
            this.viewMenuRefresh});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Size = new System.Drawing.Size(44, 20);
            this.viewMenu.Text = "&View";
            // 
            // viewViewModeMenu
            // 
            this.viewViewModeMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewLargeIconsMenu,
            this.viewMediumIconsMenu,
            this.viewDetailsMenu,
            this.viewTilesMenu});
            this.viewViewModeMenu.Image = ((System.Drawing.Image)(resources.GetObject("viewViewModeMenu.Image")));
            this.viewViewModeMenu.Name = "viewViewModeMenu";
            this.viewViewModeMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.viewViewModeMenu.Size = new System.Drawing.Size(220, 30);
            this.viewViewModeMenu.Text = "View Mode";
            // 
            // viewLargeIconsMenu
            // 
            this.viewLargeIconsMenu.Name = "viewLargeIconsMenu";
            this.viewLargeIconsMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.viewLargeIconsMenu.Size = new System.Drawing.Size(150, 30);
            this.viewLargeIconsMenu.Text = "Large Icons";
            this.viewLargeIconsMenu.Click += new System.EventHandler(this.ViewModeItemsMenu_Click);
            // 
            // viewMediumIconsMenu
            // 
            this.viewMediumIconsMenu.Name = "viewMediumIconsMenu";
            this.viewMediumIconsMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.viewMediumIconsMenu.Size = new System.Drawing.Size(150, 30);
            this.viewMediumIconsMenu.Text = "Medium Icons";
            this.viewMediumIconsMenu.Click += new System.EventHandler(this.ViewModeItemsMenu_Click);
            // 
            // viewDetailsMenu
            // 
            this.viewDetailsMenu.Name = "viewDetailsMenu";
            this.viewDetailsMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.viewDetailsMenu.Size = new System.Drawing.Size(150, 30);
            this.viewDetailsMenu.Text = "Details";
            this.viewDetailsMenu.Click += new System.EventHandler(this.ViewModeItemsMenu_Click);
            // 
            // viewTilesMenu
            // 
            this.viewTilesMenu.Checked = true;
            this.viewTilesMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.viewTilesMenu.Name = "viewTilesMenu";
            this.viewTilesMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.viewTilesMenu.Size = new System.Drawing.Size(150, 30);
            this.viewTilesMenu.Text = "Tiles";
            this.viewTilesMenu.Click += new System.EventHandler(this.ViewModeItemsMenu_Click);
            // 
            // viewShowNavigationMenu
            // 
            this.viewShowNavigationMenu.Checked = true;
            this.viewShowNavigationMenu.CheckOnClick = true;
            this.viewShowNavigationMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.viewShowNavigationMenu.Image = ((System.Drawing.Image)(resources.GetObject("viewShowNavigationMenu.Image")));
            this.viewShowNavigationMenu.Name = "viewShowNavigationMenu";
            this.viewShowNavigationMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.viewShowNavigationMenu.Size = new System.Drawing.Size(220, 30);
            this.viewShowNavigationMenu.Text = "Show Navigation";
            this.viewShowNavigationMenu.Click += new System.EventHandler(this.ViewShowNavigationMenu_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.toolStripMenuItem2.Size = new System.Drawing.Size(217, 6);
            // 
            // viewShowUnavailableShortcutsMenu
            // 
            this.viewShowUnavailableShortcutsMenu.CheckOnClick = true;
            this.viewShowUnavailableShortcutsMenu.Image = ((System.Drawing.Image)(resources.GetObject("viewShowUnavailableShortcutsMenu.Image")));
            this.viewShowUnavailableShortcutsMenu.Name = "viewShowUnavailableShortcutsMenu";
            this.viewShowUnavailableShortcutsMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.viewShowUnavailableShortcutsMenu.Size = new System.Drawing.Size(220, 30);
            this.viewShowUnavailableShortcutsMenu.Text = "Show Unavailable Shortcuts";
            this.viewShowUnavailableShortcutsMenu.Click += new System.EventHandler(this.ViewShowUnavailableShortcutsMenu_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.toolStripMenuItem3.Size = new System.Drawing.Size(217, 6);
            // 
            // viewMenuRefresh
            // 
            this.viewMenuRefresh.Image = ((System.Drawing.Image)(resources.GetObject("viewMenuRefresh.Image")));
            this.viewMenuRefresh.Name = "viewMenuRefresh";
            this.viewMenuRefresh.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.viewMenuRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.viewMenuRefresh.Size = new System.Drawing.Size(220, 30);
            this.viewMenuRefresh.Text = "Refresh";
            this.viewMenuRefresh.Click += new System.EventHandler(this.ViewMenuRefresh_Click);
            // 
            // toolsMenu
            // 
            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diagnosticsMenu});
            this.toolsMenu.Name = "toolsMenu";
            this.toolsMenu.Size = new System.Drawing.Size(47, 20);
            this.toolsMenu.Text = "&Tools";
            // 
            // diagnosticsMenu
            // 
            this.diagnosticsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableLoggingMenu,
            this.showLoggingDirectoryMenu});
            this.diagnosticsMenu.Image = ((System.Drawing.Image)(resources.GetObject("diagnosticsMenu.Image")));
            this.diagnosticsMenu.Name = "diagnosticsMenu";
            this.diagnosticsMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.diagnosticsMenu.Size = new System.Drawing.Size(135, 30);
            this.diagnosticsMenu.Text = "&Diagnostics";
            // 
            // enableLoggingMenu
            // 
            this.enableLoggingMenu.Name = "enableLoggingMenu";
            this.enableLoggingMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.enableLoggingMenu.Size = new System.Drawing.Size(177, 30);
            this.enableLoggingMenu.Text = "&Enable Logging";
            this.enableLoggingMenu.Click += new System.EventHandler(this.EnableLoggingMenu_Click);
            // 
            // showLoggingDirectoryMenu
            // 
            this.showLoggingDirectoryMenu.Image = ((System.Drawing.Image)(resources.GetObject("showLoggingDirectoryMenu.Image")));
            this.showLoggingDirectoryMenu.Name = "showLoggingDirectoryMenu";
            this.showLoggingDirectoryMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.showLoggingDirectoryMenu.Size = new System.Drawing.Size(177, 30);
            this.showLoggingDirectoryMenu.Text = "&Show Log Directory";
            this.showLoggingDirectoryMenu.Click += new System.EventHandler(this.ShowLoggingDirectoryMenu_Click);
            // 
            // administrationMenu
            // 
            this.administrationMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clientsSettingsMenu,
            this.serverSettingsMenu,
            this.toolStripMenuItem4,
            this.importClassicConfigurationMenu,
            this.toolStripMenuItem5,
            this.reloadShortcutUsageDataMenu,
            this.toolStripMenuItem6,
            this.groupPolicyTemplatesMenu});
            this.administrationMenu.Name = "administrationMenu";
            this.administrationMenu.Size = new System.Drawing.Size(98, 20);
            this.administrationMenu.Text = "&Administration";
            // 
            // clientsSettingsMenu
            // 
            this.clientsSettingsMenu.Image = ((System.Drawing.Image)(resources.GetObject("clientsSettingsMenu.Image")));
            this.clientsSettingsMenu.Name = "clientsSettingsMenu";
            this.clientsSettingsMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.clientsSettingsMenu.Size = new System.Drawing.Size(226, 30);
            this.clientsSettingsMenu.Text = "&Client Settings";
            this.clientsSettingsMenu.Click += new System.EventHandler(this.ClientsSettingsMenu_Click);
            // 
            // serverSettingsMenu
            // 
            this.serverSettingsMenu.Image = ((System.Drawing.Image)(resources.GetObject("serverSettingsMenu.Image")));
            this.serverSettingsMenu.Name = "serverSettingsMenu";
            this.serverSettingsMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.serverSettingsMenu.Size = new System.Drawing.Size(226, 30);
            this.serverSettingsMenu.Text = "&Server Settings";
            this.serverSettingsMenu.Click += new System.EventHandler(this.ServerSettingsMenu_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.toolStripMenuItem4.Size = new System.Drawing.Size(223, 6);
            // 
            // importClassicConfigurationMenu
            // 
            this.importClassicConfigurationMenu.Image = ((System.Drawing.Image)(resources.GetObject("importClassicConfigurationMenu.Image")));
            this.importClassicConfigurationMenu.Name = "importClassicConfigurationMenu";
            this.importClassicConfigurationMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.importClassicConfigurationMenu.Size = new System.Drawing.Size(226, 30);
            this.importClassicConfigurationMenu.Text = "&Import Classic Configuration";
            this.importClassicConfigurationMenu.Click += new System.EventHandler(this.ImportClassicConfigurationMenu_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.toolStripMenuItem5.Size = new System.Drawing.Size(223, 6);
            // 
            // reloadShortcutUsageDataMenu
            // 
            this.reloadShortcutUsageDataMenu.Image = ((System.Drawing.Image)(resources.GetObject("reloadShortcutUsageDataMenu.Image")));
            this.reloadShortcutUsageDataMenu.Name = "reloadShortcutUsageDataMenu";
            this.reloadShortcutUsageDataMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.reloadShortcutUsageDataMenu.Size = new System.Drawing.Size(226, 30);
            this.reloadShortcutUsageDataMenu.Text = "&Reload Shortcut Usage Data";
            this.reloadShortcutUsageDataMenu.Click += new System.EventHandler(this.ReloadShortcutUsageDataMenu_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.toolStripMenuItem6.Size = new System.Drawing.Size(223, 6);
            // 
            // groupPolicyTemplatesMenu
            // 
            this.groupPolicyTemplatesMenu.Image = ((System.Drawing.Image)(resources.GetObject("groupPolicyTemplatesMenu.Image")));
            this.groupPolicyTemplatesMenu.Name = "groupPolicyTemplatesMenu";
            this.groupPolicyTemplatesMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.groupPolicyTemplatesMenu.Size = new System.Drawing.Size(226, 30);
            this.groupPolicyTemplatesMenu.Text = "Group Policy &Templates";
            this.groupPolicyTemplatesMenu.Click += new System.EventHandler(this.GroupPolicyTemplatesMenu_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewHelpMenu,
            this.helpMenuSeparator,
            this.aboutMenu});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(44, 20);
            this.helpMenu.Text = "&Help";
            // 
            // viewHelpMenu
            // 
            this.viewHelpMenu.Image = ((System.Drawing.Image)(resources.GetObject("viewHelpMenu.Image")));
            this.viewHelpMenu.Name = "viewHelpMenu";
            this.viewHelpMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.viewHelpMenu.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.viewHelpMenu.Size = new System.Drawing.Size(146, 30);
            this.viewHelpMenu.Text = "&View Help";
            this.viewHelpMenu.Click += new System.EventHandler(this.ViewHelpMenu_Click);
            // 
            // helpMenuSeparator
            // 
            this.helpMenuSeparator.Name = "helpMenuSeparator";
            this.helpMenuSeparator.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.helpMenuSeparator.Size = new System.Drawing.Size(143, 6);
            // 
            // aboutMenu
            // 
            this.aboutMenu.Name = "aboutMenu";
            this.aboutMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.aboutMenu.Size = new System.Drawing.Size(146, 30);
            this.aboutMenu.Text = "&About";
            this.aboutMenu.Click += new System.EventHandler(this.AboutMenu_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.Color.White;
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 64);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.treeView);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.shortcutsListViewPanel);
            this.splitContainer.Panel2.Controls.Add(this.listViewTitlePanel);
            this.splitContainer.Panel2.Controls.Add(this.titlePanelUI);
            this.splitContainer.Panel2.Controls.Add(this.favoritesPanel);
            this.splitContainer.Size = new System.Drawing.Size(1091, 648);
            this.splitContainer.SplitterDistance = 200;
            this.splitContainer.TabIndex = 1;
            this.splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitContainer_SplitterMoved);
            // 
            // treeView
            // 
            this.treeView.AllowDrop = true;
            this.treeView.AutoScrollOnDragDrop = true;
            this.treeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.FullRowSelect = true;
            this.treeView.HideSelection = false;
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.treeViewImageList;
            this.treeView.ItemHeight = 30;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.SelectedImageIndex = 0;
            this.treeView.ShowLines = false;
            this.treeView.Size = new System.Drawing.Size(198, 646);
            this.treeView.TabIndex = 0;
            this.treeView.UseWindowsExplorerStyle = true;
            this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TreeView_AfterLabelEdit);
            this.treeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TreeView_ItemDrag);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
            this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeView_DragDrop);
            this.treeView.DragOver += new System.Windows.Forms.DragEventHandler(this.TreeView_DragOver);
            this.treeView.DragLeave += new System.EventHandler(this.TreeView_DragLeave);
            this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeView_KeyDown);
            this.treeView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TreeView_KeyUp);
            this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseDown);
            // 
            // treeViewImageList
            // 
            this.treeViewImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.treeViewImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.treeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // shortcutsListViewPanel
            // 
            this.shortcutsListViewPanel.Controls.Add(this.shortcutsListViewPaddingPanel);
            this.shortcutsListViewPanel.Controls.Add(this.panel1);
            this.shortcutsListViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shortcutsListViewPanel.Location = new System.Drawing.Point(0, 190);
            this.shortcutsListViewPanel.Name = "shortcutsListViewPanel";
            this.shortcutsListViewPanel.Padding = new System.Windows.Forms.Padding(15, 15, 5, 15);
            this.shortcutsListViewPanel.Size = new System.Drawing.Size(765, 456);
            this.shortcutsListViewPanel.TabIndex = 5;
            // 
            // shortcutsListViewPaddingPanel
            // 
            this.shortcutsListViewPaddingPanel.Controls.Add(this.shortcutsListView);
            this.shortcutsListViewPaddingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shortcutsListViewPaddingPanel.Location = new System.Drawing.Point(15, 50);
            this.shortcutsListViewPaddingPanel.Name = "shortcutsListViewPaddingPanel";
            this.shortcutsListViewPaddingPanel.Padding = new System.Windows.Forms.Padding(10, 10, 1, 10);
            this.shortcutsListViewPaddingPanel.Size = new System.Drawing.Size(745, 391);
            this.shortcutsListViewPaddingPanel.TabIndex = 11;
            // 
            // shortcutsListView
            // 
            this.shortcutsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.shortcutsListView.ContextMenuStrip = this.contextMenu;
            this.shortcutsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shortcutsListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.shortcutsListView.FullRowSelect = true;
            this.shortcutsListView.HideSelection = false;
            this.shortcutsListView.LargeImageList = this.mediumImageList;
            this.shortcutsListView.Location = new System.Drawing.Point(10, 10);
            this.shortcutsListView.Name = "shortcutsListView";
            this.shortcutsListView.PreventDeselection = false;
            this.shortcutsListView.ShowItemToolTips = true;
            this.shortcutsListView.Size = new System.Drawing.Size(734, 371);
            this.shortcutsListView.SmallImageList = this.smallImageList;
            this.shortcutsListView.SortColumn = 0;
            this.shortcutsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.shortcutsListView.SortOnColumnClick = true;
            this.shortcutsListView.TabIndex = 4;
            this.shortcutsListView.TileSize = new System.Drawing.Size(276, 52);
            this.shortcutsListView.UseCompatibleStateImageBehavior = false;
            this.shortcutsListView.View = System.Windows.Forms.View.Tile;
            this.shortcutsListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.ShortcutsListView_AfterLabelEdit);
            this.shortcutsListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ShortcutsListView_ItemDrag);
            this.shortcutsListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ShortcutsListView_DragDrop);
            this.shortcutsListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ShortcutsListView_DragEnter);
            this.shortcutsListView.DoubleClick += new System.EventHandler(this.ShortcutsListView_DoubleClick);
            this.shortcutsListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortcutsListView_KeyDown);
            // 
            // contextMenu
            // 
            this.contextMenu.ItemPadding = 5;
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openContextMenu,
            this.openSeparatorContextMenu,
            this.newContextMenu,
            this.renameContextMenu,
            this.deleteContextMenu,
            this.duplicateContextMenu,
            this.repairContextMenu,
            this.favoriteSeparatorContextMenu,
            this.addUserFavoritesContextMenu,
            this.removeUserFavoritesContextMenu,
            this.repairSeparatorContextMenu,
            this.viewModeContextMenu,
            this.refreshContentMenu,
            this.viewModeSeparatorContextMenu,
            this.propertiesContextMenu});
            this.contextMenu.Name = "listViewContextMenu";
            this.contextMenu.Size = new System.Drawing.Size(189, 358);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);
            // 
            // openContextMenu
            // 
            this.openContextMenu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.openContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("openContextMenu.Image")));
            this.openContextMenu.Name = "openContextMenu";
            this.openContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.openContextMenu.Size = new System.Drawing.Size(188, 30);
            this.openContextMenu.Text = "Open";
            this.openContextMenu.Click += new System.EventHandler(this.OpenContextMenu_Click);
            // 
            // openSeparatorContextMenu
            // 
            this.openSeparatorContextMenu.Name = "openSeparatorContextMenu";
            this.openSeparatorContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.openSeparatorContextMenu.Size = new System.Drawing.Size(185, 6);
            // 
            // newContextMenu
            // 
            this.newContextMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newDirectoryShortcutContextMenu,
            this.newFileShortcutContextMenu,
            this.newWebShortcutContextMenu});
            this.newContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("newContextMenu.Image")));
            this.newContextMenu.Name = "newContextMenu";
            this.newContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.newContextMenu.Size = new System.Drawing.Size(188, 30);
            this.newContextMenu.Text = "New...";
            // 
            // newDirectoryShortcutContextMenu
            // 
            this.newDirectoryShortcutContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("newDirectoryShortcutContextMenu.Image")));
            this.newDirectoryShortcutContextMenu.Name = "newDirectoryShortcutContextMenu";
            this.newDirectoryShortcutContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.newDirectoryShortcutContextMenu.Size = new System.Drawing.Size(218, 30);
            this.newDirectoryShortcutContextMenu.Text = "Directory Shortcut";
            this.newDirectoryShortcutContextMenu.Click += new System.EventHandler(this.NewDirectoryShortcutContextMenu_Click);
            // 
            // newFileShortcutContextMenu
            // 
            this.newFileShortcutContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("newFileShortcutContextMenu.Image")));
            this.newFileShortcutContextMenu.Name = "newFileShortcutContextMenu";
            this.newFileShortcutContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.newFileShortcutContextMenu.Size = new System.Drawing.Size(218, 30);
            this.newFileShortcutContextMenu.Text = "File or Application Shortcut";
            this.newFileShortcutContextMenu.Click += new System.EventHandler(this.NewFileShortcutContextMenu_Click);
            // 
            // newWebShortcutContextMenu
            // 
            this.newWebShortcutContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("newWebShortcutContextMenu.Image")));
            this.newWebShortcutContextMenu.Name = "newWebShortcutContextMenu";
            this.newWebShortcutContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.newWebShortcutContextMenu.Size = new System.Drawing.Size(218, 30);
            this.newWebShortcutContextMenu.Text = "Web Shortcut";
            this.newWebShortcutContextMenu.Click += new System.EventHandler(this.NewWebShortcutContextMenu_Click);
            // 
            // renameContextMenu
            // 
            this.renameContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("renameContextMenu.Image")));
            this.renameContextMenu.Name = "renameContextMenu";
            this.renameContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.renameContextMenu.Size = new System.Drawing.Size(188, 30);
            this.renameContextMenu.Text = "Rename";
            this.renameContextMenu.Click += new System.EventHandler(this.RenameContextMenu_Click);
            // 
            // deleteContextMenu
            // 
            this.deleteContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("deleteContextMenu.Image")));
            this.deleteContextMenu.Name = "deleteContextMenu";
            this.deleteContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.deleteContextMenu.Size = new System.Drawing.Size(188, 30);
            this.deleteContextMenu.Text = "Delete";
            this.deleteContextMenu.Click += new System.EventHandler(this.DeleteContextMenu_Click);
            // 
            // duplicateContextMenu
            // 
            this.duplicateContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("duplicateContextMenu.Image")));
            this.duplicateContextMenu.Name = "duplicateContextMenu";
            this.duplicateContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.duplicateContextMenu.Size = new System.Drawing.Size(188, 30);
            this.duplicateContextMenu.Text = "Duplicate";
            this.duplicateContextMenu.Click += new System.EventHandler(this.DuplicateContextMenu_Click);
            // 
            // repairContextMenu
            // 
            this.repairContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("repairContextMenu.Image")));
            this.repairContextMenu.Name = "repairContextMenu";
            this.repairContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.repairContextMenu.Size = new System.Drawing.Size(188, 30);
            this.repairContextMenu.Text = "Repair";
            this.repairContextMenu.Click += new System.EventHandler(this.RepairContextMenu_Click);
            // 
            // favoriteSeparatorContextMenu
            // 
            this.favoriteSeparatorContextMenu.Name = "favoriteSeparatorContextMenu";
            this.favoriteSeparatorContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.favoriteSeparatorContextMenu.Size = new System.Drawing.Size(185, 6);
            // 
            // addUserFavoritesContextMenu
            // 
            this.addUserFavoritesContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("addUserFavoritesContextMenu.Image")));
            this.addUserFavoritesContextMenu.Name = "addUserFavoritesContextMenu";
            this.addUserFavoritesContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.addUserFavoritesContextMenu.Size = new System.Drawing.Size(188, 30);
            this.addUserFavoritesContextMenu.Text = "Add User Favorite";
            this.addUserFavoritesContextMenu.Click += new System.EventHandler(this.AddUserFavoritesContextMenu_Click);
            // 
            // removeUserFavoritesContextMenu
            // 
            this.removeUserFavoritesContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("removeUserFavoritesContextMenu.Image")));
            this.removeUserFavoritesContextMenu.Name = "removeUserFavoritesContextMenu";
            this.removeUserFavoritesContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.removeUserFavoritesContextMenu.Size = new System.Drawing.Size(188, 30);
            this.removeUserFavoritesContextMenu.Text = "Remove User Favorite";
            this.removeUserFavoritesContextMenu.Click += new System.EventHandler(this.RemoveUserFavoritesContextMenu_Click);
            // 
            // repairSeparatorContextMenu
            // 
            this.repairSeparatorContextMenu.Name = "repairSeparatorContextMenu";
            this.repairSeparatorContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.repairSeparatorContextMenu.Size = new System.Drawing.Size(185, 6);
            // 
            // viewModeContextMenu
            // 
            this.viewModeContextMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewLargeIconsContextMenu,
            this.viewMediumIconsContextMenu,
            this.viewDetailsContextMenu,
            this.viewTilesContextMenu});
            this.viewModeContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("viewModeContextMenu.Image")));
            this.viewModeContextMenu.Name = "viewModeContextMenu";
            this.viewModeContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.viewModeContextMenu.Size = new System.Drawing.Size(188, 30);
            this.viewModeContextMenu.Text = "View Mode";
            // 
            // viewLargeIconsContextMenu
            // 
            this.viewLargeIconsContextMenu.Name = "viewLargeIconsContextMenu";
            this.viewLargeIconsContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.viewLargeIconsContextMenu.Size = new System.Drawing.Size(150, 30);
            this.viewLargeIconsContextMenu.Text = "Large Icons";
            this.viewLargeIconsContextMenu.Click += new System.EventHandler(this.ContextMenuViewModeItemsMenu_Click);
            // 
            // viewMediumIconsContextMenu
            // 
            this.viewMediumIconsContextMenu.Name = "viewMediumIconsContextMenu";
            this.viewMediumIconsContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.viewMediumIconsContextMenu.Size = new System.Drawing.Size(150, 30);
            this.viewMediumIconsContextMenu.Text = "Medium Icons";
            this.viewMediumIconsContextMenu.Click += new System.EventHandler(this.ContextMenuViewModeItemsMenu_Click);
            // 
            // viewDetailsContextMenu
            // 
            this.viewDetailsContextMenu.Name = "viewDetailsContextMenu";
            this.viewDetailsContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.viewDetailsContextMenu.Size = new System.Drawing.Size(150, 30);
            this.viewDetailsContextMenu.Text = "Details";
            this.viewDetailsContextMenu.Click += new System.EventHandler(this.ContextMenuViewModeItemsMenu_Click);
            // 
            // viewTilesContextMenu
            // 
            this.viewTilesContextMenu.Checked = true;
            this.viewTilesContextMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.viewTilesContextMenu.Name = "viewTilesContextMenu";
            this.viewTilesContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.viewTilesContextMenu.Size = new System.Drawing.Size(150, 30);
            this.viewTilesContextMenu.Text = "Tiles";
            this.viewTilesContextMenu.Click += new System.EventHandler(this.ContextMenuViewModeItemsMenu_Click);
            // 
            // refreshContentMenu
            // 
            this.refreshContentMenu.Image = ((System.Drawing.Image)(resources.GetObject("refreshContentMenu.Image")));
            this.refreshContentMenu.Name = "refreshContentMenu";
            this.refreshContentMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.refreshContentMenu.Size = new System.Drawing.Size(188, 30);
            this.refreshContentMenu.Text = "Refresh";
            this.refreshContentMenu.Click += new System.EventHandler(this.RefreshContentMenu_Click);
            // 
            // viewModeSeparatorContextMenu
            // 
            this.viewModeSeparatorContextMenu.Name = "viewModeSeparatorContextMenu";
            this.viewModeSeparatorContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.viewModeSeparatorContextMenu.Size = new System.Drawing.Size(185, 6);
            // 
            // propertiesContextMenu
            // 
            this.propertiesContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("propertiesContextMenu.Image")));
            this.propertiesContextMenu.Name = "propertiesContextMenu";
            this.propertiesContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.propertiesContextMenu.Size = new System.Drawing.Size(188, 30);
            this.propertiesContextMenu.Text = "Properties";
            this.propertiesContextMenu.Click += new System.EventHandler(this.PropertiesContextMenu_Click);
            // 
            // mediumImageList
            // 
            this.mediumImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.mediumImageList.ImageSize = new System.Drawing.Size(48, 48);
            this.mediumImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // smallImageList
            // 
            this.smallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.smallImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.smallImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.shortcutCountLinePanel);
            this.panel1.Controls.Add(this.shortcutCountLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(15, 15);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(745, 35);
            this.panel1.TabIndex = 10;
            // 
            // shortcutCountLinePanel
            // 
            this.shortcutCountLinePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.shortcutCountLinePanel.BorderColor = System.Drawing.Color.Gainsboro;
            this.shortcutCountLinePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.shortcutCountLinePanel.BorderWidthBottom = 1;
            this.shortcutCountLinePanel.BorderWidthLeft = 1;
            this.shortcutCountLinePanel.BorderWidthRight = 1;
            this.shortcutCountLinePanel.BorderWidthTop = 1;
            this.shortcutCountLinePanel.Location = new System.Drawing.Point(139, 16);
            this.shortcutCountLinePanel.Name = "shortcutCountLinePanel";
            this.shortcutCountLinePanel.Padding = new System.Windows.Forms.Padding(1);
            this.shortcutCountLinePanel.PaddingControl = new System.Windows.Forms.Padding(0);
            this.shortcutCountLinePanel.Size = new System.Drawing.Size(538, 1);
            this.shortcutCountLinePanel.TabIndex = 10;
            // 
            // shortcutCountLabel
            // 
            this.shortcutCountLabel.AutoSize = true;
            this.shortcutCountLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.shortcutCountLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(50)))), ((int)(((byte)(100)))));
            this.shortcutCountLabel.Location = new System.Drawing.Point(-4, 6);
            this.shortcutCountLabel.Name = "shortcutCountLabel";
            this.shortcutCountLabel.Size = new System.Drawing.Size(137, 19);
            this.shortcutCountLabel.TabIndex = 9;
            this.shortcutCountLabel.Text = "[SHORTCUT_COUNT]";
            // 
            // listViewTitlePanel
            // 
            this.listViewTitlePanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.listViewTitlePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewTitlePanel.BorderWidthBottom = 0;
            this.listViewTitlePanel.BorderWidthLeft = 0;
            this.listViewTitlePanel.BorderWidthRight = 0;
            this.listViewTitlePanel.BorderWidthTop = 0;
            this.listViewTitlePanel.Controls.Add(this.searchUI);
            this.listViewTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.listViewTitlePanel.Location = new System.Drawing.Point(0, 150);
            this.listViewTitlePanel.Name = "listViewTitlePanel";
            this.listViewTitlePanel.PaddingControl = new System.Windows.Forms.Padding(0);
            this.listViewTitlePanel.Size = new System.Drawing.Size(765, 40);
            this.listViewTitlePanel.TabIndex = 3;
            // 
            // searchUI
            // 
            this.searchUI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchUI.FontName = "Segoe UI";
            this.searchUI.Location = new System.Drawing.Point(15, 6);
            this.searchUI.MaximumSize = new System.Drawing.Size(600, 30);
            this.searchUI.MinimumSize = new System.Drawing.Size(350, 30);
            this.searchUI.Name = "searchUI";
            this.searchUI.PlaceholderText = "Search all shortcuts";
            this.searchUI.SearchText = "";
            this.searchUI.Size = new System.Drawing.Size(600, 30);
            this.searchUI.TabIndex = 6;
            this.searchUI.SearchTextChanged += new CALSANEX.XIA.Links.Client.SearchUI.SearchTextChangedEventHandler(this.SearchUI_SearchTextChanged);
            // 
            // titlePanelUI
            // 
            this.titlePanelUI.BackColor = System.Drawing.Color.White;
            this.titlePanelUI.Description = "XIA Links is an easy to use desktop icon manager which helps organizations centra" +
    "lly manage which shortcuts are shown to users.";
            this.titlePanelUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanelUI.FontName = "Segoe UI Semilight";
            this.titlePanelUI.Location = new System.Drawing.Point(0, 0);
            this.titlePanelUI.Name = "titlePanelUI";
            this.titlePanelUI.Size = new System.Drawing.Size(765, 150);
            this.titlePanelUI.TabIndex = 4;
            this.titlePanelUI.Title = "XIA Links Client";
            // 
            // favoritesPanel
            // 
            this.favoritesPanel.BorderColor = System.Drawing.Color.LightGray;
            this.favoritesPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.favoritesPanel.BorderWidthBottom = 0;
            this.favoritesPanel.BorderWidthLeft = 1;
            this.favoritesPanel.BorderWidthRight = 0;
            this.favoritesPanel.BorderWidthTop = 0;
            this.favoritesPanel.Controls.Add(this.favoritesPaddingPanel);
            this.favoritesPanel.Controls.Add(this.favoritesTitlePanel);
            this.favoritesPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.favoritesPanel.Location = new System.Drawing.Point(765, 0);
            this.favoritesPanel.Name = "favoritesPanel";
            this.favoritesPanel.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.favoritesPanel.PaddingControl = new System.Windows.Forms.Padding(0);
            this.favoritesPanel.Size = new System.Drawing.Size(120, 646);
            this.favoritesPanel.TabIndex = 8;
            // 
            // favoritesPaddingPanel
            // 
            this.favoritesPaddingPanel.Controls.Add(this.favoritesListView);
            this.favoritesPaddingPanel.Controls.Add(this.favoritesTreeView);
            this.favoritesPaddingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.favoritesPaddingPanel.Location = new System.Drawing.Point(1, 41);
            this.favoritesPaddingPanel.Name = "favoritesPaddingPanel";
            this.favoritesPaddingPanel.Padding = new System.Windows.Forms.Padding(10);
            this.favoritesPaddingPanel.Size = new System.Drawing.Size(119, 605);
            this.favoritesPaddingPanel.TabIndex = 0;
            // 
            // favoritesListView
            // 
            this.favoritesListView.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.favoritesListView.BackColor = System.Drawing.Color.White;
            this.favoritesListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.favoritesListView.ContextMenuStrip = this.favoritesContextMenu;
            this.favoritesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.favoritesListView.FullRowSelect = true;
            this.favoritesListView.HideSelection = false;
            this.favoritesListView.LargeImageList = this.mediumImageList;
            this.favoritesListView.Location = new System.Drawing.Point(10, 381);
            this.favoritesListView.MultiSelect = false;
            this.favoritesListView.Name = "favoritesListView";
            this.favoritesListView.PreventDeselection = false;
            this.favoritesListView.ShowGroups = false;
            this.favoritesListView.ShowItemToolTips = true;
            this.favoritesListView.Size = new System.Drawing.Size(99, 214);
            this.favoritesListView.SmallImageList = this.smallImageList;
            this.favoritesListView.SortColumn = 0;
            this.favoritesListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.favoritesListView.SortOnColumnClick = true;
            this.favoritesListView.TabIndex = 8;
            this.favoritesListView.UseCompatibleStateImageBehavior = false;
            this.favoritesListView.View = System.Windows.Forms.View.Tile;
            this.favoritesListView.DoubleClick += new System.EventHandler(this.FavoritesListView_DoubleClick);
            this.favoritesListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FavoritesListView_KeyDown);
            // 
            // favoritesContextMenu
            // 
            this.favoritesContextMenu.ItemPadding = 5;
            this.favoritesContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFavoriteContextMenu,
            this.favoritesContextMenuSeparatorContextMenu,
            this.removeUserFavoriteContextMenu});
            this.favoritesContextMenu.Name = "listViewContextMenu";
            this.favoritesContextMenu.Size = new System.Drawing.Size(189, 92);
            this.favoritesContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.FavoritesContextMenu_Opening);
            // 
            // openFavoriteContextMenu
            // 
            this.openFavoriteContextMenu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.openFavoriteContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("openFavoriteContextMenu.Image")));
            this.openFavoriteContextMenu.Name = "openFavoriteContextMenu";
            this.openFavoriteContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.openFavoriteContextMenu.Size = new System.Drawing.Size(188, 30);
            this.openFavoriteContextMenu.Text = "Open";
            this.openFavoriteContextMenu.Click += new System.EventHandler(this.OpenFavoriteContextMenu_Click);
            // 
            // favoritesContextMenuSeparatorContextMenu
            // 
            this.favoritesContextMenuSeparatorContextMenu.Name = "favoritesContextMenuSeparatorContextMenu";
            this.favoritesContextMenuSeparatorContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.favoritesContextMenuSeparatorContextMenu.Size = new System.Drawing.Size(185, 6);
            // 
            // removeUserFavoriteContextMenu
            // 
            this.removeUserFavoriteContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("removeUserFavoriteContextMenu.Image")));
            this.removeUserFavoriteContextMenu.Name = "removeUserFavoriteContextMenu";
            this.removeUserFavoriteContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.removeUserFavoriteContextMenu.Size = new System.Drawing.Size(188, 30);
            this.removeUserFavoriteContextMenu.Text = "Remove User Favorite";
            this.removeUserFavoriteContextMenu.Click += new System.EventHandler(this.RemoveUserFavoriteContextMenu_Click);
            // 
            // favoritesTreeView
            // 
            this.favoritesTreeView.AllowDrop = true;
            this.favoritesTreeView.AutoScrollOnDragDrop = true;
            this.favoritesTreeView.BackColor = System.Drawing.Color.White;
            this.favoritesTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.favoritesTreeView.ContextMenuStrip = this.favoritesContextMenu;
            this.favoritesTreeView.Dock = System.Windows.Forms.DockStyle.Top;
            this.favoritesTreeView.FullRowSelect = true;
            this.favoritesTreeView.HideSelection = false;
            this.favoritesTreeView.ImageIndex = 0;
            this.favoritesTreeView.ImageList = this.smallImageList;
            this.favoritesTreeView.ItemHeight = 30;
            this.favoritesTreeView.Location = new System.Drawing.Point(10, 10);
            this.favoritesTreeView.Name = "favoritesTreeView";
            this.favoritesTreeView.SelectedImageIndex = 0;
            this.favoritesTreeView.ShowLines = false;
            this.favoritesTreeView.ShowPlusMinus = false;
            this.favoritesTreeView.ShowRootLines = false;
            this.favoritesTreeView.Size = new System.Drawing.Size(99, 371);
            this.favoritesTreeView.TabIndex = 9;
            this.favoritesTreeView.UseWindowsExplorerStyle = true;
            this.favoritesTreeView.Visible = false;
            this.favoritesTreeView.DoubleClick += new System.EventHandler(this.FavoritesTreeView_DoubleClick);
            this.favoritesTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FavoritesTreeView_KeyDown);
            this.favoritesTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FavoritesTreeView_MouseDown);
            // 
            // favoritesTitlePanel
            // 
            this.favoritesTitlePanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(158)))));
            this.favoritesTitlePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.favoritesTitlePanel.BorderWidthBottom = 1;
            this.favoritesTitlePanel.BorderWidthLeft = 0;
            this.favoritesTitlePanel.BorderWidthRight = 0;
            this.favoritesTitlePanel.BorderWidthTop = 0;
            this.favoritesTitlePanel.Controls.Add(this.favoritesTitleLabel);
            this.favoritesTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.favoritesTitlePanel.ForeColor = System.Drawing.Color.Black;
            this.favoritesTitlePanel.Location = new System.Drawing.Point(1, 0);
            this.favoritesTitlePanel.Name = "favoritesTitlePanel";
            this.favoritesTitlePanel.Padding = new System.Windows.Forms.Padding(4, 8, 0, 1);
            this.favoritesTitlePanel.PaddingControl = new System.Windows.Forms.Padding(4, 8, 0, 0);
            this.favoritesTitlePanel.Size = new System.Drawing.Size(119, 41);
            this.favoritesTitlePanel.TabIndex = 1;
            // 
            // favoritesTitleLabel
            // 
            this.favoritesTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.favoritesTitleLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.favoritesTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(50)))), ((int)(((byte)(100)))));
            this.favoritesTitleLabel.Location = new System.Drawing.Point(4, 8);
            this.favoritesTitleLabel.Name = "favoritesTitleLabel";
            this.favoritesTitleLabel.Size = new System.Drawing.Size(115, 32);
            this.favoritesTitleLabel.TabIndex = 1;
            this.favoritesTitleLabel.Text = "Favorites";
            this.favoritesTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // largeImageList
            // 
            this.largeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.largeImageList.ImageSize = new System.Drawing.Size(96, 96);
            this.largeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // treeViewContextMenu
            // 
            this.treeViewContextMenu.ItemPadding = 5;
            this.treeViewContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newSectionTreeViewContextMenu,
            this.toolStripMenuItem9,
            this.renameTreeViewContextMenu,
            this.deleteTreeViewContextMenu,
            this.toolStripMenuItem8,
            this.propertiesTreeViewContextMenu});
            this.treeViewContextMenu.Name = "contextMenuStrip1";
            this.treeViewContextMenu.Size = new System.Drawing.Size(141, 136);
            // 
            // newSectionTreeViewContextMenu
            // 
            this.newSectionTreeViewContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("newSectionTreeViewContextMenu.Image")));
            this.newSectionTreeViewContextMenu.Name = "newSectionTreeViewContextMenu";
            this.newSectionTreeViewContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.newSectionTreeViewContextMenu.Size = new System.Drawing.Size(140, 30);
            this.newSectionTreeViewContextMenu.Text = "New Section";
            this.newSectionTreeViewContextMenu.Click += new System.EventHandler(this.NewSectionTreeViewContextMenu_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.toolStripMenuItem9.Size = new System.Drawing.Size(137, 6);
            // 
            // renameTreeViewContextMenu
            // 
            this.renameTreeViewContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("renameTreeViewContextMenu.Image")));
            this.renameTreeViewContextMenu.Name = "renameTreeViewContextMenu";
            this.renameTreeViewContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.renameTreeViewContextMenu.Size = new System.Drawing.Size(140, 30);
            this.renameTreeViewContextMenu.Text = "Rename";
            this.renameTreeViewContextMenu.Click += new System.EventHandler(this.RenameTreeViewContextMenu_Click);
            // 
            // deleteTreeViewContextMenu
            // 
            this.deleteTreeViewContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("deleteTreeViewContextMenu.Image")));
            this.deleteTreeViewContextMenu.Name = "deleteTreeViewContextMenu";
            this.deleteTreeViewContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.deleteTreeViewContextMenu.Size = new System.Drawing.Size(140, 30);
            this.deleteTreeViewContextMenu.Text = "Delete";
            this.deleteTreeViewContextMenu.Click += new System.EventHandler(this.DeleteTreeViewContextMenu_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.toolStripMenuItem8.Size = new System.Drawing.Size(137, 6);
            // 
            // propertiesTreeViewContextMenu
            // 
            this.propertiesTreeViewContextMenu.Image = ((System.Drawing.Image)(resources.GetObject("propertiesTreeViewContextMenu.Image")));
            this.propertiesTreeViewContextMenu.Name = "propertiesTreeViewContextMenu";
            this.propertiesTreeViewContextMenu.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.propertiesTreeViewContextMenu.Size = new System.Drawing.Size(140, 30);
            this.propertiesTreeViewContextMenu.Text = "Properties";
            this.propertiesTreeViewContextMenu.Click += new System.EventHandler(this.PropertiesTreeViewContextMenu_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 712);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1091, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Image = ((System.Drawing.Image)(resources.GetObject("statusLabel.Image")));
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(81, 17);
            this.statusLabel.Text = "Connected";
            // 
            // autoReconnectTimer
            // 
            this.autoReconnectTimer.Enabled = true;
            this.autoReconnectTimer.Interval = 5000;
            this.autoReconnectTimer.Tick += new System.EventHandler(this.AutoReconnectTimer_Tick);
            // 
            // headerPanelUI
            // 
            this.headerPanelUI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.headerPanelUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanelUI.Location = new System.Drawing.Point(0, 24);
            this.headerPanelUI.Name = "headerPanelUI";
            this.headerPanelUI.Size = new System.Drawing.Size(1091, 40);
            this.headerPanelUI.TabIndex = 3;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1091, 734);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.headerPanelUI);
            this.Controls.Add(this.menuStrip);
            this.helpProvider.SetHelpKeyword(this, "10");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(750, 450);
            this.Name = "MainForm";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XIA Links";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.shortcutsListViewPanel.ResumeLayout(false);
            this.shortcutsListViewPaddingPanel.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.listViewTitlePanel.ResumeLayout(false);
            this.favoritesPanel.ResumeLayout(false);
            this.favoritesPaddingPanel.ResumeLayout(false);
            this.favoritesContextMenu.ResumeLayout(false);
            this.favoritesTitlePanel.ResumeLayout(false);
            this.treeViewContextMenu.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
