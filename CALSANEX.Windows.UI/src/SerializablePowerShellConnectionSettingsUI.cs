/*
 * A user control that lets the user opt into custom PowerShell remoting settings and edit them in
 * a modal dialog. The checkbox enables the settings button, and each path that changes state (the
 * two property setters, the checkbox handler and an accepted dialog) re-syncs the button and
 * raises SettingsChanged. Settings are passed in and out through Clone on the stored instance.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALSANEX.Support;

namespace CALSANEX.Windows.UI
{
	public partial class SerializablePowerShellConnectionSettingsUI : UserControl
	{
		#region Private Instance Fields

		private string _HelpKeywordConnectionSettings = string.Empty;

		/// <summary>
		/// Starts with a default instance, so the Settings getter works before anything is
		/// assigned.
		/// </summary>
		[NonSerialized()]
		private SerializablePowerShellConnectionSettings _Settings = new SerializablePowerShellConnectionSettings();

		#endregion


		#region Constructors

		public SerializablePowerShellConnectionSettingsUI()
		{
			this.InitializeComponent();
		}

		#endregion


		#region Public Properties

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string Title
		{
			get
			{
				return this.configurationSectionTitleUI.Text;
			}
			set
			{
				this.configurationSectionTitleUI.Text = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Determines the help keyword to use for context sensitive help on the connection settings form.")]
		public string HelpKeywordConnectionSettings
		{
			get
			{
				return this._HelpKeywordConnectionSettings;
			}
			set
			{
				this._HelpKeywordConnectionSettings = value;
			}
		}

		public bool UseCustomSettings
		{
			get
			{
				return this.useCustomSettingsCheckBox.Checked;
			}
			set
			{
				// Checked raises CheckedChanged only when the value actually changes, so a real
				// change fires SettingsChanged twice: once from the handler and once below.
				this.useCustomSettingsCheckBox.Checked = value;

				this.ToggleControls();
				this.OnSettingsChanged();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SerializablePowerShellConnectionSettings Settings
		{
			get
			{
				return this._Settings.Clone();
			}
			set
			{
				// Clone is called on the incoming value, so assigning null throws.
				this._Settings = value.Clone();

				this.ToggleControls();
				this.OnSettingsChanged();
			}
		}
		#endregion


		#region Private Methods

		private void SettingsButton_Click(object sender, EventArgs e)
		{
			using (SerializablePowerShellConnectionSettingsForm dialog = new SerializablePowerShellConnectionSettingsForm())
			{
				dialog.HelpNamespace = WindowsFormsSupport.GetHelpNamespace(this);
				dialog.HelpKeyword = this.HelpKeywordConnectionSettings;
				dialog.Settings = this.Settings;

				// Cancel or any other non-OK result leaves the stored settings untouched.
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				// The Settings setter already raises SettingsChanged, so accepting the dialog
				// fires the event twice.
				this.Settings = dialog.Settings;

				this.OnSettingsChanged();
			}
		}

		private void UseDefaultSettingsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.ToggleControls();
			this.OnSettingsChanged();
		}

		private void ToggleControls()
		{
			// The settings dialog is reachable only while custom settings are selected.
			this.settingsButton.Enabled = this.useCustomSettingsCheckBox.Checked;
		}

		#endregion


		#region Events

		public void OnSettingsChanged()
		{
			if (this.SettingsChanged != null)
			{
				// Subscribers receive null event args, not EventArgs.Empty.
				this.SettingsChanged(this, null);
			}
		}

		[Description("Occurs when the settings are changed.")]
		public event EventHandler SettingsChanged;
		#endregion
	}
}
