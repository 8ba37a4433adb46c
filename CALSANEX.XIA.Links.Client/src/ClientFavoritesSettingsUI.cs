/*
 * Hosts a settings page that edits a copy of a ClientFavoritesSettings object through checkboxes,
 * two integer text boxes and a view-mode combo box. Assigning Settings clones the incoming object
 * and pushes its values into the controls. Reading Settings writes the control values back into
 * that copy before returning it. The 'show favorites' checkbox enables or disables the panel
 * holding all other options. IsValid and ValidateForm check the same numeric ranges, and both skip
 * the checks entirely while favorites are hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALSANEX.Support;
using CALSANEX.Windows.UI;


using ClientResources = CALSANEX.XIA.Links.Client.Resources.ClientFavoritesSettingsUI;
using CommonResources = CALSANEX.Windows.UI.Resources.Common;
using CALSANEX.XIA.Links.Server.Model;


namespace CALSANEX.XIA.Links.Client
  {
  public class ClientFavoritesSettingsUI : UserControl
    {
    #region UI...

    #region Instance Fields...
    private IContainer components;
    private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
    private CheckBox showFavoritesCheckBox;
    private Panel controlsPanel;
    private Label favoritesPanelWidthLabel;
    private SignedIntegerTextBox favoritesPanelWidthTextBox;
    private CheckBox enableUserFavoritesCheckBox;
    private AdvancedComboBox viewModeComboBox;
    private Label viewModeLabel;
    private Label maximumNameLengthLabel;
    private SignedIntegerTextBox maximumNameLengthTextBox;

    /// <summary>
    /// Working copy that the controls edit; it starts as a fresh default instance, so Settings can
    /// be read before any value has been assigned.
    /// </summary>
    [NonSerialized]
    private ClientFavoritesSettings settings = new ClientFavoritesSettings();
    #endregion


    #region Constructors...
    public ClientFavoritesSettingsUI()
      {
      // The designer code creates the combo box, so it must run before the enum values are
      // imported into it below.
      InitializeComponent();

      // load the list of view modes into the ComboBox
      this.viewModeComboBox.Items.ImportEnumValues(typeof(ClientFavoritesViewMode));
      }
    #endregion

    #region Events...

    #region OnLoad...
    private void ClientFavoritesSettingsUI_Load(object sender, EventArgs e)
      {
      }
    #endregion

    #endregion

    #endregion

    #region Properties...

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ClientFavoritesSettings Settings
      {
      get
        {
        // Control values are copied into the working copy first, so the result reflects unsaved
        // edits; the caller receives the working copy itself, not a clone.
        CommitSettings();
        return settings;
        }
      set
        {
        // Cloning keeps edits made in this control from reaching the caller's object until it
        // reads Settings back.
        this.settings = value.Clone();
        LoadSettings();
        }
      }
    #endregion

    #region Methods...
    private void LoadSettings()
      {
      this.showFavoritesCheckBox.Checked = settings.ShowFavorites;
      this.enableUserFavoritesCheckBox.Checked = settings.EnableUserFavorites;
      this.favoritesPanelWidthTextBox.Value = settings.FavoritesPanelWidth;
      this.maximumNameLengthTextBox.Value = settings.MaximumNameLength;
      this.viewModeComboBox.SelectedValue = settings.ViewMode;

      // Called explicitly because assigning an unchanged Checked value does not raise
      // CheckedChanged, which would leave the panel's enabled state stale.
      ToggleControls();
      }

    private void CommitSettings()
      {
      settings.ShowFavorites = this.showFavoritesCheckBox.Checked;
      settings.EnableUserFavorites = this.enableUserFavoritesCheckBox.Checked;
      settings.FavoritesPanelWidth = this.favoritesPanelWidthTextBox.Value;
      settings.MaximumNameLength = this.maximumNameLengthTextBox.Value;
      settings.ViewMode = (ClientFavoritesViewMode) this.viewModeComboBox.SelectedValue;
      }


    private void ShowFavoritesCheckBox_CheckedChanged(object sender, EventArgs e)
      {
      ToggleControls();
      }

    private void ToggleControls()
      {
      this.controlsPanel.Enabled = this.showFavoritesCheckBox.Checked;
      }

    public bool IsValid
      {
      get
        {
        // Same rules as ValidateForm but with no side effects: the width must be at least 120
        // pixels and the name length 10 to 255, so 120 and 255 pass while 119 or 256 fail.
        if (!this.showFavoritesCheckBox.Checked) return true;
        if (this.favoritesPanelWidthTextBox.Value < 120) return false;
        if (this.maximumNameLengthTextBox.Value < 10 || this.maximumNameLengthTextBox.Value > 255) return false;
        return true;
        }
      }

    /// <summary>
    /// On the first failing field this moves focus to it and throws ArgumentException with a
    /// localized message, so the caller can show the message with the offending box already
    /// selected.
    /// </summary>
    public void ValidateForm()
      {
      // no need to check anything if the 'show favorites' checkbox is not checked
      if (!this.showFavoritesCheckBox.Checked) return;

      // validate the 'favoritesPanelWidth' textbox
      if (this.favoritesPanelWidthTextBox.Value < 120)
        {
        this.favoritesPanelWidthTextBox.Focus();
        throw new ArgumentException(ClientResources.FavoritesPanelWidthInvalidException);
        }

      // validate the 'maximumNameLength' textbox
      if (this.maximumNameLengthTextBox.Value < 10 || this.maximumNameLengthTextBox.Value > 255)
        {
        this.maximumNameLengthTextBox.Focus();
        throw new ArgumentException(ClientResources.MaximumNameLengthInvalidException);
        }
      }


    #endregion

    #region Component Designer generated code
    protected override void Dispose(bool disposing)
      {
      if (disposing && (components != null))
        {
        components.Dispose();
        }
      base.Dispose(disposing);
      }

    /// <summary>
    ///   Required method for Designer support - do not modify
    ///   the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
      {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientFavoritesSettingsUI));
      this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
      this.showFavoritesCheckBox = new System.Windows.Forms.CheckBox();
      this.controlsPanel = new System.Windows.Forms.Panel();
      this.viewModeComboBox = new CALSANEX.Windows.UI.AdvancedComboBox();
      this.viewModeLabel = new System.Windows.Forms.Label();
      this.enableUserFavoritesCheckBox = new System.Windows.Forms.CheckBox();
      this.favoritesPanelWidthLabel = new System.Windows.Forms.Label();
      this.favoritesPanelWidthTextBox = new CALSANEX.Windows.UI.SignedIntegerTextBox();
      this.maximumNameLengthLabel = new System.Windows.Forms.Label();
      this.maximumNameLengthTextBox = new CALSANEX.Windows.UI.SignedIntegerTextBox();
      this.controlsPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // configurationSectionTitleUI
      // 
      this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
      this.configurationSectionTitleUI.Description = "Configures the favorites settings.";
      this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
      this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
      this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
      this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
      this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
      this.configurationSectionTitleUI.Size = new System.Drawing.Size(417, 80);
      this.configurationSectionTitleUI.TabIndex = 0;
      this.configurationSectionTitleUI.TabStop = false;
      this.configurationSectionTitleUI.Text = "Favorites Settings";
      this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image) (resources.GetObject("configurationSectionTitleUI.TitleImage")));
      // 
      // showFavoritesCheckBox
      // 
      this.showFavoritesCheckBox.AutoSize = true;
      this.showFavoritesCheckBox.Location = new System.Drawing.Point(9, 93);
      this.showFavoritesCheckBox.Name = "showFavoritesCheckBox";
      this.showFavoritesCheckBox.Size = new System.Drawing.Size(96, 17);
      this.showFavoritesCheckBox.TabIndex = 1;
      this.showFavoritesCheckBox.Text = "Show favorites";
      this.showFavoritesCheckBox.UseVisualStyleBackColor = true;
      this.showFavoritesCheckBox.CheckedChanged += new System.EventHandler(this.ShowFavoritesCheckBox_CheckedChanged);
      // 
      // controlsPanel
      // 
      this.controlsPanel.Controls.Add(this.maximumNameLengthLabel);
      this.controlsPanel.Controls.Add(this.maximumNameLengthTextBox);
      this.controlsPanel.Controls.Add(this.viewModeComboBox);
      this.controlsPanel.Controls.Add(this.viewModeLabel);
      this.controlsPanel.Controls.Add(this.enableUserFavoritesCheckBox);
      this.controlsPanel.Controls.Add(this.favoritesPanelWidthLabel);
      this.controlsPanel.Controls.Add(this.favoritesPanelWidthTextBox);
      this.controlsPanel.Location = new System.Drawing.Point(26, 121);
      this.controlsPanel.Name = "controlsPanel";
      this.controlsPanel.Size = new System.Drawing.Size(331, 234);
      this.controlsPanel.TabIndex = 2;
      // 
      // viewModeComboBox
      // 
      this.viewModeComboBox.AllowPaste = true;
      this.viewModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.viewModeComboBox.FormattingEnabled = true;
      this.viewModeComboBox.Location = new System.Drawing.Point(3, 65);
      this.viewModeComboBox.Name = "viewModeComboBox";
      this.viewModeComboBox.SelectedItem = null;
      this.viewModeComboBox.Size = new System.Drawing.Size(306, 21);
      this.viewModeComboBox.TabIndex = 1;
      // 
      // viewModeLabel
      // 
      this.viewModeLabel.AutoSize = true;
      this.viewModeLabel.Location = new System.Drawing.Point(0, 49);
      this.viewModeLabel.Name = "viewModeLabel";
      this.viewModeLabel.Size = new System.Drawing.Size(60, 13);
      this.viewModeLabel.TabIndex = 14;
      this.viewModeLabel.Text = "View Mode";
      // 
      // enableUserFavoritesCheckBox
      // 
      this.enableUserFavoritesCheckBox.AutoSize = true;
      this.enableUserFavoritesCheckBox.Location = new System.Drawing.Point(3, 151);
      this.enableUserFavoritesCheckBox.Name = "enableUserFavoritesCheckBox";
      this.enableUserFavoritesCheckBox.Size = new System.Drawing.Size(125, 17);
      this.enableUserFavoritesCheckBox.TabIndex = 3;
      this.enableUserFavoritesCheckBox.Text = "Enable user favorites";
      this.enableUserFavoritesCheckBox.UseVisualStyleBackColor = true;
      // 
      // favoritesPanelWidthLabel
      // 
      this.favoritesPanelWidthLabel.AutoSize = true;
      this.favoritesPanelWidthLabel.Location = new System.Drawing.Point(0, 0);
      this.favoritesPanelWidthLabel.Name = "favoritesPanelWidthLabel";
      this.favoritesPanelWidthLabel.Size = new System.Drawing.Size(147, 13);
      this.favoritesPanelWidthLabel.TabIndex = 11;
      this.favoritesPanelWidthLabel.Text = "Favorites Panel Width (Pixels)";
      // 
      // favoritesPanelWidthTextBox
      // 
      this.favoritesPanelWidthTextBox.DefaultValue = 120;
      this.favoritesPanelWidthTextBox.Location = new System.Drawing.Point(3, 16);
      this.favoritesPanelWidthTextBox.MaxLength = 10;
      this.favoritesPanelWidthTextBox.Name = "favoritesPanelWidthTextBox";
      this.favoritesPanelWidthTextBox.Size = new System.Drawing.Size(306, 20);
      this.favoritesPanelWidthTextBox.TabIndex = 0;
      this.favoritesPanelWidthTextBox.UseDefaultValueOnZero = false;
      // 
      // maximumNameLengthLabel
      // 
      this.maximumNameLengthLabel.AutoSize = true;
      this.maximumNameLengthLabel.Location = new System.Drawing.Point(0, 99);
      this.maximumNameLengthLabel.Name = "maximumNameLengthLabel";
      this.maximumNameLengthLabel.Size = new System.Drawing.Size(178, 13);
      this.maximumNameLengthLabel.TabIndex = 16;
      this.maximumNameLengthLabel.Text = "Maximum Name Length (Characters)";
      // 
      // maximumNameLengthTextBox
      // 
      this.maximumNameLengthTextBox.DefaultValue = 120;
      this.maximumNameLengthTextBox.Location = new System.Drawing.Point(3, 115);
      this.maximumNameLengthTextBox.MaxLength = 10;
      this.maximumNameLengthTextBox.Name = "maximumNameLengthTextBox";
      this.maximumNameLengthTextBox.Size = new System.Drawing.Size(306, 20);
      this.maximumNameLengthTextBox.TabIndex = 2;
      this.maximumNameLengthTextBox.UseDefaultValueOnZero = false;
      // 
      // ClientFavoritesSettingsUI
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.controlsPanel);
      this.Controls.Add(this.configurationSectionTitleUI);
      this.Controls.Add(this.showFavoritesCheckBox);
      this.Name = "ClientFavoritesSettingsUI";
      this.Size = new System.Drawing.Size(417, 463);
      this.Load += new System.EventHandler(this.ClientFavoritesSettingsUI_Load);
      this.controlsPanel.ResumeLayout(false);
      this.controlsPanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
      }
    #endregion
    }
  }
