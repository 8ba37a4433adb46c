/*
 * Dialog that edits one ShortcutSecurityPermissions object through a
 * DefaultShortcutSecurityPermissionsUI control on a single tab. Callers assign Settings before
 * showing it, which pushes the value into the control, and read Settings after an OK result, which
 * pulls the control's current value back. OK closes the dialog unless validation throws, in which
 * case the message is shown and the dialog stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CALSANEX.Windows.UI;
using CALSANEX.Support;

using CALSANEX.XIA.Links.Server.Model;
using CALSANEX.XIA.Links.Client.Support;

namespace CALSANEX.XIA.Links.Client
{
	public class DefaultShortcutSecurityPermissionsForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.Panel panelMain;
		private CALSANEX.Windows.UI.AdvancedTabControl tabControl;
		private System.Windows.Forms.TabPage permissionsTab;
		private CALSANEX.Windows.UI.AdvancedPanel controlsPanel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private DefaultShortcutSecurityPermissionsUI shortcutSecurityPermissionsUI;
		private System.Windows.Forms.HelpProvider helpProvider;

		/// <summary>
		/// Holds the value last pushed into or pulled from the UI control; it is only brought in
		/// step with the control when Settings is read or written.
		/// </summary>
		[NonSerialized]
		private ShortcutSecurityPermissions settings = new ShortcutSecurityPermissions();

		public DefaultShortcutSecurityPermissionsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void DefaultShortcutSecurityPermissionsForm_Load(object sender, System.EventArgs e)
		{
			HelpProviderSupport.SetupHelpProvider(this.helpProvider);
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ShortcutSecurityPermissions Settings 
		{
			get
			{ 
				// Pulled fresh from the control on every read, so edits made in the control are
				// returned even though the field itself was not changed by them.
				CommitSettings();
				return settings; 
			}
			set 
			{
				// Stores value.Clone() rather than the caller's instance; a null value throws here
				// before the UI is touched.
				settings = value.Clone();
				LoadSettings();
			}
		}

		private void LoadSettings()
		{			
			shortcutSecurityPermissionsUI.Settings = settings;
		}

		private void CommitSettings()
		{
			settings = shortcutSecurityPermissionsUI.Settings;			
		}

		private void OkButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// When invalid, the permissions tab is brought forward first so the control
				// showing the problem is visible; only an exception from ValidateForm stops the
				// close below.
				if( ! shortcutSecurityPermissionsUI.IsValid )
				{					
					tabControl.SelectedTab = permissionsTab;
					shortcutSecurityPermissionsUI.ValidateForm();
				}

				DialogResult = DialogResult.OK;
				Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, CALSANEX.XIA.Links.Client.Resources.DefaultShortcutSecurityPermissionsForm.ValidationError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultShortcutSecurityPermissionsForm));
			this.panelMain = new System.Windows.Forms.Panel();
			this.tabControl = new CALSANEX.Windows.UI.AdvancedTabControl();
			this.permissionsTab = new System.Windows.Forms.TabPage();
			this.shortcutSecurityPermissionsUI = new CALSANEX.XIA.Links.Client.DefaultShortcutSecurityPermissionsUI();
			this.controlsPanel = new CALSANEX.Windows.UI.AdvancedPanel();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.panelMain.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.permissionsTab.SuspendLayout();
			this.controlsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.tabControl);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.panelMain.Name = "panelMain";
			this.panelMain.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.panelMain.Size = new System.Drawing.Size(483, 524);
			this.panelMain.TabIndex = 6;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.permissionsTab);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(6, 6);
			this.tabControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(471, 512);
			this.tabControl.TabIndex = 4;
			this.tabControl.TabsEnabled = true;
			// 
			// permissionsTab
			// 
			this.permissionsTab.BackColor = System.Drawing.Color.White;
			this.permissionsTab.Controls.Add(this.shortcutSecurityPermissionsUI);
			this.permissionsTab.Location = new System.Drawing.Point(4, 24);
			this.permissionsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.permissionsTab.Name = "permissionsTab";
			this.permissionsTab.Padding = new System.Windows.Forms.Padding(12, 12, 12, 12);
			this.permissionsTab.Size = new System.Drawing.Size(463, 484);
			this.permissionsTab.TabIndex = 1;
			this.permissionsTab.Text = "Permissions";
			// 
			// shortcutSecurityPermissionsUI
			// 
			this.shortcutSecurityPermissionsUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.shortcutSecurityPermissionsUI.Location = new System.Drawing.Point(12, 12);
			this.shortcutSecurityPermissionsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.shortcutSecurityPermissionsUI.Name = "shortcutSecurityPermissionsUI";
			this.shortcutSecurityPermissionsUI.Size = new System.Drawing.Size(439, 460);
			this.shortcutSecurityPermissionsUI.TabIndex = 0;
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
			this.controlsPanel.Location = new System.Drawing.Point(0, 524);
			this.controlsPanel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.controlsPanel.Name = "controlsPanel";
			this.controlsPanel.PaddingControl = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.controlsPanel.Size = new System.Drawing.Size(483, 43);
			this.controlsPanel.TabIndex = 5;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(267, 3);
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
			this.cancelButton.Location = new System.Drawing.Point(373, 3);
			this.cancelButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(99, 27);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// DefaultShortcutSecurityPermissionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(483, 567);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.controlsPanel);
			this.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.helpProvider.SetHelpKeyword(this, "66");
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.MaximizeBox = false;
			this.Name = "DefaultShortcutSecurityPermissionsForm";
			this.helpProvider.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Default Shortcut Security Permissions";
			this.Load += new System.EventHandler(this.DefaultShortcutSecurityPermissionsForm_Load);
			this.panelMain.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.permissionsTab.ResumeLayout(false);
			this.controlsPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
