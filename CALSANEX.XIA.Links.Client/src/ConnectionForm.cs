using System;
using System.Windows.Forms;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Client.Support;

namespace CALSANEX.XIA.Links.Client
{
	/// <summary>
	/// Asks for the server address and the account to connect with, then connects the way the
	/// splash connects automatically and saves the address and account in the user's registry
	/// settings. The splash ignores the dialog's result and reads the connection state instead, so a
	/// cancelled dialog leaves the client unconnected.
	/// </summary>
	public class ConnectionForm : System.Windows.Forms.Form
	{
		private ClientRegistrySettings _Settings = new ClientRegistrySettings();

		public ConnectionForm()
		{
			InitializeComponent();
		}

		public ClientRegistrySettings Settings
		{
			get { return _Settings; }
			set
			{
				_Settings = value;
				LoadSettings();
			}
		}

		/// <summary>
		/// A policy address can't be changed here, and the current credentials can only be chosen
		/// when the authentication mode allows them; the prompt itself is allowed by the mode or
		/// forced by File › Connect.
		/// </summary>
		private void LoadSettings()
		{
			urlTextBox.Text = Settings.Url;
			urlTextBox.ReadOnly = Settings.ConfigurationSource == ClientConfigurationSource.GroupPolicy;
			usernameTextBox.Text = Settings.Username;
			domainTextBox.Text = Settings.Domain;
			currentCredentialsCheckBox.Enabled = Settings.IsCurrentCredentialsEnabled && Settings.IsPromptCredentialsEnabled;
			currentCredentialsCheckBox.Checked = Settings.IsCurrentCredentialsEnabled && string.IsNullOrEmpty(Settings.Username);
			UpdateCredentialsControls();
		}

		private void UpdateCredentialsControls()
		{
			usernameTextBox.Enabled = !currentCredentialsCheckBox.Checked;
			domainTextBox.Enabled = !currentCredentialsCheckBox.Checked;
			passwordTextBox.Enabled = !currentCredentialsCheckBox.Checked;
		}

		private void CurrentCredentialsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			UpdateCredentialsControls();
		}

		private void ConnectButton_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				if (string.IsNullOrEmpty(urlTextBox.Text.Trim()))
					throw new ArgumentException(Resources.ConnectionForm.UrlNotSpecifiedException);

				if (!currentCredentialsCheckBox.Checked && string.IsNullOrEmpty(usernameTextBox.Text.Trim()))
					throw new ArgumentException(Resources.ConnectionForm.UsernameNotSpecifiedException);

				ServerConnectionSettings connectionSettings = new ServerConnectionSettings();
				connectionSettings.Url = urlTextBox.Text.Trim();
				connectionSettings.MaxReceivedMessageSize = Settings.MaxReceivedMessageSize;
				connectionSettings.ReceiveTimeout = Settings.ReceiveTimeout;
				connectionSettings.SendTimeout = Settings.SendTimeout;
				connectionSettings.Credentials = currentCredentialsCheckBox.Checked
					? new SerializableCredentials()
					: new SerializableCredentials(usernameTextBox.Text.Trim(), domainTextBox.Text.Trim(), passwordTextBox.Text);

				ServerConnection.Disconnect();
				ServerConnection.ConnectClientAccess(connectionSettings);

				// As in the automatic connection, only system administrators get the administration
				// connection.
				if (ServerConnection.ClientAccess.GET_IsSystemAdministrator())
					ServerConnection.ConnectAdministration(connectionSettings);

				if (Settings.ConfigurationSource != ClientConfigurationSource.GroupPolicy)
				{
					Settings.Url = connectionSettings.Url;
					Settings.ConfigurationSource = ClientConfigurationSource.Local;
				}
				Settings.Username = currentCredentialsCheckBox.Checked ? string.Empty : usernameTextBox.Text.Trim();
				Settings.Domain = currentCredentialsCheckBox.Checked ? string.Empty : domainTextBox.Text.Trim();
				ClientRegistry.SaveSettings(Settings);

