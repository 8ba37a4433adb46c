/*
 * Edits a ClientOfflineModeSettings object: an Enabled switch, an option to remove shortcuts not
 * available offline, an auto-reconnect option with an interval in seconds, and a data validity age
 * in days. Assigning Settings clones the value and loads it into the controls. Reading Settings
 * writes the controls back into that clone and returns it. ToggleControls ties the settings panel
 * to the Enabled box and the interval box to the auto-reconnect box. IsValid and ValidateForm
 * apply the same range rules, and ValidateForm focuses the first failing field and throws an
 * ArgumentException carrying a resource message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALSANEX.Windows.UI;
using CALSANEX.Windows.UI.Common;
using CALSANEX.XIA.Links.Server.Model;
using CALSANEX.XIA.Links.Client.Resources;

namespace CALSANEX.XIA.Links.Client;

/// <summary>
/// This UI class represents the <see cref="ClientOfflineModeSettings" /> for a client.
/// </summary>
public class ClientOfflineModeSettingsUI : UserControl
{
    #region Private Data Members
    /// <summary>
    /// The working copy starts as a default instance and is replaced by a clone each time Settings
    /// is assigned.
    /// </summary>
    [NonSerialized]
    private ClientOfflineModeSettings settings = new ClientOfflineModeSettings();
    /// <summary>
    /// Backing field for Identifier; it starts as Guid.Empty.
    /// </summary>
    [NonSerialized]
    private Guid _Identifier = Guid.Empty;
    private IContainer components;
    private ConfigurationSectionTitleUI configurationSectionTitleUI;
    private CheckBox enabledCheckBox;
    private Panel settingsPanel;
    private CheckBox autoReconnectCheckBox;
    private SignedIntegerTextBox autoReconnectIntervalTextBox;
    private SignedIntegerTextBox maximumAgeTextBox;
    private Label maximumAgeLabel;
    private CheckBox removeShortcutsNotAvailableOfflineCheckBox;
    #endregion

    #region Constructors
    /// <summary>
    /// Instantiate the <see cref="ClientOfflineModeSettingsUI" /> class.
    /// </summary>
    public ClientOfflineModeSettingsUI()
    {
        InitializeComponent();
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Gets or sets the client offline mode settings for this UI.
    /// </summary>
    /// <value>This UI class represents the <see cref="ClientOfflineModeSettings" /> for a client.</value>
    /// <remarks>This property is a wrapper around the <see cref="ClientOfflineModeSettings" /> class.</remarks>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ClientOfflineModeSettings Settings
    {
        get
        {
            // Committing first means the returned object reflects the current control values. It
            // is this control's own instance, so every later read writes into it again.
            CommitSettings();
            return settings;
        }
        set
        {
            // Cloning keeps edits made in the control away from the caller's object until the
            // caller reads Settings.
            settings = value.Clone();
            LoadSettings();
        }
    }

    /// <summary>
    /// Gets or sets the client identifier.
    /// </summary>
    /// <value>The client identifier.</value>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Guid Identifier
    {
        get { return _Identifier; }
        set { _Identifier = value; }
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Load settings into controls.
    /// </summary>
    private void LoadSettings()
    {
        enabledCheckBox.Checked = settings.Enabled;
        autoReconnectCheckBox.Checked = settings.AutoReconnect;
        // These assignments overwrite the designer's initial texts of 0 and 31 in the two numeric
        // boxes.
        autoReconnectIntervalTextBox.Value = settings.AutoReconnectInterval;
        maximumAgeTextBox.Value = settings.MaximumAge;
        removeShortcutsNotAvailableOfflineCheckBox.Checked = settings.RemoveShortcutsNotAvailableOffline;
        // This is called explicitly because CheckedChanged only fires when a Checked value
        // actually changes during loading.
        ToggleControls();
    }

    /// <summary>
    /// Commit controls to settings.
    /// </summary>
    private void CommitSettings()
    {
        settings.Enabled = enabledCheckBox.Checked;
        settings.AutoReconnect = autoReconnectCheckBox.Checked;
        // Both numbers are copied even when auto-reconnect or the whole section is off, so they
        // survive toggling.
        settings.AutoReconnectInterval = autoReconnectIntervalTextBox.Value;
        settings.MaximumAge = maximumAgeTextBox.Value;
        settings.RemoveShortcutsNotAvailableOffline = removeShortcutsNotAvailableOfflineCheckBox.Checked;
    }

    /// <summary>
    /// Handles the CheckedChanged event of the enabledCheckBox control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        ToggleControls();
    }

    /// <summary>
    /// Handles the CheckedChanged event of the autoReconnectCheckBox control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void AutoReconnectCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        // ToggleControls runs first so the interval box is enabled before it is focused, because a
        // disabled control cannot take focus.
        ToggleControls();
        if (autoReconnectCheckBox.Checked)
        {
            autoReconnectIntervalTextBox.Focus();
        }
    }

    /// <summary>
    /// Toggles the controls.
    /// </summary>
    private void ToggleControls()
    {
        settingsPanel.Enabled = enabledCheckBox.Checked;
        // The interval box follows only the auto-reconnect box. While the panel is disabled, the
        // box stays unusable anyway, because a disabled parent disables its children.
        autoReconnectIntervalTextBox.Enabled = autoReconnectCheckBox.Checked;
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
            // The interval is checked only when both the section and auto-reconnect are on, and it
            // must lie in 30..86400 seconds (one day). So 29 fails, 30 and 86400 pass, and 86401
            // fails; the box's MaxLength of 5 lets such values be typed.
            if (enabledCheckBox.Checked && autoReconnectCheckBox.Checked && (autoReconnectIntervalTextBox.Value < 30 || autoReconnectIntervalTextBox.Value > 86400)) return false;
            // The maximum age is checked even when the section is disabled, so 0 days makes the
            // form invalid with Enabled off. With MaxLength 3, the accepted range is 1..999.
            if (maximumAgeTextBox.Value < 1) return false;
            return true;
        }
    }

    /// <summary>
    /// Validates the form.
    /// </summary>
    public void ValidateForm()
    {
        // The checks run in the same order as IsValid, so when both values are out of range only
        // the interval is focused and reported.
        if (enabledCheckBox.Checked && autoReconnectCheckBox.Checked && (autoReconnectIntervalTextBox.Value < 30 || autoReconnectIntervalTextBox.Value > 86400))
        {
            autoReconnectIntervalTextBox.Focus();
            throw new ArgumentException(Resources.ClientOfflineModeSettingsUI.AutoReconnectIntervalInvalidException);
        }
        if (maximumAgeTextBox.Value < 1)
        {
            maximumAgeTextBox.Focus();
            throw new ArgumentException(Resources.ClientOfflineModeSettingsUI.MaximumAgeInvalidException);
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
        // Disposes the component container only on an explicit Dispose call, then lets the base
        // class release the child controls.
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ClientOfflineModeSettingsUI));
        configurationSectionTitleUI = new ConfigurationSectionTitleUI();
        enabledCheckBox = new CheckBox();
        settingsPanel = new Panel();
        removeShortcutsNotAvailableOfflineCheckBox = new CheckBox();
        maximumAgeTextBox = new SignedIntegerTextBox();
        maximumAgeLabel = new Label();
        autoReconnectIntervalTextBox = new SignedIntegerTextBox();
        autoReconnectCheckBox = new CheckBox();
        settingsPanel.SuspendLayout();
        SuspendLayout();
        //
        // configurationSectionTitleUI
        //
        configurationSectionTitleUI.BackColor = Color.Transparent;
        configurationSectionTitleUI.Description = "Configures the offline settings that will apply when the server is not available.";
        configurationSectionTitleUI.Dock = DockStyle.Top;
        configurationSectionTitleUI.Location = new Point(0, 0);
        configurationSectionTitleUI.MaximumSize = new Size(1000, 80);
        configurationSectionTitleUI.MinimumSize = new Size(0, 80);
        configurationSectionTitleUI.Name = "configurationSectionTitleUI";
        configurationSectionTitleUI.Size = new Size(488, 80);
        configurationSectionTitleUI.TabIndex = 0;
        configurationSectionTitleUI.TabStop = false;
        configurationSectionTitleUI.Text = "Offline Settings";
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
        settingsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        settingsPanel.Controls.Add(removeShortcutsNotAvailableOfflineCheckBox);
        settingsPanel.Controls.Add(maximumAgeTextBox);
        settingsPanel.Controls.Add(maximumAgeLabel);
        settingsPanel.Controls.Add(autoReconnectIntervalTextBox);
        settingsPanel.Controls.Add(autoReconnectCheckBox);
        settingsPanel.Enabled = false;
        settingsPanel.Location = new Point(30, 115);
        settingsPanel.Name = "settingsPanel";
        settingsPanel.Size = new Size(375, 184);
        settingsPanel.TabIndex = 1;
        //
        // removeShortcutsNotAvailableOfflineCheckBox
        //
        removeShortcutsNotAvailableOfflineCheckBox.AutoSize = true;
        removeShortcutsNotAvailableOfflineCheckBox.Location = new Point(3, 3);
        removeShortcutsNotAvailableOfflineCheckBox.Name = "removeShortcutsNotAvailableOfflineCheckBox";
        removeShortcutsNotAvailableOfflineCheckBox.Size = new Size(245, 17);
        removeShortcutsNotAvailableOfflineCheckBox.TabIndex = 0;
        removeShortcutsNotAvailableOfflineCheckBox.Text = "Remove shortcuts that are not available offline";
        removeShortcutsNotAvailableOfflineCheckBox.UseVisualStyleBackColor = true;
        //
        // maximumAgeTextBox
        //
        maximumAgeTextBox.DefaultValue = 0;
        maximumAgeTextBox.Location = new Point(3, 100);
        maximumAgeTextBox.MaxLength = 3;
        maximumAgeTextBox.Name = "maximumAgeTextBox";
        maximumAgeTextBox.Size = new Size(100, 20);
        maximumAgeTextBox.TabIndex = 3;
        maximumAgeTextBox.Text = "31";
        maximumAgeTextBox.UseDefaultValueOnZero = false;
        //
        // maximumAgeLabel
        //
        maximumAgeLabel.AutoSize = true;
        maximumAgeLabel.Location = new Point(0, 84);
        maximumAgeLabel.Name = "maximumAgeLabel";
        maximumAgeLabel.Size = new Size(99, 13);
        maximumAgeLabel.TabIndex = 3;
        maximumAgeLabel.Text = "Data Validity (Days)";
        //
        // autoReconnectIntervalTextBox
        //
        autoReconnectIntervalTextBox.DefaultValue = 0;
        autoReconnectIntervalTextBox.Enabled = false;
        autoReconnectIntervalTextBox.Location = new Point(23, 46);
        autoReconnectIntervalTextBox.MaxLength = 5;
        autoReconnectIntervalTextBox.Name = "autoReconnectIntervalTextBox";
        autoReconnectIntervalTextBox.Size = new Size(80, 20);
        autoReconnectIntervalTextBox.TabIndex = 2;
        autoReconnectIntervalTextBox.Text = "0";
        autoReconnectIntervalTextBox.UseDefaultValueOnZero = false;
        //
        // autoReconnectCheckBox
        //
        autoReconnectCheckBox.AutoSize = true;
        autoReconnectCheckBox.Location = new Point(3, 26);
        autoReconnectCheckBox.Name = "autoReconnectCheckBox";
        autoReconnectCheckBox.Size = new Size(212, 17);
        autoReconnectCheckBox.TabIndex = 1;
        autoReconnectCheckBox.Text = "Automatically reconnect after (seconds)";
        autoReconnectCheckBox.UseVisualStyleBackColor = true;
        autoReconnectCheckBox.CheckedChanged += new EventHandler(AutoReconnectCheckBox_CheckedChanged);
        //
        // ClientOfflineModeSettingsUI
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(settingsPanel);
        Controls.Add(enabledCheckBox);
        Controls.Add(configurationSectionTitleUI);
        Name = "ClientOfflineModeSettingsUI";
        Size = new Size(488, 340);
        settingsPanel.ResumeLayout(false);
        settingsPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion
}
