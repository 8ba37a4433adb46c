namespace CALSANEX.XIA.Links.Client
{
    partial class ShortcutDragAndDropSettingsUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutDragAndDropSettingsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.enableToClientMachineCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "Configures the ability to drag and drop the shortcut to the client.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(375, 80);
            this.configurationSectionTitleUI.TabIndex = 0;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "Drag and Drop Settings";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // enableToClientMachineCheckBox
            // 
            this.enableToClientMachineCheckBox.AutoSize = true;
            this.enableToClientMachineCheckBox.Location = new System.Drawing.Point(9, 93);
            this.enableToClientMachineCheckBox.Name = "enableToClientMachineCheckBox";
            this.enableToClientMachineCheckBox.Size = new System.Drawing.Size(211, 17);
            this.enableToClientMachineCheckBox.TabIndex = 1;
            this.enableToClientMachineCheckBox.Text = "Enable drag and drop to client machine";
            this.enableToClientMachineCheckBox.UseVisualStyleBackColor = true;
            // 
            // ShortcutDragAndDropSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.enableToClientMachineCheckBox);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "ShortcutDragAndDropSettingsUI";
            this.Size = new System.Drawing.Size(375, 201);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private System.Windows.Forms.CheckBox enableToClientMachineCheckBox;
    }
}
