using System;
using System.Reflection;
using System.Windows.Forms;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
	/// <summary>
	/// Shows the program's version, the client settings in force and the server it is connected
	/// to. The import form opens it without client settings.
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		private ClientSettings _CurrentClientSettings = null;

		public AboutForm()
		{
			InitializeComponent();
		}

		public ClientSettings CurrentClientSettings
		{
			get { return _CurrentClientSettings; }
			set { _CurrentClientSettings = value; }
		}

		private void AboutForm_Load(object sender, EventArgs e)
		{
			Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
			versionLabel.Text = string.Format(Resources.AboutForm.Version, assembly.GetName().Version);
			clientSettingsLabel.Visible = CurrentClientSettings != null;
			clientSettingsLabel.Text = CurrentClientSettings == null ? string.Empty : string.Format(Resources.AboutForm.ClientSettings, CurrentClientSettings.General.DisplayName);
			serverLabel.Text = string.Format(Resources.AboutForm.Server, ServerConnection.IsClientAccessConnected ? ServerConnection.ClientAccessUrl : Resources.MainForm.NotConnected);
		}

		#region Windows Form Designer generated code
		private System.Windows.Forms.Panel titlePanel;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.Label clientSettingsLabel;
		private System.Windows.Forms.Label serverLabel;
		private System.Windows.Forms.Label companyLabel;
		private System.Windows.Forms.Button okButton;

		private void InitializeComponent()
		{
			this.titlePanel = new System.Windows.Forms.Panel();
			this.titleLabel = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.clientSettingsLabel = new System.Windows.Forms.Label();
			this.serverLabel = new System.Windows.Forms.Label();
			this.companyLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.titlePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// titlePanel
			// 
			this.titlePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
			this.titlePanel.Controls.Add(this.titleLabel);
			this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.titlePanel.Name = "titlePanel";
			this.titlePanel.Size = new System.Drawing.Size(400, 70);
			this.titlePanel.TabIndex = 0;
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.Font = new System.Drawing.Font("Segoe UI", 20F);
			this.titleLabel.ForeColor = System.Drawing.Color.White;
			this.titleLabel.Location = new System.Drawing.Point(15, 15);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = "XIA Links Client";
			// 
			// versionLabel
			// 
			this.versionLabel.AutoSize = true;
			this.versionLabel.Location = new System.Drawing.Point(18, 85);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.TabIndex = 1;
			// 
			// clientSettingsLabel
			// 
			this.clientSettingsLabel.AutoSize = true;
			this.clientSettingsLabel.Location = new System.Drawing.Point(18, 108);
			this.clientSettingsLabel.Name = "clientSettingsLabel";
			this.clientSettingsLabel.TabIndex = 2;
			// 
			// serverLabel
			// 
			this.serverLabel.AutoSize = true;
			this.serverLabel.Location = new System.Drawing.Point(18, 131);
			this.serverLabel.Name = "serverLabel";
			this.serverLabel.TabIndex = 3;
			// 
			// companyLabel
			// 
			this.companyLabel.AutoSize = true;
			this.companyLabel.Location = new System.Drawing.Point(18, 164);
			this.companyLabel.Name = "companyLabel";
			this.companyLabel.TabIndex = 4;
			this.companyLabel.Text = "CALSANEX Solutions";
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(310, 160);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 25);
			this.okButton.TabIndex = 5;
			this.okButton.Text = "OK";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(400, 200);
			this.Controls.Add(this.titlePanel);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.clientSettingsLabel);
			this.Controls.Add(this.serverLabel);
			this.Controls.Add(this.companyLabel);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.Load += new System.EventHandler(this.AboutForm_Load);
			this.titlePanel.ResumeLayout(false);
			this.titlePanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
