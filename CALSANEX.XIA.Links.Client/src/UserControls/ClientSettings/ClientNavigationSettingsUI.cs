using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALSANEX.Windows.UI;
using CALSANEX.XIA.Links.Client.Resources;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client.UserControls.ClientSettings
{
	/// <summary>
	/// UI to edit the navigation settings
	/// </summary>
	public partial class ClientNavigationSettingsUI : UserControl
	{
		#region Instance Variables

		/// <summary>
		/// The underlying settings object
		/// </summary>
		[NonSerialized()]
		ClientNavigationSettings settings = new ClientNavigationSettings();

		#endregion
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientNavigationSettingsUI"/> class.
		/// </summary>
		public ClientNavigationSettingsUI()
		{
			InitializeComponent();
		}

		#endregion
		#region Event Handlers

		/// <summary>
		/// Handles the Load event of the ClientNavigationSettingsUI.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event args.</param>
		private void ClientNavigationSettingsUI_Load(object sender, EventArgs e)
		{
		}

		#region showNavigationCheckBox Events

		/// <summary>
		/// Handles the CheckedChanged event of the showNavigationCheckBox control.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event args.</param>
		private void ShowNavigationCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.ToggleControls();
		}

		#endregion

		#endregion
		#region Methods

		/// <summary>
		/// Toggles the controls.
		/// </summary>
		private void ToggleControls()
		{
			// Disabling the panel disables every child in it: width, fix-width and right-to-left.
			// Their values are still committed.
			this.controlsPanel.Enabled = this.showNavigationCheckBox.Checked;
		}

		#endregion
		#region Properties

		/// <summary>
		/// Gets or sets the underlying settings object
		/// </summary>
		/// <value>The settings.</value>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CALSANEX.XIA.Links.Server.Model.ClientNavigationSettings Settings
		{
			get
			{
				// Reading always copies the current control values into the held object first, so
				// callers get what is on screen, not what was last assigned.
				this.CommitSettings();
				// Returns the held instance itself; each later read overwrites its fields again
				// from the controls.
				return this.settings;
			}
			set
			{
				// Keeps a clone so edits never touch the caller's object until it is read back.
				// Value must not be null.
				this.settings = value.Clone();
				this.LoadSettings();
			}
		}

		/// <summary>
		/// Loads the settings.
		/// </summary>
		private void LoadSettings()
		{
			this.fixNavigationPanelWidthCheckBox.Checked = this.settings.FixNavigationPanelWidth;
			this.navigationPanelWidthTextBox.Value = this.settings.NavigationPanelWidth;
			this.showNavigationCheckBox.Checked = this.settings.ShowNavigation;
			this.useRightToLeftLayoutCheckBox.Checked = this.settings.UseRightToLeftLayout;
			// Setting Checked raises CheckedChanged only when the value changes, so this call
			// keeps the panel state right when it does not.
			this.ToggleControls();
		}

		/// <summary>
		/// Commits the settings.
		/// </summary>
		private void CommitSettings()
		{
			this.settings.FixNavigationPanelWidth = this.fixNavigationPanelWidthCheckBox.Checked;
			this.settings.NavigationPanelWidth = this.navigationPanelWidthTextBox.Value;
			this.settings.ShowNavigation = this.showNavigationCheckBox.Checked;
			this.settings.UseRightToLeftLayout = this.useRightToLeftLayoutCheckBox.Checked;
		}

		/// <summary>
		/// Gets a value indicating whether the control is valid.
		/// </summary>
		/// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
		public bool IsValid
		{
			get
			{
				// Same 100 pixel limit as ValidateForm; keep both in step. 99 fails, 100 passes.
				if (this.navigationPanelWidthTextBox.Value < 100)
					return false;

				return true;
			}
		}


		/// <summary>
		/// Validates the form.
		/// </summary>
		public void ValidateForm()
		{
			if (this.navigationPanelWidthTextBox.Value < 100)
			{
				// Focus moves before the throw so the user lands on the field to correct.
				this.navigationPanelWidthTextBox.Focus();
				throw new System.ArgumentException(global::CALSANEX.XIA.Links.Client.Resources.ClientNavigationSettingsUI.NavigationPanelWidthInvalidException);
			}
		}

		#endregion
	}
}
