using CALSANEX.Windows.UI;

namespace CALSANEX.XIA.Links.Client
{
  partial class ShortcutClientRequirementForm
  {
    private System.ComponentModel.IContainer components = null;
    private AdvancedPanel controlsPanel;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Panel panelMain;
    private AdvancedTabControl tabControl;
    private System.Windows.Forms.TabPage generalSettingsTab;
    private ShortcutClientRequirementGeneralSettingsUI generalSettingsUI;
    private System.Windows.Forms.TabPage registrySettingsTab;
    private ShortcutClientRegistryRequirementRegistrySettingsUI registrySettingsUI;
    private System.Windows.Forms.HelpProvider helpProvider;

    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.controlsPanel = new CALSANEX.Windows.UI.AdvancedPanel();
      this.okButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.panelMain = new System.Windows.Forms.Panel();
      this.tabControl = new CALSANEX.Windows.UI.AdvancedTabControl();
      this.generalSettingsTab = new System.Windows.Forms.TabPage();
      this.generalSettingsUI = new CALSANEX.XIA.Links.Client.ShortcutClientRequirementGeneralSettingsUI();
      this.registrySettingsTab = new System.Windows.Forms.TabPage();
      this.registrySettingsUI = new CALSANEX.XIA.Links.Client.ShortcutClientRegistryRequirementRegistrySettingsUI();
      this.helpProvider = new System.Windows.Forms.HelpProvider();
      this.controlsPanel.SuspendLayout();
      this.panelMain.SuspendLayout();
      this.tabControl.SuspendLayout();
      this.generalSettingsTab.SuspendLayout();
      this.registrySettingsTab.SuspendLayout();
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
      this.controlsPanel.Location = new System.Drawing.Point(0, 484);
      this.controlsPanel.Name = "controlsPanel";
      this.controlsPanel.PaddingControl = new System.Windows.Forms.Padding(0);
      this.controlsPanel.Size = new System.Drawing.Size(433, 43);
      this.controlsPanel.TabIndex = 2;

      // okButton
      this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
      this.okButton.Location = new System.Drawing.Point(217, 3);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(99, 27);
      this.okButton.TabIndex = 2;
      this.okButton.Text = "OK";
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new System.EventHandler(this.OkButton_Click);

      // cancelButton
      this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(323, 3);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(99, 27);
      this.cancelButton.TabIndex = 1;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.UseVisualStyleBackColor = true;

      // panelMain
      this.panelMain.Controls.Add(this.tabControl);
      this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelMain.Location = new System.Drawing.Point(0, 0);
      this.panelMain.Name = "panelMain";
      this.panelMain.Padding = new System.Windows.Forms.Padding(6);
      this.panelMain.Size = new System.Drawing.Size(433, 484);
      this.panelMain.TabIndex = 1;

      // tabControl
      this.tabControl.Controls.Add(this.generalSettingsTab);
      this.tabControl.Controls.Add(this.registrySettingsTab);
      this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl.Location = new System.Drawing.Point(6, 6);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new System.Drawing.Size(421, 472);
      this.tabControl.TabIndex = 1;
      this.tabControl.TabsEnabled = true;

      // generalSettingsTab
      this.generalSettingsTab.BackColor = System.Drawing.Color.White;
      this.generalSettingsTab.Controls.Add(this.generalSettingsUI);
      this.generalSettingsTab.Location = new System.Drawing.Point(4, 24);
      this.generalSettingsTab.Name = "generalSettingsTab";
      this.generalSettingsTab.Padding = new System.Windows.Forms.Padding(12);
      this.generalSettingsTab.Size = new System.Drawing.Size(413, 444);
      this.generalSettingsTab.TabIndex = 0;
      this.generalSettingsTab.Text = "General";

      // generalSettingsUI
      this.generalSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
      this.generalSettingsUI.Location = new System.Drawing.Point(12, 12);
      this.generalSettingsUI.Name = "generalSettingsUI";
      this.generalSettingsUI.Size = new System.Drawing.Size(389, 420);
      this.generalSettingsUI.TabIndex = 0;

      // registrySettingsTab
      this.registrySettingsTab.BackColor = System.Drawing.Color.White;
      this.registrySettingsTab.Controls.Add(this.registrySettingsUI);
      this.registrySettingsTab.Location = new System.Drawing.Point(4, 24);
      this.registrySettingsTab.Name = "registrySettingsTab";
      this.registrySettingsTab.Padding = new System.Windows.Forms.Padding(12);
      this.registrySettingsTab.Size = new System.Drawing.Size(413, 444);
      this.registrySettingsTab.TabIndex = 1;
      this.registrySettingsTab.Text = "Registry";

      // registrySettingsUI
      this.registrySettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
      this.registrySettingsUI.Location = new System.Drawing.Point(12, 12);
      this.registrySettingsUI.Name = "registrySettingsUI";
      this.registrySettingsUI.Size = new System.Drawing.Size(389, 420);
      this.registrySettingsUI.TabIndex = 0;

      // ShortcutClientRequirementForm
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(433, 527);
      this.Controls.Add(this.panelMain);
      this.Controls.Add(this.controlsPanel);
      this.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ShortcutClientRequirementForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Client Requirement";
      this.Load += new System.EventHandler(this.ShortcutClientRequirementForm_Load);

      this.controlsPanel.ResumeLayout(false);
      this.panelMain.ResumeLayout(false);
      this.tabControl.ResumeLayout(false);
      this.generalSettingsTab.ResumeLayout(false);
      this.registrySettingsTab.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