				DialogResult = DialogResult.OK;
			}
			catch (Exception exception)
			{
				// A failed attempt leaves no half-open connection; the dialog stays open for another try.
				ServerConnection.Disconnect();
				DiagnosticsSupport.Log(exception.Message);
				MessageBox.Show(exception.Message, Resources.ConnectionForm.ConnectTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		#region Windows Form Designer generated code
		private System.Windows.Forms.Label urlLabel;
		private System.Windows.Forms.TextBox urlTextBox;
		private System.Windows.Forms.CheckBox currentCredentialsCheckBox;
		private System.Windows.Forms.Label usernameLabel;
		private System.Windows.Forms.TextBox usernameTextBox;
		private System.Windows.Forms.Label domainLabel;
		private System.Windows.Forms.TextBox domainTextBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Button connectButton;
		private System.Windows.Forms.Button cancelButton;

		private void InitializeComponent()
		{
			this.urlLabel = new System.Windows.Forms.Label();
			this.urlTextBox = new System.Windows.Forms.TextBox();
			this.currentCredentialsCheckBox = new System.Windows.Forms.CheckBox();
			this.usernameLabel = new System.Windows.Forms.Label();
			this.usernameTextBox = new System.Windows.Forms.TextBox();
			this.domainLabel = new System.Windows.Forms.Label();
			this.domainTextBox = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.connectButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// urlLabel
			// 
			this.urlLabel.AutoSize = true;
			this.urlLabel.Location = new System.Drawing.Point(12, 15);
			this.urlLabel.Name = "urlLabel";
			this.urlLabel.TabIndex = 0;
			this.urlLabel.Text = "Server address:";
			// 
			// urlTextBox
			// 
			this.urlTextBox.Location = new System.Drawing.Point(120, 12);
			this.urlTextBox.Name = "urlTextBox";
			this.urlTextBox.Size = new System.Drawing.Size(300, 20);
			this.urlTextBox.TabIndex = 1;
			// 
			// currentCredentialsCheckBox
			// 
			this.currentCredentialsCheckBox.AutoSize = true;
			this.currentCredentialsCheckBox.Location = new System.Drawing.Point(120, 44);
			this.currentCredentialsCheckBox.Name = "currentCredentialsCheckBox";
			this.currentCredentialsCheckBox.TabIndex = 2;
			this.currentCredentialsCheckBox.Text = "Use my current credentials";
			this.currentCredentialsCheckBox.CheckedChanged += new System.EventHandler(this.CurrentCredentialsCheckBox_CheckedChanged);
			// 
			// usernameLabel
			// 
			this.usernameLabel.AutoSize = true;
			this.usernameLabel.Location = new System.Drawing.Point(12, 75);
			this.usernameLabel.Name = "usernameLabel";
			this.usernameLabel.TabIndex = 3;
			this.usernameLabel.Text = "User name:";
			// 
			// usernameTextBox
			// 
			this.usernameTextBox.Location = new System.Drawing.Point(120, 72);
			this.usernameTextBox.Name = "usernameTextBox";
			this.usernameTextBox.Size = new System.Drawing.Size(300, 20);
			this.usernameTextBox.TabIndex = 4;
			// 
			// domainLabel
			// 
			this.domainLabel.AutoSize = true;
			this.domainLabel.Location = new System.Drawing.Point(12, 105);
			this.domainLabel.Name = "domainLabel";
			this.domainLabel.TabIndex = 5;
			this.domainLabel.Text = "Domain:";
			// 
			// domainTextBox
			// 
			this.domainTextBox.Location = new System.Drawing.Point(120, 102);
			this.domainTextBox.Name = "domainTextBox";
			this.domainTextBox.Size = new System.Drawing.Size(300, 20);
			this.domainTextBox.TabIndex = 6;
			// 
			// passwordLabel
			// 
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Location = new System.Drawing.Point(12, 135);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.TabIndex = 7;
			this.passwordLabel.Text = "Password:";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(120, 132);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.Size = new System.Drawing.Size(300, 20);
			this.passwordTextBox.TabIndex = 8;
			this.passwordTextBox.UseSystemPasswordChar = true;
			// 
			// connectButton
			// 
			this.connectButton.Location = new System.Drawing.Point(264, 170);
			this.connectButton.Name = "connectButton";
			this.connectButton.Size = new System.Drawing.Size(75, 25);
			this.connectButton.TabIndex = 9;
			this.connectButton.Text = "Connect";
			this.connectButton.Click += new System.EventHandler(this.ConnectButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(345, 170);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 10;
			this.cancelButton.Text = "Cancel";
			// 
			// ConnectionForm
			// 
			this.AcceptButton = this.connectButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(434, 207);
			this.Controls.Add(this.urlLabel);
			this.Controls.Add(this.urlTextBox);
			this.Controls.Add(this.currentCredentialsCheckBox);
			this.Controls.Add(this.usernameLabel);
			this.Controls.Add(this.usernameTextBox);
			this.Controls.Add(this.domainLabel);
			this.Controls.Add(this.domainTextBox);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.connectButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConnectionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Connect to XIA Links";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
