namespace CALSANEX.XIA.Links.Client
{
	partial class ShortcutClientRequirementsUI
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutClientRequirementsUI));
			this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
			this.operatingSystemArchitectureLabel = new System.Windows.Forms.Label();
			this.operatingSystemArchitectureComboBox = new System.Windows.Forms.ComboBox();
			this.requirementsLabel = new System.Windows.Forms.Label();
			this.requirementsListView = new CALSANEX.Windows.UI.AdvancedListView();
			this.displayNameColumn = new System.Windows.Forms.ColumnHeader();
			this.typeColumn = new System.Windows.Forms.ColumnHeader();
			this.statusColumn = new System.Windows.Forms.ColumnHeader();
			this.contextMenu = new CALSANEX.Windows.UI.AdvancedContextMenuStrip(this.components);
			this.contextMenuNewRegistryRequirement = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.listViewImageList = new System.Windows.Forms.ImageList(this.components);
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// configurationSectionTitleUI
			// 
			this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
			this.configurationSectionTitleUI.Description = "The requirements a client machine must meet to show the shortcut.";
			this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
			this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
			this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
			this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
			this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
			this.configurationSectionTitleUI.Size = new System.Drawing.Size(375, 80);
			this.configurationSectionTitleUI.TabIndex = 0;
			this.configurationSectionTitleUI.TabStop = false;
			this.configurationSectionTitleUI.Text = "Client Requirements";
			this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
			// 
			// operatingSystemArchitectureLabel
			// 
			this.operatingSystemArchitectureLabel.AutoSize = true;
			this.operatingSystemArchitectureLabel.Location = new System.Drawing.Point(9, 83);
			this.operatingSystemArchitectureLabel.Name = "operatingSystemArchitectureLabel";
			this.operatingSystemArchitectureLabel.Size = new System.Drawing.Size(150, 13);
			this.operatingSystemArchitectureLabel.TabIndex = 10;
			this.operatingSystemArchitectureLabel.Text = "Operating System Architecture";
			// 
			// operatingSystemArchitectureComboBox
			// 
			this.operatingSystemArchitectureComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.operatingSystemArchitectureComboBox.FormattingEnabled = true;
			this.operatingSystemArchitectureComboBox.Items.AddRange(new object[] {
			"Any",
			"32-bit",
			"64-bit"});
			this.operatingSystemArchitectureComboBox.Location = new System.Drawing.Point(12, 99);
			this.operatingSystemArchitectureComboBox.Name = "operatingSystemArchitectureComboBox";
			this.operatingSystemArchitectureComboBox.Size = new System.Drawing.Size(345, 21);
			this.operatingSystemArchitectureComboBox.TabIndex = 1;
			// 
			// requirementsLabel
			// 
			this.requirementsLabel.AutoSize = true;
			this.requirementsLabel.Location = new System.Drawing.Point(9, 132);
			this.requirementsLabel.Name = "requirementsLabel";
			this.requirementsLabel.Size = new System.Drawing.Size(200, 13);
			this.requirementsLabel.TabIndex = 11;
			this.requirementsLabel.Text = "Requirements (right-click to add or edit)";
			// 
			// requirementsListView
			// 
			this.requirementsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.displayNameColumn,
			this.typeColumn,
			this.statusColumn});
			this.requirementsListView.ContextMenuStrip = this.contextMenu;
			this.requirementsListView.FullRowSelect = true;
			this.requirementsListView.HideSelection = false;
			this.requirementsListView.Location = new System.Drawing.Point(12, 148);
			this.requirementsListView.MultiSelect = false;
			this.requirementsListView.Name = "requirementsListView";
			this.requirementsListView.Size = new System.Drawing.Size(345, 200);
			this.requirementsListView.SmallImageList = this.listViewImageList;
			this.requirementsListView.TabIndex = 2;
			this.requirementsListView.UseCompatibleStateImageBehavior = false;
			this.requirementsListView.View = System.Windows.Forms.View.Details;
			this.requirementsListView.DoubleClick += new System.EventHandler(this.RequirementsListView_DoubleClick);
			this.requirementsListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RequirementsListView_KeyDown);
			// 
			// displayNameColumn
			// 
			this.displayNameColumn.Text = "Display Name";
			this.displayNameColumn.Width = 160;
			// 
			// typeColumn
			// 
			this.typeColumn.Text = "Type";
			this.typeColumn.Width = 100;
			// 
			// statusColumn
			// 
			this.statusColumn.Text = "Status";
			this.statusColumn.Width = 70;
			// 
			// contextMenu
			// 
			this.contextMenu.ItemPadding = 5;
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextMenuNewRegistryRequirement,
			this.toolStripMenuItem1,
			this.contextMenuDelete,
			this.toolStripMenuItem2,
			this.contextMenuProperties});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Size = new System.Drawing.Size(210, 120);
			this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);
			// 
			// contextMenuNewRegistryRequirement
			// 
			this.contextMenuNewRegistryRequirement.Name = "contextMenuNewRegistryRequirement";
			this.contextMenuNewRegistryRequirement.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.contextMenuNewRegistryRequirement.Size = new System.Drawing.Size(209, 30);
			this.contextMenuNewRegistryRequirement.Text = "New Registry Requirement";
			this.contextMenuNewRegistryRequirement.Click += new System.EventHandler(this.ContextMenuNewRegistryRequirement_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(206, 6);
			// 
			// contextMenuDelete
			// 
			this.contextMenuDelete.Name = "contextMenuDelete";
			this.contextMenuDelete.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.contextMenuDelete.Size = new System.Drawing.Size(209, 30);
			this.contextMenuDelete.Text = "Delete";
			this.contextMenuDelete.Click += new System.EventHandler(this.ContextMenuDelete_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(206, 6);
			// 
			// contextMenuProperties
			// 
			this.contextMenuProperties.Name = "contextMenuProperties";
			this.contextMenuProperties.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.contextMenuProperties.Size = new System.Drawing.Size(209, 30);
			this.contextMenuProperties.Text = "Properties";
			this.contextMenuProperties.Click += new System.EventHandler(this.ContextMenuProperties_Click);
			// 
			// listViewImageList
			// 
			this.listViewImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.listViewImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.listViewImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ShortcutClientRequirementsUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.requirementsListView);
			this.Controls.Add(this.requirementsLabel);
			this.Controls.Add(this.operatingSystemArchitectureComboBox);
			this.Controls.Add(this.operatingSystemArchitectureLabel);
			this.Controls.Add(this.configurationSectionTitleUI);
			this.Name = "ShortcutClientRequirementsUI";
			this.Size = new System.Drawing.Size(375, 360);
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
		private System.Windows.Forms.Label operatingSystemArchitectureLabel;
		private System.Windows.Forms.ComboBox operatingSystemArchitectureComboBox;
		private System.Windows.Forms.Label requirementsLabel;
		private CALSANEX.Windows.UI.AdvancedListView requirementsListView;
		private System.Windows.Forms.ColumnHeader displayNameColumn;
		private System.Windows.Forms.ColumnHeader typeColumn;
		private System.Windows.Forms.ColumnHeader statusColumn;
		private CALSANEX.Windows.UI.AdvancedContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem contextMenuNewRegistryRequirement;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem contextMenuProperties;
		private System.Windows.Forms.ImageList listViewImageList;
	}
}
