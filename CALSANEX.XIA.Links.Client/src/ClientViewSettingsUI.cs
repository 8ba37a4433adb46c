/*
 * A user control that edits a ClientViewSettings object: default view mode, whether users may
 * change it, default section, hiding of empty sections, the "All Shortcuts" section and its
 * description, and the font name. The section list is fetched once from the server as XML, sorted,
 * and added to the default section combo box after three fixed entries. This happens on the Load
 * event or on the first Settings assignment, whichever comes first, and isSectionsLoaded keeps it
 * from being repeated. Assigning Settings clones the value into the controls, and reading it
 * commits the controls back into the held instance.
 */
using CALSANEX.Support;
using CALSANEX.Windows.UI;
using CALSANEX.Windows.UI.Common;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALSANEX.XIA.Links.Client
{
	#region Class ClientViewSettingsUI

	/// <summary>
	/// Client view settings user control.
	/// </summary>
	public class ClientViewSettingsUI : UserControl
	{
		private IContainer components;
		private ConfigurationSectionTitleUI configurationSectionTitleUI;
		private CheckBox allowChangeViewModeCheckBox;
		private Label defaultSectionIdentifierLabel;
		private AdvancedComboBox defaultSectionIdentifierComboBox;
		private AdvancedComboBox defaultViewModeComboBox;
		private Label defaultViewModeLabel;
		private CheckBox showAllShortcutsSectionCheckBox;
		private TextBox allShortcutsSectionDescriptionTextBox;
		private Label allShortcutsSectionDescriptionLabel;
		private Label fontNameLabel;
		private AdvancedTextBox fontNameTextBox;
		private Button fontNameButton;
		private CheckBox hideEmptySectionsCheckBox;

		/// <summary>
		/// <see cref="ClientViewSettings"/> instance being edited.
		/// </summary>
		[NonSerialized]
		private ClientViewSettings settings = new ClientViewSettings();

		/// <summary>
		/// Specifies whether the sections have been loaded yet or not.
		/// </summary>
		private bool isSectionsLoaded;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		public ClientViewSettingsUI()
		{
			InitializeComponent();

			// The view modes are added here, before any Settings assignment, so that LoadSettings
			// can select DefaultViewMode even when it runs before Load.
			defaultViewModeComboBox.Items.ImportEnumValues(typeof(ClientViewMode));
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Handles the load event.
		/// </summary>
		private void ClientViewSettingsUI_Load(object sender, EventArgs e)
		{
			LoadSections();
		}

		/// <summary>
		/// Handles loading the sections.
		/// </summary>
		private void LoadSections()
		{
			// If the fetch or parse throws, isSectionsLoaded stays false, so the next Load or
			// LoadSettings call tries again. In design mode it returns without setting the flag.
			try
			{
				// If the sections have already been loaded once, go no further.
				if(isSectionsLoaded || DesignMode)
					return;

				Cursor.Current = Cursors.WaitCursor;

				// Retrieve all the sections from the server and sort them.
				Sections sections = Sections.FromXml(ServerConnection.Administration.GET_SectionsXml());
				// Sorting happens before the fixed entries are inserted, so those entries stay at
				// the top and are not sorted with the sections.
				sections.Items.Sort();

				// Populate the combo box with all the sections.
				foreach(Section section in sections.Items)
					defaultSectionIdentifierComboBox.Items.Add(section.General.DisplayName, section.Identifier);

				// Insert the rest of the items into the combo box.
				defaultSectionIdentifierComboBox.Items.Insert(0, new ComboBoxItem(Resources.ClientViewSettingsUI.AllShortcuts, WellKnownIdentifiers.AllShortcuts));
				// Each insert goes to index 0, so the final order is Not Set, Home Page, All
				// Shortcuts, then the sorted sections.
				defaultSectionIdentifierComboBox.Items.Insert(0, new ComboBoxItem(Resources.ClientViewSettingsUI.HomePage, WellKnownIdentifiers.HomePage));
				// Guid.Empty here is the same value CommitSettings stores when no Guid is
				// selected, so Not Set and no selection save identically.
				defaultSectionIdentifierComboBox.Items.Insert(0, new ComboBoxItem(Resources.ClientViewSettingsUI.NotSet, Guid.Empty));

				// The sections have been loaded.
				isSectionsLoaded = true;
			}
			catch(Exception ex)
			{
				// This path only shows a message box. It does not log through HandleException the
				// way the font dialog path does.
				MessageBox.Show(ex.Message, Resources.ClientsSettingsForm.LoadSectionsExceptionTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// It resets in finally, so the wait cursor is cleared even when the server call
				// throws.
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// User-specific <see cref="ClientViewSettings"/> value for this instance.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ClientViewSettings Settings
		{
			get
			{
				// Commit the settings before returning them.
				CommitSettings();

				return settings;
			}
			set
			{
				// Copy the settings before editing them.
				settings = value.Clone();
				LoadSettings();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Copies all the settings from controls.
		/// </summary>
		private void CommitSettings()
		{
			settings.AllShortcutsSectionDescription = allShortcutsSectionDescriptionTextBox.Text;
			settings.DefaultViewMode = (ClientViewMode)defaultViewModeComboBox.SelectedValue;
			settings.AllowChangeViewMode = allowChangeViewModeCheckBox.Checked;
			// The type test falls back to Guid.Empty when SelectedValue holds no Guid, for example
			// when nothing is selected.
			settings.DefaultSectionIdentifier = defaultSectionIdentifierComboBox.SelectedValue is Guid ? (Guid)defaultSectionIdentifierComboBox.SelectedValue : Guid.Empty;
			settings.FontName = fontNameTextBox.Text;
			settings.HideEmptySections = hideEmptySectionsCheckBox.Checked;
			settings.ShowAllShortcutsSection = showAllShortcutsSectionCheckBox.Checked;
		}

		/// <summary>
		/// Loads all the settings into the controls.
		/// </summary>
		private void LoadSettings()
		{
			// Load sections if not loaded.
			if(!isSectionsLoaded)
				LoadSections();

			allShortcutsSectionDescriptionTextBox.Text = settings.AllShortcutsSectionDescription;
			// Sections are loaded first, at the top of this method, because a section identifier
			// can only be selected once its item exists.
			defaultSectionIdentifierComboBox.SelectedValue = settings.DefaultSectionIdentifier;
			defaultViewModeComboBox.SelectedValue = settings.DefaultViewMode;
			allowChangeViewModeCheckBox.Checked = settings.AllowChangeViewMode;
			fontNameTextBox.Text = settings.FontName;
			hideEmptySectionsCheckBox.Checked = settings.HideEmptySections;
			showAllShortcutsSectionCheckBox.Checked = settings.ShowAllShortcutsSection;

			// An explicit call is needed because the designer leaves the check box unchecked, so
			// loading false raises no CheckedChanged, and the description box would otherwise stay
			// enabled.
			ToggleControls();
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Handles the checked changed event.
		/// </summary>
		private void ShowAllShortcutsSectionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			ToggleControls();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Enables/disables the controls.
		/// </summary>
		private void ToggleControls()
		{
			// Disabling the text box keeps its text, and CommitSettings still saves that text.
			allShortcutsSectionDescriptionTextBox.Enabled = showAllShortcutsSectionCheckBox.Checked;
		}

		#endregion

		#region FontNameTextBox Event Handlers

		/// <summary>
		/// Handles the leave event.
		/// Ensures the font name textbox always has a valid font. 
		/// </summary>
		private void FontNameTextBox_Leave(object sender, EventArgs e)
		{
			// Only null or empty text is replaced. Whitespace or a name that matches no installed
			// font passes through unchanged.
			if(string.IsNullOrEmpty(fontNameTextBox.Text))
				fontNameTextBox.Text = "Segoe UI";
		}

		#endregion

		#region FontNameButton Event Handlers

		/// <summary>
		/// Handles the click event.
		/// Displays the font selection dialog.
		/// </summary>
		private void FontNameButton_Click(object sender, EventArgs e)
		{
			// Failures here, such as from building the Font, are passed to HandleException, which
			// logs the message and shows it to the user.
			try
			{
				using(FontDialog dialog = new FontDialog())
				{
					dialog.AllowScriptChange = false;
					dialog.AllowSimulations = false;
					// Setting the minimum and maximum size to 10 pins the dialog's size choice,
					// since only the chosen font's name is kept.
					dialog.MaxSize = 10;
					dialog.MinSize = 10;
					dialog.Font = new Font(fontNameTextBox.Text, 10F);
					dialog.ShowEffects = false;

					// Choose font.
					if(dialog.ShowDialog() != DialogResult.OK)
						return;

					// Set font name.
					fontNameTextBox.Text = dialog.Font.Name;
				}
			}
			catch(Exception ex)
			{
				// Handle exception.
				HandleException(ex);
			}
		}

		/// <summary>
		/// Handles exceptions by displaying the message and logging the error.
		/// </summary>
		private void HandleException(Exception ex)
		{
			// Log the exception.
			DiagnosticsSupport.Log(ex.Message);

			// Inform the user about the exception.
			MessageBox.Show(ex.Message, Resources.ClientViewSettingsUI.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ClientViewSettingsUI));
			configurationSectionTitleUI = new ConfigurationSectionTitleUI();
			allowChangeViewModeCheckBox = new CheckBox();
			defaultSectionIdentifierLabel = new Label();
			defaultSectionIdentifierComboBox = new AdvancedComboBox();
			defaultViewModeComboBox = new AdvancedComboBox();
			defaultViewModeLabel = new Label();
			showAllShortcutsSectionCheckBox = new CheckBox();
			allShortcutsSectionDescriptionTextBox = new TextBox();
			allShortcutsSectionDescriptionLabel = new Label();
			fontNameLabel = new Label();
			fontNameTextBox = new AdvancedTextBox();
			fontNameButton = new Button();
			hideEmptySectionsCheckBox = new CheckBox();
			SuspendLayout();
			// 
			// configurationSectionTitleUI
			// 
			configurationSectionTitleUI.BackColor = Color.Transparent;
			configurationSectionTitleUI.Description = "Configures the view settings.";
			configurationSectionTitleUI.Dock = DockStyle.Top;
			configurationSectionTitleUI.Location = new Point(0, 0);
			configurationSectionTitleUI.MaximumSize = new Size(1000, 80);
			configurationSectionTitleUI.MinimumSize = new Size(0, 80);
			configurationSectionTitleUI.Name = "configurationSectionTitleUI";
			configurationSectionTitleUI.Size = new Size(417, 80);
			configurationSectionTitleUI.TabIndex = 0;
			configurationSectionTitleUI.TabStop = false;
			configurationSectionTitleUI.Text = "View Settings";
			configurationSectionTitleUI.TitleImage = (Image)resources.GetObject("configurationSectionTitleUI.TitleImage");
			// 
			// allowChangeViewModeCheckBox
			// 
			allowChangeViewModeCheckBox.AutoSize = true;
			allowChangeViewModeCheckBox.Location = new Point(22, 127);
			allowChangeViewModeCheckBox.Name = "allowChangeViewModeCheckBox";
			allowChangeViewModeCheckBox.Size = new Size(215, 17);
			allowChangeViewModeCheckBox.TabIndex = 1;
			allowChangeViewModeCheckBox.Text = "Allow the user to change the view mode";
			allowChangeViewModeCheckBox.UseVisualStyleBackColor = true;
			// 
			// defaultSectionIdentifierLabel
			// 
			defaultSectionIdentifierLabel.AutoSize = true;
			defaultSectionIdentifierLabel.Location = new Point(9, 156);
			defaultSectionIdentifierLabel.Name = "defaultSectionIdentifierLabel";
			defaultSectionIdentifierLabel.Size = new Size(80, 13);
			defaultSectionIdentifierLabel.TabIndex = 2;
			defaultSectionIdentifierLabel.Text = "Default Section";
			// 
			// defaultSectionIdentifierComboBox
			// 
			defaultSectionIdentifierComboBox.AllowPaste = true;
			defaultSectionIdentifierComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			defaultSectionIdentifierComboBox.FormattingEnabled = true;
			defaultSectionIdentifierComboBox.Location = new Point(12, 172);
			defaultSectionIdentifierComboBox.Name = "defaultSectionIdentifierComboBox";
			defaultSectionIdentifierComboBox.SelectedItem = null;
			defaultSectionIdentifierComboBox.Size = new Size(340, 21);
			defaultSectionIdentifierComboBox.TabIndex = 2;
			// 
			// defaultViewModeComboBox
			// 
			defaultViewModeComboBox.AllowPaste = true;
			defaultViewModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			defaultViewModeComboBox.FormattingEnabled = true;
			defaultViewModeComboBox.Location = new Point(12, 100);
			defaultViewModeComboBox.Name = "defaultViewModeComboBox";
			defaultViewModeComboBox.SelectedItem = null;
			defaultViewModeComboBox.Size = new Size(340, 21);
			defaultViewModeComboBox.TabIndex = 0;
			// 
			// defaultViewModeLabel
			// 
			defaultViewModeLabel.AutoSize = true;
			defaultViewModeLabel.Location = new Point(9, 84);
			defaultViewModeLabel.Name = "defaultViewModeLabel";
			defaultViewModeLabel.Size = new Size(97, 13);
			defaultViewModeLabel.TabIndex = 11;
			defaultViewModeLabel.Text = "Default View Mode";
			// 
			// showAllShortcutsSectionCheckBox
			// 
			showAllShortcutsSectionCheckBox.AutoSize = true;
			showAllShortcutsSectionCheckBox.Location = new Point(12, 227);
			showAllShortcutsSectionCheckBox.Name = "showAllShortcutsSectionCheckBox";
			showAllShortcutsSectionCheckBox.Size = new Size(180, 17);
			showAllShortcutsSectionCheckBox.TabIndex = 5;
			showAllShortcutsSectionCheckBox.Text = "Show the \"All Shortcuts\" section";
			showAllShortcutsSectionCheckBox.UseVisualStyleBackColor = true;
			showAllShortcutsSectionCheckBox.CheckedChanged += new EventHandler(ShowAllShortcutsSectionCheckBox_CheckedChanged);
			// 
			// allShortcutsSectionDescriptionTextBox
			// 
			allShortcutsSectionDescriptionTextBox.Location = new Point(12, 271);
			allShortcutsSectionDescriptionTextBox.Multiline = true;
			allShortcutsSectionDescriptionTextBox.Name = "allShortcutsSectionDescriptionTextBox";
			allShortcutsSectionDescriptionTextBox.ScrollBars = ScrollBars.Vertical;
			allShortcutsSectionDescriptionTextBox.Size = new Size(340, 44);
			allShortcutsSectionDescriptionTextBox.TabIndex = 6;
			// 
			// allShortcutsSectionDescriptionLabel
			// 
			allShortcutsSectionDescriptionLabel.AutoSize = true;
			allShortcutsSectionDescriptionLabel.Location = new Point(9, 255);
			allShortcutsSectionDescriptionLabel.Name = "allShortcutsSectionDescriptionLabel";
			allShortcutsSectionDescriptionLabel.Size = new Size(161, 13);
			allShortcutsSectionDescriptionLabel.TabIndex = 13;
			allShortcutsSectionDescriptionLabel.Text = "All Shortcuts Section Description";
			// 
			// fontNameLabel
			// 
			fontNameLabel.AutoSize = true;
			fontNameLabel.Location = new Point(9, 327);
			fontNameLabel.Name = "fontNameLabel";
			fontNameLabel.Size = new Size(59, 13);
			fontNameLabel.TabIndex = 14;
			fontNameLabel.Text = "Font Name";
			// 
			// fontNameTextBox
			// 
			fontNameTextBox.Location = new Point(12, 343);
			fontNameTextBox.Name = "fontNameTextBox";
			fontNameTextBox.Size = new Size(315, 20);
			fontNameTextBox.TabIndex = 7;
			fontNameTextBox.Leave += new EventHandler(FontNameTextBox_Leave);
			// 
			// fontNameButton
			// 
			fontNameButton.Location = new Point(328, 342);
			fontNameButton.Name = "fontNameButton";
			fontNameButton.Size = new Size(24, 22);
			fontNameButton.TabIndex = 8;
			fontNameButton.Text = "...";
			fontNameButton.UseVisualStyleBackColor = true;
			fontNameButton.Click += new EventHandler(FontNameButton_Click);
			// 
			// hideEmptySectionsCheckBox
			// 
			hideEmptySectionsCheckBox.AutoSize = true;
			hideEmptySectionsCheckBox.Location = new Point(12, 204);
			hideEmptySectionsCheckBox.Name = "hideEmptySectionsCheckBox";
			hideEmptySectionsCheckBox.Size = new Size(172, 17);
			hideEmptySectionsCheckBox.TabIndex = 3;
			hideEmptySectionsCheckBox.Text = "Hide empty sections from users";
			hideEmptySectionsCheckBox.UseVisualStyleBackColor = true;
			// 
			// ClientViewSettingsUI
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(hideEmptySectionsCheckBox);
			Controls.Add(fontNameButton);
			Controls.Add(fontNameTextBox);
			Controls.Add(fontNameLabel);
			Controls.Add(allShortcutsSectionDescriptionLabel);
			Controls.Add(allShortcutsSectionDescriptionTextBox);
			Controls.Add(defaultViewModeComboBox);
			Controls.Add(defaultViewModeLabel);
			Controls.Add(defaultSectionIdentifierComboBox);
			Controls.Add(defaultSectionIdentifierLabel);
			Controls.Add(allowChangeViewModeCheckBox);
			Controls.Add(configurationSectionTitleUI);
			Controls.Add(showAllShortcutsSectionCheckBox);
			Name = "ClientViewSettingsUI";
			Size = new Size(417, 463);
			Load += new EventHandler(ClientViewSettingsUI_Load);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}

	#endregion
}
