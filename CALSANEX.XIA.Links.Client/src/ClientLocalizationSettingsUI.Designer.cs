namespace CALSANEX.XIA.Links.Client
{
    partial class ClientLocalizationSettingsUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientLocalizationSettingsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.smallImageList = new System.Windows.Forms.ImageList(this.components);
            this.enabledCheckBox = new System.Windows.Forms.CheckBox();
            this.valueHeader = new System.Windows.Forms.ColumnHeader();
            this.descriptionHeader = new System.Windows.Forms.ColumnHeader();
            this.valuesListView = new CALSANEX.Windows.UI.AdvancedListView();
            this.useRightToLeftCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "Allows the localization of common user interface controls.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(405, 80);
            this.configurationSectionTitleUI.TabIndex = 0;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "Localization";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // smallImageList
            // 
            this.smallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.smallImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.smallImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.Location = new System.Drawing.Point(9, 93);
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.Size = new System.Drawing.Size(65, 17);
            this.enabledCheckBox.TabIndex = 1;
            this.enabledCheckBox.Text = "Enabled";
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.EnabledCheckBox_CheckedChanged);
            // 
            // valueHeader
            // 
            this.valueHeader.Text = "Value";
            this.valueHeader.Width = 200;
            // 
            // descriptionHeader
            // 
            this.descriptionHeader.Text = "Description";
            this.descriptionHeader.Width = 230;
            // 
            // valuesListView
            // 
            this.valuesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.valueHeader,
            this.descriptionHeader});
            this.valuesListView.Enabled = false;
            this.valuesListView.FullRowSelect = true;
            this.valuesListView.HideSelection = false;
            this.valuesListView.LabelEdit = true;
            this.valuesListView.Location = new System.Drawing.Point(12, 116);
            this.valuesListView.MultiSelect = false;
            this.valuesListView.Name = "valuesListView";
            this.valuesListView.PreventDeselection = false;
            this.valuesListView.Size = new System.Drawing.Size(364, 232);
            this.valuesListView.SmallImageList = this.smallImageList;
            this.valuesListView.SortColumn = 0;
            this.valuesListView.SortOnColumnClick = false;
            this.valuesListView.TabIndex = 2;
            this.valuesListView.UseCompatibleStateImageBehavior = false;
            this.valuesListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.ValuesListView_AfterLabelEdit);
            this.valuesListView.DoubleClick += new System.EventHandler(this.ValuesListView_DoubleClick);
            this.valuesListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ValuesListView_KeyDown);
            // 
            // useRightToLeftCheckBox
            // 
            this.useRightToLeftCheckBox.AutoSize = true;
            this.useRightToLeftCheckBox.Location = new System.Drawing.Point(9, 363);
            this.useRightToLeftCheckBox.Name = "useRightToLeftCheckBox";
            this.useRightToLeftCheckBox.Size = new System.Drawing.Size(97, 17);
            this.useRightToLeftCheckBox.TabIndex = 3;
            this.useRightToLeftCheckBox.Text = "Use right-to-left";
            this.useRightToLeftCheckBox.UseVisualStyleBackColor = true;
            // 
            // ClientLocalizationSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.useRightToLeftCheckBox);
            this.Controls.Add(this.valuesListView);
            this.Controls.Add(this.enabledCheckBox);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "ClientLocalizationSettingsUI";
            this.Size = new System.Drawing.Size(405, 414);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private System.Windows.Forms.ImageList smallImageList;
        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.ColumnHeader valueHeader;
        private System.Windows.Forms.ColumnHeader descriptionHeader;
        private CALSANEX.Windows.UI.AdvancedListView valuesListView;
        private System.Windows.Forms.CheckBox useRightToLeftCheckBox;
    }
}
