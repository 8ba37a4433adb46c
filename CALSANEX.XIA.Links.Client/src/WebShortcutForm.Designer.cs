using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using CALSANEX.Windows.UI;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
  partial class WebShortcutForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private AdvancedPanel controlsPanel;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Panel panelMain;
    private AdvancedTabControl tabControl;
    private System.Windows.Forms.TabPage generalSettingsTab;
    private System.Windows.Forms.TabPage dragAndDropSettingsTab;
    private CALSANEX.XIA.Links.Client.ShortcutGeneralSettingsUI generalSettingsUI;
    private CALSANEX.XIA.Links.Client.ShortcutDragAndDropSettingsUI dragAndDropSettingsUI;
    private System.Windows.Forms.TabPage clientRequirementsTab;
    private CALSANEX.XIA.Links.Client.ShortcutClientRequirementsUI clientRequirementsUI;
    private System.Windows.Forms.TabPage networksTab;
    private CALSANEX.XIA.Links.Client.ShortcutNetworksSettingsUI networksSettingsUI;
    private System.Windows.Forms.TabPage iconTab;
    private CALSANEX.XIA.Links.Client.ShortcutIconSettingsUI iconSettingsUI;
    private System.Windows.Forms.TabPage webTab;
    private CALSANEX.XIA.Links.Client.WebShortcutWebLaunchSettingsUI webLaunchSettingsUI;
    private System.Windows.Forms.TabPage securityTab;
    private CALSANEX.XIA.Links.Client.ShortcutSecuritySettingsUI securitySettingsUI;
    private System.Windows.Forms.TabPage computersTab;
    private ShortcutComputersSettingsUI computersSettingsUI;
    private System.Windows.Forms.TabPage behaviorTab;
    private ShortcutBehaviorSettingsUI behaviorSettingsUI;
    private System.Windows.Forms.HelpProvider helpProvider;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebShortcutForm));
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
      this.iconTab = new System.Windows.Forms.TabPage();
      this.iconSettingsUI = new CALSANEX.XIA.Links.Client.ShortcutIconSettingsUI();
      this.networksTab = new System.Windows.Forms.TabPage();
      this.networksSettingsUI = new CALSANEX.XIA.Links.Client.ShortcutNetworksSettingsUI();
      this.securityTab = new System.Windows.Forms.TabPage();
      this.securitySettingsUI = new CALSANEX.XIA.Links.Client.ShortcutSecuritySettingsUI();
      this.webTab = new System.Windows.Forms.TabPage();
      this.webLaunchSettingsUI = new CALSANEX.XIA.Links.Client.WebShortcutWebLaunchSettingsUI();
      this.helpProvider = new System.Windows.Forms.HelpProvider();
      this.controlsPanel.SuspendLayout();
      this.panelMain.SuspendLayout();
      this.tabControl.SuspendLayout();
      this.generalSettingsTab.SuspendLayout();
      this.behaviorTab.SuspendLayout();
      this.clientRequirementsTab.SuspendLayout();
      this.computersTab.SuspendLayout();
      this.dragAndDropSettingsTab.SuspendLayout();
      this.iconTab.SuspendLayout();
      this.networksTab.SuspendLayout();
      this.securityTab.SuspendLayout();
      this.webTab.SuspendLayout();
      this.SuspendLayout();

      // controlsPanel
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
      
      // okButton
      this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
      this.okButton.Location = new System.Drawing.Point(267, 3);
      this.okButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(99, 27);
      this.okButton.TabIndex = 2;
      this.okButton.Text = "OK";
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new System.EventHandler(this.OkButton_Click);
      
      // cancelButton
      this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(373, 3);
      this.cancelButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(99, 27);
      this.cancelButton.TabIndex = 1;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.UseVisualStyleBackColor = true;
      
      // panelMain
      this.panelMain.Controls.Add(this.tabControl);
      this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelMain.Location = new System.Drawing.Point(0, 0);
      this.panelMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.panelMain.Name = "panelMain";
      this.panelMain.Padding = new System.Windows.Forms.Padding(6);
      this.panelMain.Size = new System.Drawing.Size(483, 524);
      this.panelMain.TabIndex = 4;
      
      // tabControl
      this.tabControl.Controls.Add(this.generalSettingsTab);
      this.tabControl.Controls.Add(this.behaviorTab);
      this.tabControl.Controls.Add(this.clientRequirementsTab);
      this.tabControl.Controls.Add(this.computersTab);
      this.tabControl.Controls.Add(this.dragAndDropSettingsTab);
      this.tabControl.Controls.Add(this.iconTab);
      this.tabControl.Controls.Add(this.networksTab);
      this.tabControl.Controls.Add(this.securityTab);
      this.tabControl.Controls.Add(this.webTab);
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
      
      // generalSettingsTab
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
      
      // generalSettingsUI
      this.generalSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
      this.generalSettingsUI.ImageType = CALSANEX.XIA.Links.Client.ShortcutGeneralSettingsImageType.WebShortcut;
      this.generalSettingsUI.Location = new System.Drawing.Point(12, 12);
      this.generalSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.generalSettingsUI.Name = "generalSettingsUI";
      this.generalSettingsUI.Size = new System.Drawing.Size(439, 440);
      this.generalSettingsUI.TabIndex = 0;
      
      // behaviorTab
      this.behaviorTab.BackColor = System.Drawing.Color.White;
      this.behaviorTab.Controls.Add(this.behaviorSettingsUI);
      this.helpProvider.SetHelpKeyword(this.behaviorTab, "77");
      this.helpProvider.SetHelpNavigator(this.behaviorTab, System.Windows.Forms.HelpNavigator.TopicId);
      this.behaviorTab.Location = new System.Drawing.Point(4, 44);
      this.behaviorTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.behaviorTab.Name = "behaviorTab";
      this.behaviorTab.Padding = new System.Windows.Forms.Padding(12);
      this.helpProvider.SetShowHelp(this.behaviorTab, true);
      this.behaviorTab.Size = new System.Drawing.Size(463, 464);
      this.behaviorTab.TabIndex = 14;
      this.behaviorTab.Text = "Behavior";
      
      // behaviorSettingsUI
      this.behaviorSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
      this.behaviorSettingsUI.Location = new System.Drawing.Point(12, 12);
      this.behaviorSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.behaviorSettingsUI.Name = "behaviorSettingsUI";
      this.behaviorSettingsUI.Size = new System.Drawing.Size(439, 440);
      this.behaviorSettingsUI.TabIndex = 0;
      
      // clientRequirementsTab
      this.clientRequirementsTab.BackColor = System.Drawing.Color.White;
      this.clientRequirementsTab.Controls.Add(this.clientRequirementsUI);
      this.helpProvider.SetHelpKeyword(this.clientRequirementsTab, "78");
      this.helpProvider.SetHelpNavigator(this.clientRequirementsTab, System.Windows.Forms.HelpNavigator.TopicId);
      this.clientRequirementsTab.Location = new System.Drawing.Point(4, 44);
      this.clientRequirementsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.clientRequirementsTab.Name = "clientRequirementsTab";
      this.clientRequirementsTab.Padding = new System.Windows.Forms.Padding(12);
      this.helpProvider.SetShowHelp(this.clientRequirementsTab, true);
      this.clientRequirementsTab.Size = new System.Drawing.Size(463, 464);
      this.clientRequirementsTab.TabIndex = 7;
      this.clientRequirementsTab.Text = "Client Requirements";
      
      // clientRequirementsUI
      this.clientRequirementsUI.Dock = System.Windows.Forms.DockStyle.Fill;
      this.clientRequirementsUI.Location = new System.Drawing.Point(12, 12);
      this.clientRequirementsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.clientRequirementsUI.Name = "clientRequirementsUI";
      this.clientRequirementsUI.Size = new System.Drawing.Size(439, 440);
      this.clientRequirementsUI.TabIndex = 0;
      
      // computersTab
      this.computersTab.BackColor = System.Drawing.Color.White;
      this.computersTab.Controls.Add(this.computersSettingsUI);
      this.helpProvider.SetHelpKeyword(this.computersTab, "85");
      this.helpProvider.SetHelpNavigator(this.computersTab, System.Windows.Forms.HelpNavigator.TopicId);
      this.computersTab.Location = new System.Drawing.Point(4, 44);
      this.computersTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.computersTab.Name = "computersTab";
      this.computersTab.Padding = new System.Windows.Forms.Padding(12);
      this.helpProvider.SetShowHelp(this.computersTab, true);
      this.computersTab.Size = new System.Drawing.Size(463, 464);
      this.computersTab.TabIndex = 13;
      this.computersTab.Text = "Computers";
      
      // computersSettingsUI
      this.computersSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
      this.computersSettingsUI.Location = new System.Drawing.Point(12, 12);
      this.computersSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.computersSettingsUI.Name = "computersSettingsUI";
      this.computersSettingsUI.Size = new System.Drawing.Size(439, 440);
      this.computersSettingsUI.TabIndex = 0;
      
      // dragAndDropSettingsTab
      this.dragAndDropSettingsTab.BackColor = System.Drawing.Color.White;
      this.dragAndDropSettingsTab.Controls.Add(this.dragAndDropSettingsUI);
      this.helpProvider.SetHelpKeyword(this.dragAndDropSettingsTab, "86");
      this.helpProvider.SetHelpNavigator(this.dragAndDropSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
      this.dragAndDropSettingsTab.Location = new System.Drawing.Point(4, 44);
      this.dragAndDropSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.dragAndDropSettingsTab.Name = "dragAndDropSettingsTab";
      this.dragAndDropSettingsTab.Padding = new System.Windows.Forms.Padding(12);
      this.helpProvider.SetShowHelp(this.dragAndDropSettingsTab, true);
      this.dragAndDropSettingsTab.Size = new System.Drawing.Size(463, 464);
      this.dragAndDropSettingsTab.TabIndex = 1;
      this.dragAndDropSettingsTab.Text = "Drag & Drop";
      
      // dragAndDropSettingsUI
      this.dragAndDropSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dragAndDropSettingsUI.Location = new System.Drawing.Point(12, 12);
      this.dragAndDropSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.dragAndDropSettingsUI.Name = "dragAndDropSettingsUI";
      this.dragAndDropSettingsUI.Size = new System.Drawing.Size(439, 440);
      this.dragAndDropSettingsUI.TabIndex = 0;
      
      // iconTab
      this.iconTab.BackColor = System.Drawing.Color.White;
      this.iconTab.Controls.Add(this.iconSettingsUI);
      this.helpProvider.SetHelpKeyword(this.iconTab, "90");
      this.helpProvider.SetHelpNavigator(this.iconTab, System.Windows.Forms.HelpNavigator.TopicId);
      this.iconTab.Location = new System.Drawing.Point(4, 44);
      this.iconTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.iconTab.Name = "iconTab";
      this.iconTab.Padding = new System.Windows.Forms.Padding(12);
      this.helpProvider.SetShowHelp(this.iconTab, true);
      this.iconTab.Size = new System.Drawing.Size(463, 464);
      this.iconTab.TabIndex = 10;
      this.iconTab.Text = "Icon";
      
      // iconSettingsUI
      this.iconSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
      this.iconSettingsUI.Location = new System.Drawing.Point(12, 12);
      this.iconSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.iconSettingsUI.Name = "iconSettingsUI";
      this.iconSettingsUI.Size = new System.Drawing.Size(439, 440);
      this.iconSettingsUI.TabIndex = 0;
      
      // networksTab
      this.networksTab.BackColor = System.Drawing.Color.White;
      this.networksTab.Controls.Add(this.networksSettingsUI);
      this.helpProvider.SetHelpKeyword(this.networksTab, "113");
      this.helpProvider.SetHelpNavigator(this.networksTab, System.Windows.Forms.HelpNavigator.TopicId);
      this.networksTab.Location = new System.Drawing.Point(4, 44);
      this.networksTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.networksTab.Name = "networksTab";
      this.networksTab.Padding = new System.Windows.Forms.Padding(12);
      this.helpProvider.SetShowHelp(this.networksTab, true);
      this.networksTab.Size = new System.Drawing.Size(463, 464);
      this.networksTab.TabIndex = 8;
      this.networksTab.Text = "Networks";
      
      // networksSettingsUI
      this.networksSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
      this.networksSettingsUI.Location = new System.Drawing.Point(12, 12);
      this.networksSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.networksSettingsUI.Name = "networksSettingsUI";
      this.networksSettingsUI.Size = new System.Drawing.Size(439, 440);
      this.networksSettingsUI.TabIndex = 0;
      
      // securityTab
      this.securityTab.BackColor = System.Drawing.Color.White;
      this.securityTab.Controls.Add(this.securitySettingsUI);
      this.helpProvider.SetHelpKeyword(this.securityTab, "58");
      this.helpProvider.SetHelpNavigator(this.securityTab, System.Windows.Forms.HelpNavigator.TopicId);
      this.securityTab.Location = new System.Drawing.Point(4, 44);
      this.securityTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.securityTab.Name = "securityTab";
      this.securityTab.Padding = new System.Windows.Forms.Padding(12);
      this.helpProvider.SetShowHelp(this.securityTab, true);
      this.securityTab.Size = new System.Drawing.Size(463, 464);
      this.securityTab.TabIndex = 12;
      this.securityTab.Text = "Security";
      
      // securitySettingsUI
      this.securitySettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
      this.securitySettingsUI.InheritFromRoot = false;
      this.securitySettingsUI.Location = new System.Drawing.Point(12, 12);
      this.securitySettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.securitySettingsUI.Name = "securitySettingsUI";
      this.securitySettingsUI.ShowResetSecurityInheritance = false;
      this.securitySettingsUI.Size = new System.Drawing.Size(439, 440);
      this.securitySettingsUI.TabIndex = 0;
      
      // webTab
      this.webTab.BackColor = System.Drawing.Color.White;
      this.webTab.Controls.Add(this.webLaunchSettingsUI);
      this.helpProvider.SetHelpKeyword(this.webTab, "107");
      this.helpProvider.SetHelpNavigator(this.webTab, System.Windows.Forms.HelpNavigator.TopicId);
      this.webTab.Location = new System.Drawing.Point(4, 44);
      this.webTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.webTab.Name = "webTab";
      this.webTab.Padding = new System.Windows.Forms.Padding(12);
      this.helpProvider.SetShowHelp(this.webTab, true);
      this.webTab.Size = new System.Drawing.Size(463, 464);
      this.webTab.TabIndex = 11;
      this.webTab.Text = "Web";
      
      // webLaunchSettingsUI
      this.webLaunchSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
      this.webLaunchSettingsUI.Location = new System.Drawing.Point(12, 12);
      this.webLaunchSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.webLaunchSettingsUI.Name = "webLaunchSettingsUI";
      this.webLaunchSettingsUI.Size = new System.Drawing.Size(439, 440);
      this.webLaunchSettingsUI.TabIndex = 0;
      
      // WebShortcutForm
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(483, 567);
      this.Controls.Add(this.panelMain);
      this.Controls.Add(this.controlsPanel);
      this.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.helpProvider.SetHelpKeyword(this, "76");
      this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "WebShortcutForm";
      this.helpProvider.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Web Shortcut";
      this.Load += new System.EventHandler(this.WebShortcutForm_Load);
      
      this.controlsPanel.ResumeLayout(false);
      this.panelMain.ResumeLayout(false);
      this.tabControl.ResumeLayout(false);
      this.generalSettingsTab.ResumeLayout(false);
      this.behaviorTab.ResumeLayout(false);
      this.clientRequirementsTab.ResumeLayout(false);
      this.computersTab.ResumeLayout(false);
      this.dragAndDropSettingsTab.ResumeLayout(false);
      this.iconTab.ResumeLayout(false);
      this.networksTab.ResumeLayout(false);
      this.securityTab.ResumeLayout(false);
      this.webTab.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
