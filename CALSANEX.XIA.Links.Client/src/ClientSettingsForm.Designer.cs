using CALSANEX.XIA.Links.Client.UserControls.ClientSettings;

namespace CALSANEX.XIA.Links.Client
{
    partial class ClientSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientSettingsForm));
            this.controlsPanel = new CALSANEX.Windows.UI.AdvancedPanel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.tabControl = new CALSANEX.Windows.UI.AdvancedTabControl();
            this.generalSettingsTab = new System.Windows.Forms.TabPage();
            this.dragAndDropSettingsTab = new System.Windows.Forms.TabPage();
            this.favoritesSettingsTab = new System.Windows.Forms.TabPage();
            this.headerPanelSettingsTab = new System.Windows.Forms.TabPage();
            this.homePageSettingsTab = new System.Windows.Forms.TabPage();
            this.localizationTab = new System.Windows.Forms.TabPage();
            this.menuTab = new System.Windows.Forms.TabPage();
            this.navigationSettingsTab = new System.Windows.Forms.TabPage();
            this.offlineModeSettingsTab = new System.Windows.Forms.TabPage();
            this.permissionsTab = new System.Windows.Forms.TabPage();
            this.searchSettingsTab = new System.Windows.Forms.TabPage();
            this.shortcutProcessorTab = new System.Windows.Forms.TabPage();
            this.titlePanelSettingsTab = new System.Windows.Forms.TabPage();
            this.viewSettingsTab = new System.Windows.Forms.TabPage();
            this.windowSettingsTab = new System.Windows.Forms.TabPage();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.generalSettingsUI = new ClientGeneralSettingsUI();
            this.dragAndDropSettingsUI = new ClientDragAndDropSettingsUI();
            this.favoritesSettingsUI = new ClientFavoritesSettingsUI();
            this.headerPanelSettingsUI = new CALSANEX.XIA.Links.Client.UserControls.ClientSettings.ClientHeaderPanelSettingsUI();
            this.homePageSettingsUI = new ClientHomePageSettingsUI();
            this.localizationSettingsUI = new ClientLocalizationSettingsUI();
            this.menuSettingsUI = new ClientMenuSettingsUI();
            this.navigationSettingsUI = new CALSANEX.XIA.Links.Client.UserControls.ClientSettings.ClientNavigationSettingsUI();
            this.offlineModeSettingsUI = new ClientOfflineModeSettingsUI();
            this.clientPermissionsUI = new ClientPermissionsUI();
            this.searchSettingsUI = new ClientSearchSettingsUI();
            this.shortcutProcessorSettingsUI = new ClientShortcutProcessorSettingsUI();
            this.titlePanelSettingsUI = new ClientTitlePanelSettingsUI();
            this.viewSettingsUI = new ClientViewSettingsUI();
            this.windowSettingsUI = new ClientWindowSettingsUI();
            this.controlsPanel.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.generalSettingsTab.SuspendLayout();
            this.dragAndDropSettingsTab.SuspendLayout();
            this.favoritesSettingsTab.SuspendLayout();
            this.headerPanelSettingsTab.SuspendLayout();
            this.homePageSettingsTab.SuspendLayout();
            this.localizationTab.SuspendLayout();
            this.menuTab.SuspendLayout();
            this.navigationSettingsTab.SuspendLayout();
            this.offlineModeSettingsTab.SuspendLayout();
            this.permissionsTab.SuspendLayout();
            this.searchSettingsTab.SuspendLayout();
            this.shortcutProcessorTab.SuspendLayout();
            this.titlePanelSettingsTab.SuspendLayout();
            this.viewSettingsTab.SuspendLayout();
            this.windowSettingsTab.SuspendLayout();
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
            this.controlsPanel.Location = new System.Drawing.Point(0, 548);
            this.controlsPanel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.controlsPanel.Name = "controlsPanel";
            this.controlsPanel.PaddingControl = new System.Windows.Forms.Padding(0);
            this.controlsPanel.Size = new System.Drawing.Size(504, 43);
            this.controlsPanel.TabIndex = 2;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(288, 3);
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
            this.cancelButton.Location = new System.Drawing.Point(394, 3);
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
            this.panelMain.Size = new System.Drawing.Size(504, 548);
            this.panelMain.TabIndex = 4;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.generalSettingsTab);
            this.tabControl.Controls.Add(this.dragAndDropSettingsTab);
            this.tabControl.Controls.Add(this.favoritesSettingsTab);
            this.tabControl.Controls.Add(this.headerPanelSettingsTab);
            this.tabControl.Controls.Add(this.homePageSettingsTab);
            this.tabControl.Controls.Add(this.localizationTab);
            this.tabControl.Controls.Add(this.menuTab);
            this.tabControl.Controls.Add(this.navigationSettingsTab);
            this.tabControl.Controls.Add(this.offlineModeSettingsTab);
            this.tabControl.Controls.Add(this.permissionsTab);
            this.tabControl.Controls.Add(this.searchSettingsTab);
            this.tabControl.Controls.Add(this.shortcutProcessorTab);
            this.tabControl.Controls.Add(this.titlePanelSettingsTab);
            this.tabControl.Controls.Add(this.viewSettingsTab);
            this.tabControl.Controls.Add(this.windowSettingsTab);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(6, 6);
            this.tabControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(492, 536);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl.TabIndex = 4;
            this.tabControl.TabsEnabled = true;
            // 
            // generalSettingsTab
            // 
            this.generalSettingsTab.BackColor = System.Drawing.Color.White;
            this.generalSettingsTab.Controls.Add(this.generalSettingsUI);
            this.helpProvider.SetHelpKeyword(this.generalSettingsTab, "7");
            this.helpProvider.SetHelpNavigator(this.generalSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.generalSettingsTab.Location = new System.Drawing.Point(4, 64);
            this.generalSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.generalSettingsTab.Name = "generalSettingsTab";
            this.generalSettingsTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.generalSettingsTab, true);
            this.generalSettingsTab.Size = new System.Drawing.Size(484, 468);
            this.generalSettingsTab.TabIndex = 0;
            this.generalSettingsTab.Text = "General";
            // 
            // dragAndDropSettingsTab
            // 
            this.dragAndDropSettingsTab.BackColor = System.Drawing.Color.White;
            this.dragAndDropSettingsTab.Controls.Add(this.dragAndDropSettingsUI);
            this.helpProvider.SetHelpKeyword(this.dragAndDropSettingsTab, "13");
            this.helpProvider.SetHelpNavigator(this.dragAndDropSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.dragAndDropSettingsTab.Location = new System.Drawing.Point(4, 24);
            this.dragAndDropSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dragAndDropSettingsTab.Name = "dragAndDropSettingsTab";
            this.dragAndDropSettingsTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.dragAndDropSettingsTab, true);
            this.dragAndDropSettingsTab.Size = new System.Drawing.Size(484, 508);
            this.dragAndDropSettingsTab.TabIndex = 1;
            this.dragAndDropSettingsTab.Text = "Drag and Drop";
            // 
            // favoritesSettingsTab
            // 
            this.favoritesSettingsTab.BackColor = System.Drawing.Color.White;
            this.favoritesSettingsTab.Controls.Add(this.favoritesSettingsUI);
            this.helpProvider.SetHelpKeyword(this.favoritesSettingsTab, "127");
            this.helpProvider.SetHelpNavigator(this.favoritesSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.favoritesSettingsTab.Location = new System.Drawing.Point(4, 24);
            this.favoritesSettingsTab.Name = "favoritesSettingsTab";
            this.favoritesSettingsTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.favoritesSettingsTab, true);
            this.favoritesSettingsTab.Size = new System.Drawing.Size(484, 508);
            this.favoritesSettingsTab.TabIndex = 14;
            this.favoritesSettingsTab.Text = "Favorites";
            // 
            // headerPanelSettingsTab
            // 
            this.headerPanelSettingsTab.BackColor = System.Drawing.Color.White;
            this.headerPanelSettingsTab.Controls.Add(this.headerPanelSettingsUI);
            this.helpProvider.SetHelpKeyword(this.headerPanelSettingsTab, "123");
            this.helpProvider.SetHelpNavigator(this.headerPanelSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.headerPanelSettingsTab.Location = new System.Drawing.Point(4, 24);
            this.headerPanelSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.headerPanelSettingsTab.Name = "headerPanelSettingsTab";
            this.headerPanelSettingsTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.headerPanelSettingsTab, true);
            this.headerPanelSettingsTab.Size = new System.Drawing.Size(484, 508);
            this.headerPanelSettingsTab.TabIndex = 13;
            this.headerPanelSettingsTab.Text = "Header Panel";
            // 
            // homePageSettingsTab
            // 
            this.homePageSettingsTab.BackColor = System.Drawing.Color.White;
            this.homePageSettingsTab.Controls.Add(this.homePageSettingsUI);
            this.helpProvider.SetHelpKeyword(this.homePageSettingsTab, "16");
            this.helpProvider.SetHelpNavigator(this.homePageSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.homePageSettingsTab.Location = new System.Drawing.Point(4, 24);
            this.homePageSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.homePageSettingsTab.Name = "homePageSettingsTab";
            this.homePageSettingsTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.homePageSettingsTab, true);
            this.homePageSettingsTab.Size = new System.Drawing.Size(484, 508);
            this.homePageSettingsTab.TabIndex = 2;
            this.homePageSettingsTab.Text = "Home";
            // 
            // localizationTab
            // 
            this.localizationTab.BackColor = System.Drawing.Color.White;
            this.localizationTab.Controls.Add(this.localizationSettingsUI);
            this.helpProvider.SetHelpKeyword(this.localizationTab, "38");
            this.helpProvider.SetHelpNavigator(this.localizationTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.localizationTab.Location = new System.Drawing.Point(4, 24);
            this.localizationTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.localizationTab.Name = "localizationTab";
            this.localizationTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.localizationTab, true);
            this.localizationTab.Size = new System.Drawing.Size(484, 508);
            this.localizationTab.TabIndex = 11;
            this.localizationTab.Text = "Localization";
            // 
            // menuTab
            // 
            this.menuTab.BackColor = System.Drawing.Color.White;
            this.menuTab.Controls.Add(this.menuSettingsUI);
            this.helpProvider.SetHelpKeyword(this.menuTab, "35");
            this.helpProvider.SetHelpNavigator(this.menuTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.menuTab.Location = new System.Drawing.Point(4, 24);
            this.menuTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.menuTab.Name = "menuTab";
            this.menuTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.menuTab, true);
            this.menuTab.Size = new System.Drawing.Size(484, 508);
            this.menuTab.TabIndex = 10;
            this.menuTab.Text = "Menu";
            // 
            // navigationSettingsTab
            // 
            this.navigationSettingsTab.BackColor = System.Drawing.Color.White;
            this.navigationSettingsTab.Controls.Add(this.navigationSettingsUI);
            this.helpProvider.SetHelpKeyword(this.navigationSettingsTab, "122");
            this.helpProvider.SetHelpNavigator(this.navigationSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.navigationSettingsTab.Location = new System.Drawing.Point(4, 44);
            this.navigationSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.navigationSettingsTab.Name = "navigationSettingsTab";
            this.navigationSettingsTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.navigationSettingsTab, true);
            this.navigationSettingsTab.Size = new System.Drawing.Size(484, 488);
            this.navigationSettingsTab.TabIndex = 12;
            this.navigationSettingsTab.Text = "Navigation";
            // 
            // offlineModeSettingsTab
            // 
            this.offlineModeSettingsTab.BackColor = System.Drawing.Color.White;
            this.offlineModeSettingsTab.Controls.Add(this.offlineModeSettingsUI);
            this.helpProvider.SetHelpKeyword(this.offlineModeSettingsTab, "39");
            this.helpProvider.SetHelpNavigator(this.offlineModeSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.offlineModeSettingsTab.Location = new System.Drawing.Point(4, 44);
            this.offlineModeSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.offlineModeSettingsTab.Name = "offlineModeSettingsTab";
            this.offlineModeSettingsTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.offlineModeSettingsTab, true);
            this.offlineModeSettingsTab.Size = new System.Drawing.Size(484, 488);
            this.offlineModeSettingsTab.TabIndex = 3;
            this.offlineModeSettingsTab.Text = "Offline";
            // 
            // permissionsTab
            // 
            this.permissionsTab.BackColor = System.Drawing.Color.White;
            this.permissionsTab.Controls.Add(this.clientPermissionsUI);
            this.helpProvider.SetHelpKeyword(this.permissionsTab, "40");
            this.helpProvider.SetHelpNavigator(this.permissionsTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.permissionsTab.Location = new System.Drawing.Point(4, 44);
            this.permissionsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.permissionsTab.Name = "permissionsTab";
            this.permissionsTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.permissionsTab, true);
            this.permissionsTab.Size = new System.Drawing.Size(484, 488);
            this.permissionsTab.TabIndex = 9;
            this.permissionsTab.Text = "Permissions";
            // 
            // searchSettingsTab
            // 
            this.searchSettingsTab.BackColor = System.Drawing.Color.White;
            this.searchSettingsTab.Controls.Add(this.searchSettingsUI);
            this.helpProvider.SetHelpKeyword(this.searchSettingsTab, "42");
            this.helpProvider.SetHelpNavigator(this.searchSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.searchSettingsTab.Location = new System.Drawing.Point(4, 44);
            this.searchSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.searchSettingsTab.Name = "searchSettingsTab";
            this.searchSettingsTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.searchSettingsTab, true);
            this.searchSettingsTab.Size = new System.Drawing.Size(484, 488);
            this.searchSettingsTab.TabIndex = 4;
            this.searchSettingsTab.Text = "Search";
            // 
            // shortcutProcessorTab
            // 
            this.shortcutProcessorTab.BackColor = System.Drawing.Color.White;
            this.shortcutProcessorTab.Controls.Add(this.shortcutProcessorSettingsUI);
            this.helpProvider.SetHelpKeyword(this.shortcutProcessorTab, "44");
            this.helpProvider.SetHelpNavigator(this.shortcutProcessorTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.shortcutProcessorTab.Location = new System.Drawing.Point(4, 44);
            this.shortcutProcessorTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shortcutProcessorTab.Name = "shortcutProcessorTab";
            this.shortcutProcessorTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.shortcutProcessorTab, true);
            this.shortcutProcessorTab.Size = new System.Drawing.Size(484, 488);
            this.shortcutProcessorTab.TabIndex = 8;
            this.shortcutProcessorTab.Text = "Shortcut Processor";
            // 
            // titlePanelSettingsTab
            // 
            this.titlePanelSettingsTab.BackColor = System.Drawing.Color.White;
            this.titlePanelSettingsTab.Controls.Add(this.titlePanelSettingsUI);
            this.helpProvider.SetHelpKeyword(this.titlePanelSettingsTab, "45");
            this.helpProvider.SetHelpNavigator(this.titlePanelSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.titlePanelSettingsTab.Location = new System.Drawing.Point(4, 44);
            this.titlePanelSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.titlePanelSettingsTab.Name = "titlePanelSettingsTab";
            this.titlePanelSettingsTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.titlePanelSettingsTab, true);
            this.titlePanelSettingsTab.Size = new System.Drawing.Size(484, 488);
            this.titlePanelSettingsTab.TabIndex = 7;
            this.titlePanelSettingsTab.Text = "Title";
            // 
            // viewSettingsTab
            // 
            this.viewSettingsTab.BackColor = System.Drawing.Color.White;
            this.viewSettingsTab.Controls.Add(this.viewSettingsUI);
            this.helpProvider.SetHelpKeyword(this.viewSettingsTab, "46");
            this.helpProvider.SetHelpNavigator(this.viewSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.viewSettingsTab.Location = new System.Drawing.Point(4, 44);
            this.viewSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.viewSettingsTab.Name = "viewSettingsTab";
            this.viewSettingsTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.viewSettingsTab, true);
            this.viewSettingsTab.Size = new System.Drawing.Size(484, 488);
            this.viewSettingsTab.TabIndex = 5;
            this.viewSettingsTab.Text = "View";
            // 
            // windowSettingsTab
            // 
            this.windowSettingsTab.BackColor = System.Drawing.Color.White;
            this.windowSettingsTab.Controls.Add(this.windowSettingsUI);
            this.helpProvider.SetHelpKeyword(this.windowSettingsTab, "37");
            this.helpProvider.SetHelpNavigator(this.windowSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.windowSettingsTab.Location = new System.Drawing.Point(4, 64);
            this.windowSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.windowSettingsTab.Name = "windowSettingsTab";
            this.windowSettingsTab.Padding = new System.Windows.Forms.Padding(12);
            this.helpProvider.SetShowHelp(this.windowSettingsTab, true);
            this.windowSettingsTab.Size = new System.Drawing.Size(484, 468);
            this.windowSettingsTab.TabIndex = 6;
            this.windowSettingsTab.Text = "Window";
            // 
            // generalSettingsUI
            // 
            this.generalSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.generalSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.generalSettingsUI.Name = "generalSettingsUI";
            this.generalSettingsUI.Size = new System.Drawing.Size(460, 444);
            this.generalSettingsUI.TabIndex = 0;
            // 
            // dragAndDropSettingsUI
            // 
            this.dragAndDropSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dragAndDropSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.dragAndDropSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dragAndDropSettingsUI.Name = "dragAndDropSettingsUI";
            this.dragAndDropSettingsUI.Size = new System.Drawing.Size(460, 484);
            this.dragAndDropSettingsUI.TabIndex = 0;
            // 
            // favoritesSettingsUI
            // 
            this.favoritesSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.favoritesSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.favoritesSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.favoritesSettingsUI.Name = "favoritesSettingsUI";
            this.favoritesSettingsUI.Size = new System.Drawing.Size(460, 484);
            this.favoritesSettingsUI.TabIndex = 0;
            // 
            // headerPanelSettingsUI
            // 
            this.headerPanelSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerPanelSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.headerPanelSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.headerPanelSettingsUI.Name = "headerPanelSettingsUI";
            this.headerPanelSettingsUI.Size = new System.Drawing.Size(460, 484);
            this.headerPanelSettingsUI.TabIndex = 0;
            // 
            // homePageSettingsUI
            // 
            this.homePageSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.homePageSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.homePageSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.homePageSettingsUI.Name = "homePageSettingsUI";
            this.homePageSettingsUI.Size = new System.Drawing.Size(460, 484);
            this.homePageSettingsUI.TabIndex = 0;
            // 
            // localizationSettingsUI
            // 
            this.localizationSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localizationSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.localizationSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.localizationSettingsUI.Name = "localizationSettingsUI";
            this.localizationSettingsUI.Size = new System.Drawing.Size(460, 484);
            this.localizationSettingsUI.TabIndex = 0;
            // 
            // menuSettingsUI
            // 
            this.menuSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.menuSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.menuSettingsUI.Name = "menuSettingsUI";
            this.menuSettingsUI.Size = new System.Drawing.Size(460, 484);
            this.menuSettingsUI.TabIndex = 0;
            // 
            // navigationSettingsUI
            // 
            this.navigationSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.navigationSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.navigationSettingsUI.Name = "navigationSettingsUI";
            this.navigationSettingsUI.Size = new System.Drawing.Size(460, 464);
            this.navigationSettingsUI.TabIndex = 0;
            // 
            // offlineModeSettingsUI
            // 
            this.offlineModeSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.offlineModeSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.offlineModeSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.offlineModeSettingsUI.Name = "offlineModeSettingsUI";
            this.offlineModeSettingsUI.Size = new System.Drawing.Size(460, 464);
            this.offlineModeSettingsUI.TabIndex = 0;
            // 
            // clientPermissionsUI
            // 
            this.clientPermissionsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPermissionsUI.Location = new System.Drawing.Point(12, 12);
            this.clientPermissionsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.clientPermissionsUI.Name = "clientPermissionsUI";
            this.clientPermissionsUI.Size = new System.Drawing.Size(460, 464);
            this.clientPermissionsUI.TabIndex = 0;
            // 
            // searchSettingsUI
            // 
            this.searchSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.searchSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.searchSettingsUI.Name = "searchSettingsUI";
            this.searchSettingsUI.Size = new System.Drawing.Size(460, 464);
            this.searchSettingsUI.TabIndex = 2;
            // 
            // shortcutProcessorSettingsUI
            // 
            this.shortcutProcessorSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shortcutProcessorSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.shortcutProcessorSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.shortcutProcessorSettingsUI.Name = "shortcutProcessorSettingsUI";
            this.shortcutProcessorSettingsUI.Size = new System.Drawing.Size(460, 464);
            this.shortcutProcessorSettingsUI.TabIndex = 0;
            // 
            // titlePanelSettingsUI
            // 
            this.titlePanelSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titlePanelSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.titlePanelSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.titlePanelSettingsUI.Name = "titlePanelSettingsUI";
            this.titlePanelSettingsUI.Size = new System.Drawing.Size(460, 464);
            this.titlePanelSettingsUI.TabIndex = 0;
            // 
            // viewSettingsUI
            // 
            this.viewSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.viewSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.viewSettingsUI.Name = "viewSettingsUI";
            this.viewSettingsUI.Size = new System.Drawing.Size(460, 464);
            this.viewSettingsUI.TabIndex = 0;
            // 
            // windowSettingsUI
            // 
            this.windowSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowSettingsUI.Location = new System.Drawing.Point(12, 12);
            this.windowSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.windowSettingsUI.Name = "windowSettingsUI";
            this.windowSettingsUI.Size = new System.Drawing.Size(460, 444);
            this.windowSettingsUI.TabIndex = 0;
            // 
            // ClientSettingsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(504, 591);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.controlsPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.helpProvider.SetHelpKeyword(this, "7");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClientSettingsForm";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Client Settings";
            this.Load += new System.EventHandler(this.ClientSettingsForm_Load);
            this.Shown += new System.EventHandler(this.ClientSettingsForm_Shown);
            this.controlsPanel.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.generalSettingsTab.ResumeLayout(false);
            this.dragAndDropSettingsTab.ResumeLayout(false);
            this.favoritesSettingsTab.ResumeLayout(false);
            this.headerPanelSettingsTab.ResumeLayout(false);
            this.homePageSettingsTab.ResumeLayout(false);
            this.localizationTab.ResumeLayout(false);
            this.menuTab.ResumeLayout(false);
            this.navigationSettingsTab.ResumeLayout(false);
            this.offlineModeSettingsTab.ResumeLayout(false);
            this.permissionsTab.ResumeLayout(false);
            this.searchSettingsTab.ResumeLayout(false);
            this.shortcutProcessorTab.ResumeLayout(false);
            this.titlePanelSettingsTab.ResumeLayout(false);
            this.viewSettingsTab.ResumeLayout(false);
            this.windowSettingsTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private CALSANEX.Windows.UI.AdvancedPanel controlsPanel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Panel panelMain;
        private CALSANEX.Windows.UI.AdvancedTabControl tabControl;
        private System.Windows.Forms.TabPage generalSettingsTab;
        private System.Windows.Forms.TabPage dragAndDropSettingsTab;
        private ClientDragAndDropSettingsUI dragAndDropSettingsUI;
        private ClientGeneralSettingsUI generalSettingsUI;
        private System.Windows.Forms.TabPage homePageSettingsTab;
        private ClientHomePageSettingsUI homePageSettingsUI;
        private System.Windows.Forms.TabPage offlineModeSettingsTab;
        private ClientOfflineModeSettingsUI offlineModeSettingsUI;
        private System.Windows.Forms.TabPage searchSettingsTab;
        private ClientSearchSettingsUI searchSettingsUI;
        private System.Windows.Forms.TabPage viewSettingsTab;
        private ClientViewSettingsUI viewSettingsUI;
        private System.Windows.Forms.TabPage windowSettingsTab;
        private ClientWindowSettingsUI windowSettingsUI;
        private System.Windows.Forms.TabPage titlePanelSettingsTab;
        private ClientTitlePanelSettingsUI titlePanelSettingsUI;
        private System.Windows.Forms.TabPage shortcutProcessorTab;
        private ClientShortcutProcessorSettingsUI shortcutProcessorSettingsUI;
        private System.Windows.Forms.TabPage permissionsTab;
        private ClientPermissionsUI clientPermissionsUI;
        private System.Windows.Forms.TabPage menuTab;
        private ClientMenuSettingsUI menuSettingsUI;
        private System.Windows.Forms.TabPage localizationTab;
        private ClientLocalizationSettingsUI localizationSettingsUI;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.TabPage navigationSettingsTab;
        private CALSANEX.XIA.Links.Client.UserControls.ClientSettings.ClientNavigationSettingsUI navigationSettingsUI;
        private System.Windows.Forms.TabPage headerPanelSettingsTab;
        private CALSANEX.XIA.Links.Client.UserControls.ClientSettings.ClientHeaderPanelSettingsUI headerPanelSettingsUI;
        private System.Windows.Forms.TabPage favoritesSettingsTab;
        private ClientFavoritesSettingsUI favoritesSettingsUI;
    }
}
