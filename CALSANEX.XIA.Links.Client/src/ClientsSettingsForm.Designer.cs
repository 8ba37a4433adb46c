using CALSANEX.Windows.UI;

namespace CALSANEX.XIA.Links.Client
{
	partial class ClientsSettingsForm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientsSettingsForm));
			this.contextMenu = new CALSANEX.Windows.UI.AdvancedContextMenuStrip(this.components);
			this.contextMenuNew = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuDuplicate = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuMoveToTop = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuMoveUp = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuMoveDown = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuMoveToBottom = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.listViewImageList = new System.Windows.Forms.ImageList(this.components);
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.clientsSettingsListView = new CALSANEX.Windows.UI.AdvancedListView();
			this.displayNameColumn = new System.Windows.Forms.ColumnHeader();
			this.priorityColumn = new System.Windows.Forms.ColumnHeader();
			this.statusColumn = new System.Windows.Forms.ColumnHeader();
			this.descriptionColumn = new System.Windows.Forms.ColumnHeader();
			this.controlsPanel = new CALSANEX.Windows.UI.AdvancedPanel();
			this.applyButton = new System.Windows.Forms.Button();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.contextMenu.SuspendLayout();
			this.controlsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenu
			// 
			this.contextMenu.ItemPadding = 5;
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextMenuNew,
			this.toolStripMenuItem1,
			this.contextMenuDuplicate,
			this.contextMenuDelete,
			this.toolStripMenuItem2,
			this.contextMenuMoveToTop,
			this.contextMenuMoveUp,
			this.contextMenuMoveDown,
			this.contextMenuMoveToBottom,
			this.toolStripMenuItem3,
			this.contextMenuProperties});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Size = new System.Drawing.Size(178, 262);
			this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);
			// 
			// contextMenuNew
			// 
			this.contextMenuNew.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNew.Image")));
			this.contextMenuNew.Name = "contextMenuNew";
			this.contextMenuNew.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.contextMenuNew.Size = new System.Drawing.Size(177, 30);
			this.contextMenuNew.Text = "New Client Settings";
			this.contextMenuNew.Click += new System.EventHandler(this.ContextMenuNew_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.toolStripMenuItem1.Size = new System.Drawing.Size(174, 6);
			// 
			// contextMenuDuplicate
			// 
			this.contextMenuDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDuplicate.Image")));
			this.contextMenuDuplicate.Name = "contextMenuDuplicate";
			this.contextMenuDuplicate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.contextMenuDuplicate.Size = new System.Drawing.Size(177, 30);
			this.contextMenuDuplicate.Text = "Duplicate";
			this.contextMenuDuplicate.Click += new System.EventHandler(this.ContextMenuDuplicate_Click);
			// 
			// contextMenuDelete
			// 
			this.contextMenuDelete.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDelete.Image")));
			this.contextMenuDelete.Name = "contextMenuDelete";
			this.contextMenuDelete.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.contextMenuDelete.Size = new System.Drawing.Size(177, 30);
			this.contextMenuDelete.Text = "Delete";
			this.contextMenuDelete.Click += new System.EventHandler(this.ContextMenuDelete_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.toolStripMenuItem2.Size = new System.Drawing.Size(174, 6);
			// 
			// contextMenuMoveToTop
			// 
			this.contextMenuMoveToTop.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuMoveToTop.Image")));
			this.contextMenuMoveToTop.Name = "contextMenuMoveToTop";
			this.contextMenuMoveToTop.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.contextMenuMoveToTop.Size = new System.Drawing.Size(177, 30);
			this.contextMenuMoveToTop.Text = "Move to Top";
			this.contextMenuMoveToTop.Click += new System.EventHandler(this.ContextMenuMoveToTop_Click);
			// 
			// contextMenuMoveUp
			// 
			this.contextMenuMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuMoveUp.Image")));
			this.contextMenuMoveUp.Name = "contextMenuMoveUp";
			this.contextMenuMoveUp.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.contextMenuMoveUp.Size = new System.Drawing.Size(177, 30);
			this.contextMenuMoveUp.Text = "Move Up";
			this.contextMenuMoveUp.Click += new System.EventHandler(this.ContextMenuMoveUp_Click);
			// 
			// contextMenuMoveDown
			// 
			this.contextMenuMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuMoveDown.Image")));
			this.contextMenuMoveDown.Name = "contextMenuMoveDown";
			this.contextMenuMoveDown.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.contextMenuMoveDown.Size = new System.Drawing.Size(177, 30);
			this.contextMenuMoveDown.Text = "Move Down";
			this.contextMenuMoveDown.Click += new System.EventHandler(this.ContextMenuMoveDown_Click);
			// 
			// contextMenuMoveToBottom
			// 
			this.contextMenuMoveToBottom.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuMoveToBottom.Image")));
			this.contextMenuMoveToBottom.Name = "contextMenuMoveToBottom";
			this.contextMenuMoveToBottom.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.contextMenuMoveToBottom.Size = new System.Drawing.Size(177, 30);
			this.contextMenuMoveToBottom.Text = "Move to Bottom";
			this.contextMenuMoveToBottom.Click += new System.EventHandler(this.ContextMenuMoveToBottom_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.toolStripMenuItem3.Size = new System.Drawing.Size(174, 6);
			// 
			// contextMenuProperties
			// 
			this.contextMenuProperties.Name = "contextMenuProperties";
			this.contextMenuProperties.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.contextMenuProperties.Size = new System.Drawing.Size(177, 30);
			this.contextMenuProperties.Text = "Properties";
			this.contextMenuProperties.Click += new System.EventHandler(this.ContextMenuProperties_Click);
			// 
			// listViewImageList
			// 
			this.listViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("listViewImageList.ImageStream")));
			this.listViewImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.listViewImageList.Images.SetKeyName(0, "ClientSettings");
			this.listViewImageList.Images.SetKeyName(1, "ClientSettingsDisabled");
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(386, 10);
			this.okButton.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(119, 28);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(512, 10);
			this.cancelButton.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(119, 28);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// clientsSettingsListView
			// 
			this.clientsSettingsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.clientsSettingsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.displayNameColumn,
			this.priorityColumn,
			this.statusColumn,
			this.descriptionColumn});
			this.clientsSettingsListView.ContextMenuStrip = this.contextMenu;
			this.clientsSettingsListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clientsSettingsListView.FullRowSelect = true;
			this.clientsSettingsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.clientsSettingsListView.HideSelection = false;
			this.clientsSettingsListView.Location = new System.Drawing.Point(0, 0);
			this.clientsSettingsListView.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
			this.clientsSettingsListView.MultiSelect = false;
			this.clientsSettingsListView.Name = "clientsSettingsListView";
			this.clientsSettingsListView.PreventDeselection = false;
			this.clientsSettingsListView.Size = new System.Drawing.Size(771, 552);
			this.clientsSettingsListView.SmallImageList = this.listViewImageList;
			this.clientsSettingsListView.SortColumn = 0;
			this.clientsSettingsListView.SortOnColumnClick = false;
			this.clientsSettingsListView.TabIndex = 0;
			this.clientsSettingsListView.UseCompatibleStateImageBehavior = false;
			this.clientsSettingsListView.DoubleClick += new System.EventHandler(this.ClientsSettingsListView_DoubleClick);
			this.clientsSettingsListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ClientsSettingsListView_KeyDown);
			// 
			// displayNameColumn
			// 
			this.displayNameColumn.Text = "Display Name";
			this.displayNameColumn.Width = 285;
			// 
			// priorityColumn
			// 
			this.priorityColumn.Text = "Priority";
			this.priorityColumn.Width = 69;
			// 
			// statusColumn
			// 
			this.statusColumn.Text = "Status";
			this.statusColumn.Width = 73;
			// 
			// descriptionColumn
			// 
			this.descriptionColumn.Text = "Description";
			this.descriptionColumn.Width = 252;
			// 
			// controlsPanel
			// 
			this.controlsPanel.BorderColor = System.Drawing.Color.Gray;
			this.controlsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.controlsPanel.BorderWidthBottom = 0;
			this.controlsPanel.BorderWidthLeft = 0;
			this.controlsPanel.BorderWidthRight = 0;
			this.controlsPanel.BorderWidthTop = 1;
			this.controlsPanel.Controls.Add(this.okButton);
			this.controlsPanel.Controls.Add(this.cancelButton);
			this.controlsPanel.Controls.Add(this.applyButton);
			this.controlsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.controlsPanel.Location = new System.Drawing.Point(0, 552);
			this.controlsPanel.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
			this.controlsPanel.Name = "controlsPanel";
			this.controlsPanel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.controlsPanel.PaddingControl = new System.Windows.Forms.Padding(0);
			this.controlsPanel.Size = new System.Drawing.Size(771, 46);
			this.controlsPanel.TabIndex = 1;
			// 
			// applyButton
			// 
			this.applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.applyButton.Enabled = false;
			this.applyButton.Location = new System.Drawing.Point(638, 10);
			this.applyButton.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new System.Drawing.Size(119, 28);
			this.applyButton.TabIndex = 0;
			this.applyButton.Text = "Apply";
			this.applyButton.UseVisualStyleBackColor = true;
			this.applyButton.Click += new System.EventHandler(this.ApplyButton_Click);
			// 
			// ClientsSettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(771, 598);
			this.Controls.Add(this.clientsSettingsListView);
			this.Controls.Add(this.controlsPanel);
			this.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.helpProvider.SetHelpKeyword(this, "19");
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
			this.MinimumSize = new System.Drawing.Size(700, 500);
			this.Name = "ClientsSettingsForm";
			this.helpProvider.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Client Settings";
			this.Load += new System.EventHandler(this.ClientsSettingsForm_Load);
			this.Shown += new System.EventHandler(this.ClientsSettingsForm_Shown);
			this.contextMenu.ResumeLayout(false);
			this.controlsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private CALSANEX.Windows.UI.AdvancedListView clientsSettingsListView;
		private System.Windows.Forms.ImageList listViewImageList;
		private CALSANEX.Windows.UI.AdvancedPanel controlsPanel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button applyButton;
		private System.Windows.Forms.ColumnHeader displayNameColumn;
		private System.Windows.Forms.Button okButton;
		private CALSANEX.Windows.UI.AdvancedContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem contextMenuNew;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem contextMenuProperties;
		private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem contextMenuMoveUp;
		private System.Windows.Forms.ToolStripMenuItem contextMenuMoveDown;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem contextMenuMoveToTop;
		private System.Windows.Forms.ToolStripMenuItem contextMenuMoveToBottom;
		private System.Windows.Forms.ToolStripMenuItem contextMenuDuplicate;
		private System.Windows.Forms.ColumnHeader priorityColumn;
		private System.Windows.Forms.ColumnHeader statusColumn;
		private System.Windows.Forms.ColumnHeader descriptionColumn;
		private System.Windows.Forms.HelpProvider helpProvider;
	}
}
