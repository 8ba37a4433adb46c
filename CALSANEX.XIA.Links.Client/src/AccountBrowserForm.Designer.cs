namespace CALSANEX.XIA.Links.Client
{
	partial class AccountBrowserForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountBrowserForm));
			this.accountsSourceLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.searchFilterLabel = new System.Windows.Forms.Label();
			this.searchFilterTextBox = new System.Windows.Forms.TextBox();
			this.searchButton = new System.Windows.Forms.Button();
			this.accountsLabel = new System.Windows.Forms.Label();
			this.accountsListView = new CALSANEX.Windows.UI.AdvancedListView();
			this.nameColumn = new System.Windows.Forms.ColumnHeader();
			this.descriptionColumn = new System.Windows.Forms.ColumnHeader();
			this.listViewImageList = new System.Windows.Forms.ImageList(this.components);
			this.sourceComboBox = new CALSANEX.Windows.UI.AdvancedComboBox();
			this.filterTypeComboBox = new System.Windows.Forms.ComboBox();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// accountsSourceLabel
			// 
			this.accountsSourceLabel.AutoSize = true;
			this.accountsSourceLabel.Location = new System.Drawing.Point(9, 11);
			this.accountsSourceLabel.Name = "accountsSourceLabel";
			this.accountsSourceLabel.Size = new System.Drawing.Size(107, 13);
			this.accountsSourceLabel.TabIndex = 1;
			this.accountsSourceLabel.Text = "Select accounts from";
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(445, 475);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(94, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point(345, 475);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(94, 23);
			this.okButton.TabIndex = 5;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// searchFilterLabel
			// 
			this.searchFilterLabel.AutoSize = true;
			this.searchFilterLabel.Location = new System.Drawing.Point(9, 62);
			this.searchFilterLabel.Name = "searchFilterLabel";
			this.searchFilterLabel.Size = new System.Drawing.Size(78, 13);
			this.searchFilterLabel.TabIndex = 5;
			this.searchFilterLabel.Text = "Account Name";
			// 
			// searchFilterTextBox
			// 
			this.searchFilterTextBox.Location = new System.Drawing.Point(104, 77);
			this.searchFilterTextBox.Name = "searchFilterTextBox";
			this.searchFilterTextBox.Size = new System.Drawing.Size(277, 20);
			this.searchFilterTextBox.TabIndex = 1;
			this.searchFilterTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchFilterTextBox_KeyDown);
			// 
			// searchButton
			// 
			this.searchButton.Location = new System.Drawing.Point(387, 76);
			this.searchButton.Name = "searchButton";
			this.searchButton.Size = new System.Drawing.Size(75, 22);
			this.searchButton.TabIndex = 2;
			this.searchButton.Text = "Search";
			this.searchButton.UseVisualStyleBackColor = true;
			this.searchButton.Click += new System.EventHandler(this.SearchButton_Click);
			// 
			// accountsLabel
			// 
			this.accountsLabel.AutoSize = true;
			this.accountsLabel.Location = new System.Drawing.Point(9, 112);
			this.accountsLabel.Name = "accountsLabel";
			this.accountsLabel.Size = new System.Drawing.Size(52, 13);
			this.accountsLabel.TabIndex = 8;
			this.accountsLabel.Text = "Accounts";
			// 
			// accountsListView
			// 
			this.accountsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.accountsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.nameColumn,
			this.descriptionColumn});
			this.accountsListView.FullRowSelect = true;
			this.accountsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.accountsListView.HideSelection = false;
			this.accountsListView.Location = new System.Drawing.Point(12, 128);
			this.accountsListView.Name = "accountsListView";
			this.accountsListView.Size = new System.Drawing.Size(533, 331);
			this.accountsListView.SmallImageList = this.listViewImageList;
			this.accountsListView.SortColumn = 0;
			this.accountsListView.SortOnColumnClick = false;
			this.accountsListView.TabIndex = 3;
			this.accountsListView.UseCompatibleStateImageBehavior = false;
			this.accountsListView.SelectedIndexChanged += new System.EventHandler(this.AccountsListView_SelectedIndexChanged);
			this.accountsListView.DoubleClick += new System.EventHandler(this.AccountsListView_DoubleClick);
			// 
			// nameColumn
			// 
			this.nameColumn.Text = "Name";
			this.nameColumn.Width = 174;
			// 
			// descriptionColumn
			// 
			this.descriptionColumn.Text = "Description";
			this.descriptionColumn.Width = 291;
			// 
			// listViewImageList
			// 
			this.listViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("listViewImageList.ImageStream")));
			this.listViewImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.listViewImageList.Images.SetKeyName(0, "User");
			this.listViewImageList.Images.SetKeyName(1, "Group");
			this.listViewImageList.Images.SetKeyName(2, "UserDisabled");
			// 
			// sourceComboBox
			// 
			this.sourceComboBox.AllowPaste = true;
			this.sourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sourceComboBox.FormattingEnabled = true;
			this.sourceComboBox.Location = new System.Drawing.Point(12, 28);
			this.sourceComboBox.Name = "sourceComboBox";
			this.sourceComboBox.SelectedItem = null;
			this.sourceComboBox.Size = new System.Drawing.Size(450, 21);
			this.sourceComboBox.TabIndex = 9;
			this.sourceComboBox.SelectedIndexChanged += new System.EventHandler(this.SourceComboBox_SelectedIndexChanged);
			// 
			// filterTypeComboBox
			// 
			this.filterTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.filterTypeComboBox.FormattingEnabled = true;
			this.filterTypeComboBox.Items.AddRange(new object[] {
			"Starts with",
			"Contains",
			"Is exactly"});
			this.filterTypeComboBox.Location = new System.Drawing.Point(13, 77);
			this.filterTypeComboBox.Name = "filterTypeComboBox";
			this.filterTypeComboBox.Size = new System.Drawing.Size(85, 21);
			this.filterTypeComboBox.TabIndex = 10;
			this.filterTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.FilterTypeComboBox_SelectedIndexChanged);
			// 
			// AccountBrowserForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(557, 516);
			this.Controls.Add(this.filterTypeComboBox);
			this.Controls.Add(this.sourceComboBox);
			this.Controls.Add(this.accountsLabel);
			this.Controls.Add(this.searchButton);
			this.Controls.Add(this.searchFilterTextBox);
			this.Controls.Add(this.searchFilterLabel);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.accountsSourceLabel);
			this.Controls.Add(this.accountsListView);
			this.helpProvider.SetHelpKeyword(this, "41");
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(490, 540);
			this.Name = "AccountBrowserForm";
			this.helpProvider.SetShowHelp(this, true);
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select Accounts";
			this.Load += new System.EventHandler(this.AccountBrowserForm_Load);
			this.Shown += new System.EventHandler(this.AccountBrowserForm_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private CALSANEX.Windows.UI.AdvancedListView accountsListView;
		private System.Windows.Forms.Label accountsSourceLabel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label searchFilterLabel;
		private System.Windows.Forms.TextBox searchFilterTextBox;
		private System.Windows.Forms.Button searchButton;
		private System.Windows.Forms.Label accountsLabel;
		private System.Windows.Forms.ColumnHeader nameColumn;
		private System.Windows.Forms.ColumnHeader descriptionColumn;
		private System.Windows.Forms.ImageList listViewImageList;
		private CALSANEX.Windows.UI.AdvancedComboBox sourceComboBox;
		private System.Windows.Forms.ComboBox filterTypeComboBox;
		private System.Windows.Forms.HelpProvider helpProvider;
	}
}
