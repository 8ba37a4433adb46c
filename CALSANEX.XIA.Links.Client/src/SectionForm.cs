/*
 * Edits a server-model Section in a modal dialog with four tab controls: General, Display, Image
 * and Security. Assigning Section stores a clone, and LoadSettings hands each part to its tab.
 * Reading Section runs CommitSettings, which writes the tabs' values back into that clone. OK
 * closes the dialog only once every tab passes validation, while Cancel closes it through the
 * button's DialogResult. If Section is never assigned, the tabs keep their initial state, and a
 * read still commits their values into the default Section.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CALSANEX.Support;
using CALSANEX.Windows.UI;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Client.Resources;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
	public class SectionForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The dialog's working copy. It starts as a new Section, so a read before any assignment
		/// still has an object to fill.
		/// </summary>
		[NonSerialized]
		private CALSANEX.XIA.Links.Server.Model.Section section = new CALSANEX.XIA.Links.Server.Model.Section();

		#region Windows Form Designer generated code

		public SectionForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void SectionForm_Load(System.Object sender, System.EventArgs e)
		{
			// Runs on Load, after InitializeComponent has attached help keywords to the form and
			// to each tab.
			HelpProviderSupport.SetupHelpProvider(helpProvider);
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CALSANEX.XIA.Links.Server.Model.Section Section
		{
			get
			{
				// Each read first pulls the current tab values into the section, so it reflects
				// unsaved edits. The same instance is returned every time, not a copy.
				this.CommitSettings();
				return this.section;
			}
			set
			{
				// Stores a copy, so edits made in the dialog never touch the caller's object. A
				// null value throws here.
				this.section = value.Clone();
				this.LoadSettings();
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public byte[] CustomImageData
		{
			// The image bytes pass straight through to the image tab and are not part of Section.
			get { return this.imageSettingsUI.CustomImageData; }
			set { this.imageSettingsUI.CustomImageData = value; }
		}

		/// <summary>
		/// Read after the dialog closes to decide whether inherited security should be reset.
		/// </summary>
		public bool ResetSecurityInheritance => this.securitySettingsUI.ResetSecurityInheritance;

		private void LoadSettings()
		{
			// A blank or whitespace-only display name shows the "new section" title instead.
			this.Text = (string.IsNullOrWhiteSpace(this.section.General.DisplayName) == true ? Resources.SectionForm.NewSection : this.section.General.DisplayName);

			// The identifier goes only to the General tab. CommitSettings never writes it back, so
			// the section keeps its own value.
			this.generalSettingsUI.Identifier = this.section.Identifier;

			// These four assignments mirror CommitSettings: the same parts go out here and come
			// back there.
			this.generalSettingsUI.Settings = this.section.General;
			this.displaySettingsUI.Settings = this.section.Display;
			this.imageSettingsUI.Settings = this.section.Image;
			this.securitySettingsUI.Settings = this.section.Security;

			// Only a section whose parent identifier is Guid.Empty inherits from the root.
			this.securitySettingsUI.InheritFromRoot = this.section.ParentSectionIdentifier == Guid.Empty;
		}

		/// <summary>
		/// Replaces only the four parts with what each tab's Settings returns. Identifier and
		/// ParentSectionIdentifier are left untouched.
		/// </summary>
		private void CommitSettings()
		{
			this.section.General = this.generalSettingsUI.Settings;
			this.section.Display = this.displaySettingsUI.Settings;
			this.section.Image = this.imageSettingsUI.Settings;
			this.section.Security = this.securitySettingsUI.Settings;
		}

		private void OkButton_Click(System.Object sender, System.EventArgs e)
		{
			// Tabs are checked in the order General, Display, Image, Security. If ValidateForm
			// throws, the rest are skipped. The message is shown, and the dialog stays open on
			// that tab.
			try
			{
				if (this.generalSettingsUI.IsValid == false)
				{
					this.tabControl.SelectedTab = this.generalSettingsTab;
					this.generalSettingsUI.ValidateForm();
				}

				if (this.displaySettingsUI.IsValid == false)
				{
					this.tabControl.SelectedTab = this.displaySettingsTab;
					this.displaySettingsUI.ValidateForm();
				}

				if (this.imageSettingsUI.IsValid == false)
				{
					this.tabControl.SelectedTab = this.imageSettingsTab;
					this.imageSettingsUI.ValidateForm();
				}

				if (this.securitySettingsUI.IsValid == false)
				{
					this.tabControl.SelectedTab = this.securityTab;
					this.securitySettingsUI.ValidateForm();
				}

				// Reached only when no ValidateForm call threw. The OK result tells the caller to
				// read Section and the other properties.
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
			catch (Exception exception)
			{
				// The exception's message becomes the whole dialog text, under the validation
				// error caption.
				MessageBox.Show(exception.Message, Resources.SectionForm.ValidationError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// When disposing is false, the container is skipped and only the base class cleans up.
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Private members
		/// <summary>
		/// InitializeComponent never assigns this container, so it can remain null, and Dispose
		/// checks for that.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SectionForm));
			this.controlsPanel = new CALSANEX.Windows.UI.AdvancedPanel();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.panelMain = new System.Windows.Forms.Panel();
			this.tabControl = new CALSANEX.Windows.UI.AdvancedTabControl();
			this.generalSettingsTab = new System.Windows.Forms.TabPage();
			this.displaySettingsTab = new System.Windows.Forms.TabPage();
			this.imageSettingsTab = new System.Windows.Forms.TabPage();
			this.securityTab = new System.Windows.Forms.TabPage();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.generalSettingsUI = new CALSANEX.XIA.Links.Client.SectionGeneralSettingsUI();
			this.displaySettingsUI = new CALSANEX.XIA.Links.Client.SectionDisplaySettingsUI();
			this.imageSettingsUI = new CALSANEX.XIA.Links.Client.SectionImageSettingsUI();
			this.securitySettingsUI = new CALSANEX.XIA.Links.Client.ShortcutSecuritySettingsUI();
			this.controlsPanel.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.generalSettingsTab.SuspendLayout();
			this.displaySettingsTab.SuspendLayout();
			this.imageSettingsTab.SuspendLayout();
			this.securityTab.SuspendLayout();
			this.SuspendLayout();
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
			this.controlsPanel.TabIndex = 2;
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
			this.okButton.Click += new System.EventHandler(OkButton_Click);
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
			// panelMain
			// 
			this.panelMain.Controls.Add(this.tabControl);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.panelMain.Name = "panelMain";
			this.panelMain.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.panelMain.Size = new System.Drawing.Size(483, 524);
			this.panelMain.TabIndex = 4;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.generalSettingsTab);
			this.tabControl.Controls.Add(this.displaySettingsTab);
			this.tabControl.Controls.Add(this.imageSettingsTab);
			this.tabControl.Controls.Add(this.securityTab);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(6, 6);
			this.tabControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(471, 512);
			this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabControl.TabIndex = 4;
			this.tabControl.TabsEnabled = true;
			// 
			// generalSettingsTab
			// 
			this.generalSettingsTab.BackColor = System.Drawing.Color.White;
			this.generalSettingsTab.Controls.Add(this.generalSettingsUI);
			this.helpProvider.SetHelpKeyword(this.generalSettingsTab, "60");
			this.helpProvider.SetHelpNavigator(this.generalSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
			this.generalSettingsTab.Location = new System.Drawing.Point(4, 24);
			this.generalSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.generalSettingsTab.Name = "generalSettingsTab";
			this.generalSettingsTab.Padding = new System.Windows.Forms.Padding(12, 12, 12, 12);
			this.helpProvider.SetShowHelp(this.generalSettingsTab, true);
			this.generalSettingsTab.Size = new System.Drawing.Size(463, 484);
			this.generalSettingsTab.TabIndex = 0;
			this.generalSettingsTab.Text = "General";
			// 
			// displaySettingsTab
			// 
			this.displaySettingsTab.BackColor = System.Drawing.Color.White;
			this.displaySettingsTab.Controls.Add(this.displaySettingsUI);
			this.helpProvider.SetHelpKeyword(this.displaySettingsTab, "62");
			this.helpProvider.SetHelpNavigator(this.displaySettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
			this.displaySettingsTab.Location = new System.Drawing.Point(4, 22);
			this.displaySettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.displaySettingsTab.Name = "displaySettingsTab";
			this.displaySettingsTab.Padding = new System.Windows.Forms.Padding(12, 12, 12, 12);
			this.helpProvider.SetShowHelp(this.displaySettingsTab, true);
			this.displaySettingsTab.Size = new System.Drawing.Size(463, 486);
			this.displaySettingsTab.TabIndex = 1;
			this.displaySettingsTab.Text = "Display";
			// 
			// imageSettingsTab
			// 
			this.imageSettingsTab.BackColor = System.Drawing.Color.White;
			this.imageSettingsTab.Controls.Add(this.imageSettingsUI);
			this.helpProvider.SetHelpKeyword(this.imageSettingsTab, "125");
			this.helpProvider.SetHelpNavigator(this.imageSettingsTab, System.Windows.Forms.HelpNavigator.TopicId);
			this.imageSettingsTab.Location = new System.Drawing.Point(4, 22);
			this.imageSettingsTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.imageSettingsTab.Name = "imageSettingsTab";
			this.imageSettingsTab.Padding = new System.Windows.Forms.Padding(12, 12, 12, 12);
			this.helpProvider.SetShowHelp(this.imageSettingsTab, true);
			this.imageSettingsTab.Size = new System.Drawing.Size(463, 486);
			this.imageSettingsTab.TabIndex = 3;
			this.imageSettingsTab.Text = "Image";
			// 
			// securityTab
			// 
			this.securityTab.BackColor = System.Drawing.Color.White;
			this.securityTab.Controls.Add(this.securitySettingsUI);
			this.helpProvider.SetHelpKeyword(this.securityTab, "57");
			this.helpProvider.SetHelpNavigator(this.securityTab, System.Windows.Forms.HelpNavigator.TopicId);
			this.securityTab.Location = new System.Drawing.Point(4, 22);
			this.securityTab.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.securityTab.Name = "securityTab";
			this.securityTab.Padding = new System.Windows.Forms.Padding(12, 12, 12, 12);
			this.helpProvider.SetShowHelp(this.securityTab, true);
			this.securityTab.Size = new System.Drawing.Size(463, 486);
			this.securityTab.TabIndex = 2;
			this.securityTab.Text = "Security";
			// 
			// generalSettingsUI
			// 
			this.generalSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.generalSettingsUI.Location = new System.Drawing.Point(12, 12);
			this.generalSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.generalSettingsUI.Name = "generalSettingsUI";
			this.generalSettingsUI.Size = new System.Drawing.Size(439, 460);
			this.generalSettingsUI.TabIndex = 0;
			// 
			// displaySettingsUI
			// 
			this.displaySettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.displaySettingsUI.Location = new System.Drawing.Point(12, 12);
			this.displaySettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.displaySettingsUI.Name = "displaySettingsUI";
			this.displaySettingsUI.Size = new System.Drawing.Size(439, 462);
			this.displaySettingsUI.TabIndex = 0;
			// 
			// imageSettingsUI
			// 
			this.imageSettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageSettingsUI.Location = new System.Drawing.Point(12, 12);
			this.imageSettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.imageSettingsUI.Name = "imageSettingsUI";
			this.imageSettingsUI.Size = new System.Drawing.Size(439, 462);
			this.imageSettingsUI.TabIndex = 0;
			// 
			// securitySettingsUI
			// 
			this.securitySettingsUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.securitySettingsUI.InheritFromRoot = false;
			this.securitySettingsUI.Location = new System.Drawing.Point(12, 12);
			this.securitySettingsUI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.securitySettingsUI.Name = "securitySettingsUI";
			this.securitySettingsUI.ShowResetSecurityInheritance = true;
			this.securitySettingsUI.Size = new System.Drawing.Size(439, 462);
			this.securitySettingsUI.TabIndex = 0;
			// 
			// SectionForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(483, 567);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.controlsPanel);
			this.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.helpProvider.SetHelpKeyword(this, "60");
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SectionForm";
			this.helpProvider.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Section";
			this.Load += new System.EventHandler(this.SectionForm_Load);
			this.controlsPanel.ResumeLayout(false);
			this.panelMain.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.generalSettingsTab.ResumeLayout(false);
			this.displaySettingsTab.ResumeLayout(false);
			this.imageSettingsTab.ResumeLayout(false);
			this.securityTab.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Built by InitializeComponent. Each settings control is docked to fill its own tab page,
		/// and the security tab uses ShortcutSecuritySettingsUI.
		/// </summary>
		private AdvancedPanel controlsPanel;
		private Button okButton;
		private Button cancelButton;
		private Panel panelMain;
		private AdvancedTabControl tabControl;
		private TabPage generalSettingsTab;
		private SectionGeneralSettingsUI generalSettingsUI;
		private TabPage displaySettingsTab;
		private SectionDisplaySettingsUI displaySettingsUI;
		private TabPage securityTab;
		private ShortcutSecuritySettingsUI securitySettingsUI;
		private HelpProvider helpProvider;
		private TabPage imageSettingsTab;
		private SectionImageSettingsUI imageSettingsUI;

		#endregion
		#endregion
	}
}
