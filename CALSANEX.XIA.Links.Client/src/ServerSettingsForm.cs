/*
 * Tabbed administration dialog for server-wide settings. On Load it fetches the server settings
 * XML, parses it, and hands the Security and ShortcutUsageData parts to their editor controls,
 * while the licensing and diagnostics controls load their own data. On OK both editors are
 * checked, a new ServerSettings is built from just those two parts, serialized and sent back
 * through the same administration connection. Any failure while loading closes the form; any
 * failure on OK leaves it open with the error shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using CALSANEX.XIA.Links.Server.Model;
using CALSANEX.XIA.Links.Client.Support;

using CALSANEX.Windows.UI;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Client
{
	public class ServerSettingsForm : System.Windows.Forms.Form
	{	
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelMain;
		private CALSANEX.Windows.UI.AdvancedTabControl tabControl;
		private System.Windows.Forms.TabPage securitySettingsTab;
		private System.Windows.Forms.TabPage licensingTab;
		private CALSANEX.Windows.UI.AdvancedPanel controlsPanel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private LicensingInformationUI licensingInformationUI;
		private SecuritySettingsUI securitySettingsUI;
		private System.Windows.Forms.TabPage diagnosticsTab;
		private ServerDiagnosticsUI serverDiagnosticsUI;
		private System.Windows.Forms.TabPage cacheTab;
		private ServerCacheUI serverCacheUI1;
		private System.Windows.Forms.TabPage shortcutUsageDataTab;
		private ShortcutUsageDataSettingsUI shortcutUsageDataSettingsUI;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.TabPage userFavoritesTab;
		private UserFavoritesUI userFavoritesUI;

		public ServerSettingsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void ServerSettingsForm_Load(object sender, System.EventArgs e)
		{
			HelpProviderSupport.SetupHelpProvider(this.helpProvider);

			LoadSettings();
		}

		/// <summary>
		/// Only changes the selected tab, so it can be called before the dialog is shown to open it
		/// on the licensing page.
		/// </summary>
		public void ShowLicensing()
		{
			tabControl.SelectedTab = licensingTab;
		}

		private void LoadSettings()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// In the designer no server connection is attempted; the finally block still
				// resets the cursor after this return.
				if(this.DesignMode)
					return;

				// The parsed settings feed only the security and shortcut usage editors; the cache
				// and user favorites tabs receive nothing from it here.
				ServerSettings serverSettings = ServerSettings.FromXml(CALSANEX.XIA.Links.Client.Support.ServerConnection.Administration.GET_ServerSettingsXml());
				securitySettingsUI.Settings		 = serverSettings.Security;
				licensingInformationUI.LoadLicensingInformation();
				serverDiagnosticsUI.LoadDiagnosticsSettings();
				shortcutUsageDataSettingsUI.Settings = serverSettings.ShortcutUsageData;
			}
			catch(Exception ex)
			{
				HandleException(ex, CALSANEX.XIA.Links.Client.Resources.ServerSettingsForm.LoadSettingsTitle);
				// Closing on failure keeps the dialog from showing editors that never received
				// server values.
				this.Close();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void OkButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				if( ! securitySettingsUI.IsValid )
				{					
					tabControl.SelectedTab = securitySettingsTab;
					securitySettingsUI.ValidateForm();
				}
				if( ! shortcutUsageDataSettingsUI.IsValid )
				{					
					tabControl.SelectedTab = shortcutUsageDataTab;
					shortcutUsageDataSettingsUI.ValidateForm();
				}

				// Only Security and ShortcutUsageData are set on the new object before ToXml, so
				// any other ServerSettings members carry whatever a fresh instance holds.
				ServerSettings serverSettings = new ServerSettings();
				serverSettings.Security = securitySettingsUI.Settings;
				serverSettings.ShortcutUsageData = shortcutUsageDataSettingsUI.Settings;
				CALSANEX.XIA.Links.Client.Support.ServerConnection.Administration.SET_ServerSettingsXml(serverSettings.ToXml());

				DialogResult = DialogResult.OK;
				Close();
			}
			catch(Exception ex)
			{
				// Catches both validation exceptions and failures of the save call alike; unlike
				// HandleException this path does not log the exception.
				MessageBox.Show(ex.Message, CALSANEX.XIA.Links.Client.Resources.ServerSettingsForm.ValidationError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void HandleException(Exception ex, string title)
		{
			CALSANEX.Support.DiagnosticsSupport.Log(ex);
			MessageBox.Show(ex.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerSettingsForm));
			this.panelMain = new System.Windows.Forms.Panel();
			this.tabControl = new CALSANEX.Windows.UI.AdvancedTabControl();
			this.licensingTab = new System.Windows.Forms.TabPage();
			this.licensingInformationUI = new CALSANEX.XIA.Links.Client.LicensingInformationUI();
			this.cacheTab = new System.Windows.Forms.TabPage();
			this.serverCacheUI1 = new CALSANEX.XIA.Links.Client.ServerCacheUI();
			this.diagnosticsTab = new System.Windows.Forms.TabPage();
			this.serverDiagnosticsUI = new CALSANEX.XIA.Links.Client.ServerDiagnosticsUI();
			this.securitySettingsTab = new System.Windows.Forms.TabPage();
			this.securitySettingsUI = new CALSANEX.XIA.Links.Client.SecuritySettingsUI();
			this.shortcutUsageDataTab = new System.Windows.Forms.TabPage();
			this.shortcutUsageDataSettingsUI = new CALSANEX.XIA.Links.Client.ShortcutUsageDataSettingsUI();
			this.userFavoritesTab = new System.Windows.Forms.TabPage();
			this.userFavoritesUI = new CALSANEX.XIA.Links.Client.UserFavoritesUI();
			this.controlsPanel = new CALSANEX.Windows.UI.AdvancedPanel();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.panelMain.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.licensingTab.SuspendLayout();
			this.cacheTab.SuspendLayout();
			this.diagnosticsTab.SuspendLayout();
			this.securitySettingsTab.SuspendLayout();
			this.shortcutUsageDataTab.SuspendLayout();
			this.userFavoritesTab.SuspendLayout();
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
			this.panelMain.Padding = new System.Windows.Forms.Padding(6);
			this.panelMain.Size = new System.Drawing.Size(483, 524);
			this.panelMain.TabIndex = 6;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.licensingTab);
			this.tabControl.Controls.Add(this.cacheTab);
			this.tabControl.Controls.Add(this.securitySettingsTab);
			this.tabControl.Controls.Add(this.diagnosticsTab);
			this.tabControl.Controls.Add(this.shortcutUsageDataTab);
			this.tabControl.Controls.Add(this.userFavoritesTab);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(6, 6);
			this.tabControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(471, 512);
			this.tabControl.TabIndex = 4;
			this.tabControl.TabsEnabled = true;
			// 
			// licensingTab
			// 
			this.licensingTab.BackColor = System.Drawing.Color.White;
			this.licensingTab.Controls.Add(this.licensingInformationUI);
			this.helpProvider.SetHelpKeyword(this.licensingTab, "67");
			this.helpProvider.SetHelpNavigator(this.licensingTab, System.Windows.Forms.HelpNavigator.TopicId);
			this.licensingTab.Location = new System.Drawing.Point(4, 24);
			this.licensingTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.licensingTab.Name = "licensingTab";
			this.licensingTab.Padding = new System.Windows.Forms.Padding(12);
			this.helpProvider.SetShowHelp(this.licensingTab, true);
			this.licensingTab.Size = new System.Drawing.Size(463, 484);
			this.licensingTab.TabIndex = 1;
			this.licensingTab.Text = "Licensing";
			// 
			// licensingInformationUI
			// 
			this.licensingInformationUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.licensingInformationUI.Location = new System.Drawing.Point(12, 12);
			this.licensingInformationUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.licensingInformationUI.Name = "licensingInformationUI";
			this.licensingInformationUI.Size = new System.Drawing.Size(439, 460);
			this.licensingInformationUI.TabIndex = 0;
			// 
			// cacheTab
			// 
			this.cacheTab.BackColor = System.Drawing.Color.White;
			this.cacheTab.Controls.Add(this.serverCacheUI1);
			this.helpProvider.SetHelpKeyword(this.cacheTab, "69");
			this.helpProvider.SetHelpNavigator(this.cacheTab, System.Windows.Forms.HelpNavigator.TopicId);
			this.cacheTab.Location = new System.Drawing.Point(4, 24);
			this.cacheTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.cacheTab.Name = "cacheTab";
			this.cacheTab.Padding = new System.Windows.Forms.Padding(12);
			this.helpProvider.SetShowHelp(this.cacheTab, true);
			this.cacheTab.Size = new System.Drawing.Size(463, 484);
			this.cacheTab.TabIndex = 3;
			this.cacheTab.Text = "Cache";
			// 
			// serverCacheUI1
			// 
			this.serverCacheUI1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.serverCacheUI1.Location = new System.Drawing.Point(12, 12);
			this.serverCacheUI1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.serverCacheUI1.Name = "serverCacheUI1";
			this.serverCacheUI1.Size = new System.Drawing.Size(439, 460);
			this.serverCacheUI1.TabIndex = 0;
			// 
			// diagnosticsTab
			// 
			this.diagnosticsTab.BackColor = System.Drawing.Color.White;
			this.diagnosticsTab.Controls.Add(this.serverDiagnosticsUI);
			this.helpProvider.SetHelpKeyword(this.diagnosticsTab, "68");
			this.helpProvider.SetHelpNavigator(this.diagnosticsTab, System.Windows.Forms.HelpNavigator.TopicId);
			this.diagnosticsTab.Location = new System.Drawing.Point(4, 24);
			this.diagnosticsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.diagnosticsTab.Name = "diagnosticsTab";
			this.diagnosticsTab.Padding = new System.Windows.Forms.Padding(12);
			this.helpProvider.SetShowHelp(this.diagnosticsTab, true);
			this.diagnosticsTab.Size = new System.Drawing.Size(463, 484);
			this.diagnosticsTab.TabIndex = 2;
			this.diagnosticsTab.Text = "Server Diagnostics";
			// 
			// serverDiagnosticsUI
			// 
			this.serverDiagnosticsUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.serverDiagnosticsUI.Location = new System.Drawing.Point(12, 12);
			this.serverDiagnosticsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.serverDiagnosticsUI.Name = "serverDiagnosticsUI";
			this.serverDiagnosticsUI.Size = new System.Drawing.Size(439, 460);
			this.serverDiagnosticsUI.TabIndex = 0;
			// 
			// securitySettingsTab
			// 
			this.securitySettingsTab.BackColor = System.Drawing.Color.White;
			this.securitySettingsTab.Controls.Add(this.securitySettingsUI);
			this.helpProvider.SetHelpKeyword(this.securitySettingsTab, "65");
			this.helpProvider.SetHelpNavigator(this.securitySettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
			this.securitySettingsTab.Location = new System.Drawing.Point(4, 24);
			this.securitySettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.securitySettingsTab.Name = "securitySettingsTab";
			this.securitySettingsTab.Padding = new System.Windows.Forms.Padding(12);
			this.helpProvider.SetShowHelp(this.securitySettingsTab, true);
			this.securitySettingsTab.Size = new System.Drawing.Size(463, 484);
			this.securitySettingsTab.TabIndex = 0;
			this.securitySettingsTab.Text = "Security";
			// 
			// securitySettingsUI
			// 
			this.securitySettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.securitySettingsUI.Location = new System.Drawing.Point(12, 12);
			this.securitySettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.securitySettingsUI.Name = "securitySettingsUI";
			this.securitySettingsUI.Size = new System.Drawing.Size(439, 460);
			this.securitySettingsUI.TabIndex = 0;
			// 
			// shortcutUsageDataTab
			// 
			this.shortcutUsageDataTab.BackColor = System.Drawing.Color.White;
			this.shortcutUsageDataTab.Controls.Add(this.shortcutUsageDataSettingsUI);
			this.helpProvider.SetHelpKeyword(this.shortcutUsageDataTab, "71");
			this.helpProvider.SetHelpNavigator(this.shortcutUsageDataTab, System.Windows.Forms.HelpNavigator.TopicId);
			this.shortcutUsageDataTab.Location = new System.Drawing.Point(4, 24);
			this.shortcutUsageDataTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.shortcutUsageDataTab.Name = "shortcutUsageDataTab";
			this.shortcutUsageDataTab.Padding = new System.Windows.Forms.Padding(12);
			this.helpProvider.SetShowHelp(this.shortcutUsageDataTab, true);
			this.shortcutUsageDataTab.Size = new System.Drawing.Size(463, 484);
			this.shortcutUsageDataTab.TabIndex = 4;
			this.shortcutUsageDataTab.Text = "Shortcut Usage";
			// 
			// shortcutUsageDataSettingsUI
			// 
			this.shortcutUsageDataSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.shortcutUsageDataSettingsUI.Location = new System.Drawing.Point(12, 12);
			this.shortcutUsageDataSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.shortcutUsageDataSettingsUI.Name = "shortcutUsageDataSettingsUI";
			this.shortcutUsageDataSettingsUI.Size = new System.Drawing.Size(439, 460);
			this.shortcutUsageDataSettingsUI.TabIndex = 0;
			// 
			// userFavoritesTab
			// 
			this.userFavoritesTab.BackColor = System.Drawing.Color.White;
			this.userFavoritesTab.Controls.Add(this.userFavoritesUI);
			this.helpProvider.SetHelpKeyword(this.userFavoritesTab, "128");
			this.helpProvider.SetHelpNavigator(this.userFavoritesTab, System.Windows.Forms.HelpNavigator.TopicId);
			this.userFavoritesTab.Location = new System.Drawing.Point(4, 24);
			this.userFavoritesTab.Name = "userFavoritesTab";
			this.userFavoritesTab.Padding = new System.Windows.Forms.Padding(12);
			this.helpProvider.SetShowHelp(this.userFavoritesTab, true);
			this.userFavoritesTab.Size = new System.Drawing.Size(463, 484);
			this.userFavoritesTab.TabIndex = 5;
			this.userFavoritesTab.Text = "User Favorites";
			// 
			// userFavoritesUI
			// 
			this.userFavoritesUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.userFavoritesUI.Location = new System.Drawing.Point(12, 12);
			this.userFavoritesUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.userFavoritesUI.Name = "userFavoritesUI";
			this.userFavoritesUI.Size = new System.Drawing.Size(439, 460);
			this.userFavoritesUI.TabIndex = 0;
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
			this.controlsPanel.PaddingControl = new System.Windows.Forms.Padding(0);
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
			// ServerSettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(483, 567);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.controlsPanel);
			this.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.helpProvider.SetHelpKeyword(this, "64");
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.MaximizeBox = false;
			this.Name = "ServerSettingsForm";
			this.helpProvider.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Server Settings";
			this.Load += new System.EventHandler(this.ServerSettingsForm_Load);
			this.panelMain.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.licensingTab.ResumeLayout(false);
			this.cacheTab.ResumeLayout(false);
			this.diagnosticsTab.ResumeLayout(false);
			this.securitySettingsTab.ResumeLayout(false);
			this.shortcutUsageDataTab.ResumeLayout(false);
			this.userFavoritesTab.ResumeLayout(false);
			this.controlsPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
