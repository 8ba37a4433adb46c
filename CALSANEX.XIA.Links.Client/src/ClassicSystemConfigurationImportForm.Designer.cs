using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALSANEX.XIA.Links.Client
	{
	partial class ClassicSystemConfigurationImportForm
		{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
			{
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassicSystemConfigurationImportForm));
            this.closeButton = new System.Windows.Forms.Button();
            this.openButton = new System.Windows.Forms.Button();
            this.controlsPanel = new CALSANEX.Windows.UI.AdvancedPanel();
            this.testImportButton = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.importButton = new System.Windows.Forms.Button();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.propertyGrid = new CALSANEX.Windows.UI.AdvancedPropertyGrid();
            this.statusTextBox = new System.Windows.Forms.TextBox();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileOpenMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.fileExitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.importHomePageSettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.convertCustomIconsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewHelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.aboutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.controlsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(508, 9);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(102, 23);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // openButton
            // 
            this.openButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.openButton.Location = new System.Drawing.Point(616, 9);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(102, 23);
            this.openButton.TabIndex = 1;
            this.openButton.Text = "Open File";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.OpenButton_Click);
            // 
            // controlsPanel
            // 
            this.controlsPanel.BorderColor = System.Drawing.Color.Gray;
            this.controlsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlsPanel.BorderWidthBottom = 0;
            this.controlsPanel.BorderWidthLeft = 0;
            this.controlsPanel.BorderWidthRight = 0;
            this.controlsPanel.BorderWidthTop = 1;
            this.controlsPanel.Controls.Add(this.testImportButton);
            this.controlsPanel.Controls.Add(this.progressBar);
            this.controlsPanel.Controls.Add(this.closeButton);
            this.controlsPanel.Controls.Add(this.openButton);
            this.controlsPanel.Controls.Add(this.importButton);
            this.controlsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlsPanel.Location = new System.Drawing.Point(0, 630);
            this.controlsPanel.Name = "controlsPanel";
            this.controlsPanel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.controlsPanel.Size = new System.Drawing.Size(946, 40);
            this.controlsPanel.TabIndex = 1;
            // 
            // testImportButton
            // 
            this.testImportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.testImportButton.Enabled = false;
            this.testImportButton.Location = new System.Drawing.Point(724, 9);
            this.testImportButton.Name = "testImportButton";
            this.testImportButton.Size = new System.Drawing.Size(102, 23);
            this.testImportButton.TabIndex = 2;
            this.testImportButton.Text = "Test Import";
            this.testImportButton.UseVisualStyleBackColor = true;
            this.testImportButton.Click += new System.EventHandler(this.TestImportButton_Click);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(12, 12);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(465, 18);
            this.progressBar.TabIndex = 3;
            // 
            // importButton
            // 
            this.importButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.importButton.Enabled = false;
            this.importButton.Location = new System.Drawing.Point(832, 9);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(102, 23);
            this.importButton.TabIndex = 3;
            this.importButton.Text = "Import";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 24);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.propertyGrid);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.statusTextBox);
            this.splitContainer.Size = new System.Drawing.Size(946, 606);
            this.splitContainer.SplitterDistance = 344;
            this.splitContainer.TabIndex = 2;
            this.splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitContainer_SplitterMoved);
            // 
            // propertyGrid
            // 
            this.propertyGrid.CommentHeight = 81;
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.FirstColumnWidth = 0;
            this.propertyGrid.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(342, 604);
            this.propertyGrid.TabIndex = 0;
            // 
            // statusTextBox
            // 
            this.statusTextBox.BackColor = System.Drawing.Color.White;
            this.statusTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.statusTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusTextBox.Location = new System.Drawing.Point(0, 0);
            this.statusTextBox.Multiline = true;
            this.statusTextBox.Name = "statusTextBox";
            this.statusTextBox.ReadOnly = true;
            this.statusTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.statusTextBox.Size = new System.Drawing.Size(596, 604);
            this.statusTextBox.TabIndex = 0;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.optionsMenu,
            this.helpMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(946, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileOpenMenu,
            this.toolStripMenuItem1,
            this.fileExitMenu});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(37, 20);
            this.fileMenu.Text = "&File";
            // 
            // fileOpenMenu
            // 
            this.fileOpenMenu.Image = ((System.Drawing.Image)(resources.GetObject("fileOpenMenu.Image")));
            this.fileOpenMenu.Name = "fileOpenMenu";
            this.fileOpenMenu.Size = new System.Drawing.Size(240, 22);
            this.fileOpenMenu.Text = "Open Classic Configuration File";
            this.fileOpenMenu.Click += new System.EventHandler(this.FileOpenMenu_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(237, 6);
            // 
            // fileExitMenu
            // 
            this.fileExitMenu.Name = "fileExitMenu";
            this.fileExitMenu.Size = new System.Drawing.Size(240, 22);
            this.fileExitMenu.Text = "E&xit";
            this.fileExitMenu.Click += new System.EventHandler(this.FileExitMenu_Click);
            // 
            // optionsMenu
            // 
            this.optionsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importHomePageSettingsMenu,
            this.convertCustomIconsMenu});
            this.optionsMenu.Name = "optionsMenu";
            this.optionsMenu.Size = new System.Drawing.Size(61, 20);
            this.optionsMenu.Text = "Options";
            // 
            // importHomePageSettingsMenu
            // 
            this.importHomePageSettingsMenu.Checked = true;
            this.importHomePageSettingsMenu.CheckOnClick = true;
            this.importHomePageSettingsMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.importHomePageSettingsMenu.Name = "importHomePageSettingsMenu";
            this.importHomePageSettingsMenu.Size = new System.Drawing.Size(220, 22);
            this.importHomePageSettingsMenu.Text = "Import Home Page Settings";
            // 
            // convertCustomIconsMenu
            // 
            this.convertCustomIconsMenu.Checked = true;
            this.convertCustomIconsMenu.CheckOnClick = true;
            this.convertCustomIconsMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.convertCustomIconsMenu.Name = "convertCustomIconsMenu";
            this.convertCustomIconsMenu.Size = new System.Drawing.Size(220, 22);
            this.convertCustomIconsMenu.Text = "Convert Custom Icons";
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
            this.viewHelpMenu.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.viewHelpMenu.Size = new System.Drawing.Size(180, 22);
            this.viewHelpMenu.Text = "&View Help";
            this.viewHelpMenu.Click += new System.EventHandler(this.ViewHelpMenu_Click);
            // 
            // helpMenuSeparator
            // 
            this.helpMenuSeparator.Name = "helpMenuSeparator";
            this.helpMenuSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // aboutMenu
            // 
            this.aboutMenu.Name = "aboutMenu";
            this.aboutMenu.Size = new System.Drawing.Size(180, 22);
            this.aboutMenu.Text = "&About";
            this.aboutMenu.Click += new System.EventHandler(this.AboutMenu_Click);
            // 
            // ClassicSystemConfigurationImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(946, 670);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.controlsPanel);
            this.Controls.Add(this.menuStrip);
            this.helpProvider.SetHelpKeyword(this, "99");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "ClassicSystemConfigurationImportForm";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Classic Import Form";
            this.Load += new System.EventHandler(this.ClassicSystemConfigurationImportForm_Load);
            this.controlsPanel.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            }

		#endregion

		private CALSANEX.Windows.UI.AdvancedPanel controlsPanel;
		private System.Windows.Forms.Button openButton;
		private System.Windows.Forms.Button importButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.TextBox statusTextBox;
		private CALSANEX.Windows.UI.AdvancedPropertyGrid propertyGrid;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripMenuItem fileExitMenu;
		private System.Windows.Forms.ToolStripMenuItem fileOpenMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem optionsMenu;
		private System.Windows.Forms.ToolStripMenuItem convertCustomIconsMenu;
		private System.Windows.Forms.ToolStripMenuItem helpMenu;
		private System.Windows.Forms.ToolStripMenuItem viewHelpMenu;
		private System.Windows.Forms.ToolStripSeparator helpMenuSeparator;
		private System.Windows.Forms.ToolStripMenuItem aboutMenu;
		private System.Windows.Forms.ToolStripMenuItem importHomePageSettingsMenu;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button testImportButton;
		private System.Windows.Forms.HelpProvider helpProvider;
		}
	}
