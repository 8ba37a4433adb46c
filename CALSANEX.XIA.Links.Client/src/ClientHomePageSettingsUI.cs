/*
 * Edits a ClientHomePageSettings object through an Enabled check box and title and description
 * text boxes. Assigning Settings stores a clone and copies its values into the controls. Reading
 * Settings first copies the controls back into that clone and then returns it. The Enabled box
 * drives ToggleControls, which enables or disables the panel that holds the title and description
 * fields. Callers can ask IsValid for a yes or no answer, or call ValidateForm, which applies the
 * same rule but focuses the title box and throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALSANEX.Windows.UI.Common;
using CALSANEX.XIA.Links.Server.Model;
using CALSANEX.XIA.Links.Client.Resources;

namespace CALSANEX.XIA.Links.Client;

/// <summary>
/// This UI class represents the <see cref="ClientHomePageSettings" /> for a client.
/// </summary>
public class ClientHomePageSettingsUI : UserControl
{
    #region Private Data Members
    /// <summary>
    /// The working copy starts as a default instance, so the getter works before Settings is ever
    /// assigned; each assignment replaces it with a clone.
    /// </summary>
    [NonSerialized]
    private ClientHomePageSettings settings = new ClientHomePageSettings();
    private IContainer components;
    private ConfigurationSectionTitleUI configurationSectionTitleUI;
    private CheckBox enabledCheckBox;
    private Panel settingsPanel;
    private TextBox descriptionTextBox;
    private Label descriptionLabel;
    private TextBox titleTextBox;
    private Label titleLabel;
    #endregion

    #region Constructors
    /// <summary>
    /// Instantiate the <see cref="ClientHomePageSettingsUI" /> class.
    /// </summary>
    public ClientHomePageSettingsUI()
    {
        InitializeComponent();
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Gets or sets the client home page settings for this UI.
    /// </summary>
    /// <value>This UI class represents the <see cref="ClientHomePageSettings" /> for a client.</value>
    /// <remarks>This property is a wrapper around the <see cref="ClientHomePageSettings" /> class.</remarks>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ClientHomePageSettings Settings
    {
        get
        {
            // Committing first means the returned object holds whatever the user has typed so far.
            // The caller gets this control's own instance, so a later read writes into that same
            // object again.
            CommitSettings();
            return settings;
        }
        set
        {
            // Cloning keeps edits made in the control from changing the caller's object until the
            // caller reads Settings back.
            settings = value.Clone();
            LoadSettings();
        }
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Load settings into controls.
    /// </summary>
    private void LoadSettings()
    {
        // Setting Checked raises CheckedChanged when the value changes, so the handler below may
        // also run here and move focus to the title box.
        enabledCheckBox.Checked = settings.Enabled;
        titleTextBox.Text = settings.Title;
        descriptionTextBox.Text = settings.Description;
        // This is called explicitly because CheckedChanged does not fire when the box already
        // holds the loaded value, for example when Enabled=false is loaded into an unchecked box.
        ToggleControls();
    }

    /// <summary>
    /// Commit controls to settings.
    /// </summary>
    private void CommitSettings()
    {
        // All three fields are copied even while the section is disabled, so a title and
        // description typed earlier are kept when Enabled is off.
        settings.Enabled = enabledCheckBox.Checked;
        settings.Title = titleTextBox.Text;
        settings.Description = descriptionTextBox.Text;
    }

    /// <summary>
    /// Handles the CheckedChanged event of the enabledCheckBox control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        ToggleControls();
        // Focus goes to the title, the one field that ValidateForm requires once the section is
        // enabled.
        if (enabledCheckBox.Checked) titleTextBox.Focus();
    }

    /// <summary>
    /// Toggles the controls.
    /// </summary>
    private void ToggleControls()
    {
        // Disabling the panel also disables the title and description boxes inside it.
        settingsPanel.Enabled = enabledCheckBox.Checked;
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Gets a value indicating whether this form is valid.
    /// </summary>
    /// <value><c>true</c> if this form is valid; otherwise, <c>false</c>.</value>
    public bool IsValid
    {
        get
        {
            // A disabled home page needs no title, and the description may always be empty. For
            // example, Enabled with Title "" gives false, while Enabled off with Title "" gives
            // true.
            if (!enabledCheckBox.Checked) return true;
            if (string.IsNullOrEmpty(titleTextBox.Text)) return false;
            return true;
        }
    }

    /// <summary>
    /// Validates the form.
    /// </summary>
    public void ValidateForm()
    {
        if (enabledCheckBox.Checked && string.IsNullOrEmpty(titleTextBox.Text))
        {
            // This is the same rule as IsValid, but focus moves to the missing title before the
            // exception propagates.
            titleTextBox.Focus();
            throw new ArgumentException(Resources.ClientsSettingsForm.HomePageTitleNotSpecifiedException);
        }
    }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // Disposes the component container only on an explicit Dispose call, not from a finalizer,
        // and then lets the base class release the child controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ClientHomePageSettingsUI));
        configurationSectionTitleUI = new ConfigurationSectionTitleUI();
        enabledCheckBox = new CheckBox();
        settingsPanel = new Panel();
        descriptionTextBox = new TextBox();
        descriptionLabel = new Label();
        titleTextBox = new TextBox();
        titleLabel = new Label();
        settingsPanel.SuspendLayout();
        SuspendLayout();
        //
        // configurationSectionTitleUI
        //
        configurationSectionTitleUI.BackColor = Color.Transparent;
        configurationSectionTitleUI.Description = "The home page settings.";
        configurationSectionTitleUI.Dock = DockStyle.Top;
        configurationSectionTitleUI.Location = new Point(0, 0);
        configurationSectionTitleUI.MaximumSize = new Size(1000, 80);
        configurationSectionTitleUI.MinimumSize = new Size(0, 80);
        configurationSectionTitleUI.Name = "configurationSectionTitleUI";
        configurationSectionTitleUI.Size = new Size(405, 80);
        configurationSectionTitleUI.TabIndex = 0;
        configurationSectionTitleUI.TabStop = false;
        configurationSectionTitleUI.Text = "Home Page Settings";
        configurationSectionTitleUI.TitleImage = (Image)resources.GetObject("configurationSectionTitleUI.TitleImage");
        //
        // enabledCheckBox
        //
        enabledCheckBox.AutoSize = true;
        enabledCheckBox.Location = new Point(9, 93);
        enabledCheckBox.Name = "enabledCheckBox";
        enabledCheckBox.Size = new Size(65, 17);
        enabledCheckBox.TabIndex = 0;
        enabledCheckBox.Text = "Enabled";
        enabledCheckBox.UseVisualStyleBackColor = true;
        enabledCheckBox.CheckedChanged += new EventHandler(EnabledCheckBox_CheckedChanged);
        //
        // settingsPanel
        //
        settingsPanel.Controls.Add(descriptionTextBox);
        settingsPanel.Controls.Add(descriptionLabel);
        settingsPanel.Controls.Add(titleTextBox);
        settingsPanel.Controls.Add(titleLabel);
        settingsPanel.Enabled = false;
        settingsPanel.Location = new Point(28, 120);
        settingsPanel.Name = "settingsPanel";
        settingsPanel.Size = new Size(330, 226);
        settingsPanel.TabIndex = 2;
        //
        // descriptionTextBox
        //
        descriptionTextBox.AcceptsReturn = true;
        descriptionTextBox.Location = new Point(3, 65);
        descriptionTextBox.Multiline = true;
        descriptionTextBox.Name = "descriptionTextBox";
        descriptionTextBox.ScrollBars = ScrollBars.Vertical;
        descriptionTextBox.Size = new Size(320, 120);
        descriptionTextBox.TabIndex = 1;
        //
        // descriptionLabel
        //
        descriptionLabel.AutoSize = true;
        descriptionLabel.Location = new Point(0, 49);
        descriptionLabel.Name = "descriptionLabel";
        descriptionLabel.Size = new Size(60, 13);
        descriptionLabel.TabIndex = 7;
        descriptionLabel.Text = "Description";
        //
        // titleTextBox
        //
        titleTextBox.Location = new Point(3, 16);
        titleTextBox.Name = "titleTextBox";
        titleTextBox.Size = new Size(320, 20);
        titleTextBox.TabIndex = 0;
        //
        // titleLabel
        //
        titleLabel.AutoSize = true;
        titleLabel.Location = new Point(0, 0);
        titleLabel.Name = "titleLabel";
        titleLabel.Size = new Size(27, 13);
        titleLabel.TabIndex = 5;
        titleLabel.Text = "Title";
        //
        // ClientHomePageSettingsUI
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(settingsPanel);
        Controls.Add(enabledCheckBox);
        Controls.Add(configurationSectionTitleUI);
        Name = "ClientHomePageSettingsUI";
        Size = new Size(405, 379);
        settingsPanel.ResumeLayout(false);
        settingsPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion
}
