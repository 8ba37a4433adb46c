/*
 * A WinForms control for editing one registry check: a key path, a value name, and one of three
 * validation types (value exists, DWORD within a range, or REG_SZ matching a regular expression).
 * Assigning Settings clones the given object and copies it into the controls through LoadSettings.
 * Reading Settings copies the control state back with CommitSettings and returns the internal
 * object. IsValid and ValidateForm apply the same key and type rules: the first returns false,
 * while the second moves focus to the failing field and throws. Radio button changes go through
 * ToggleControls so that only the selected type's fields can be edited.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;
using Microsoft.Win32;

namespace CALSANEX.XIA.Links.Client
{
  /// <summary>
  /// Edits a copy of the registry requirement settings. Changes reach the caller only through the
  /// Settings getter.
  /// </summary>
  public class ShortcutClientRegistryRequirementRegistrySettingsUI : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// Nothing in InitializeComponent assigns this, so it stays null, and Dispose checks for null
    /// before disposing it.
    /// </summary>
    private System.ComponentModel.Container components = null;
    [NonSerialized]
    private ShortcutClientRegistryRequirementRegistrySettings settings = new ShortcutClientRegistryRequirementRegistrySettings();
    private System.Windows.Forms.TextBox keyNameTextBox;
    private System.Windows.Forms.Label keyNameLabel;
    private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
    private System.Windows.Forms.Label valueNameLabel;
    private System.Windows.Forms.TextBox valueNameTextBox;
    private System.Windows.Forms.TextBox regularExpressionTextBox;
    private System.Windows.Forms.RadioButton validationTypeStringRadioButton;
    private System.Windows.Forms.RadioButton validationTypeNumericRadioButton;
    private System.Windows.Forms.RadioButton validationTypeExistsRadioButton;
    private CALSANEX.Windows.UI.UnsignedIntegerTextBox maximumValueTextBox;
    private CALSANEX.Windows.UI.UnsignedIntegerTextBox minimumValueTextBox;
    
    public ShortcutClientRegistryRequirementRegistrySettingsUI()
    {
      InitializeComponent();
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ShortcutClientRegistryRequirementRegistrySettings Settings
    {
      get 
      {
        // The getter does no validation, so the returned object reflects whatever is on screen,
        // valid or not. Repeated gets return the same instance, refreshed by each commit.
        CommitSettings();
        return this.settings;
      }
      set
      {
        // Cloning keeps edits off the caller's object. A null value throws.
        this.settings = value.Clone();
        LoadSettings();
      }
    }

    private void LoadSettings()
    {
      keyNameTextBox.Text = settings.KeyName;
      valueNameTextBox.Text = settings.ValueName;
      // Checking a button that was unchecked raises its CheckedChanged. Loading a Numeric or
      // String type therefore also runs that type's handler and moves focus to its field.
      validationTypeExistsRadioButton.Checked = settings.ValueValidationType == RegistryValueValidationType.Exists;
      validationTypeNumericRadioButton.Checked = settings.ValueValidationType == RegistryValueValidationType.Numeric;
      validationTypeStringRadioButton.Checked = settings.ValueValidationType == RegistryValueValidationType.String;
      minimumValueTextBox.Value = settings.MinimumValue;
      maximumValueTextBox.Value = settings.MaximumValue;
      regularExpressionTextBox.Text = settings.RegularExpression;
      // CheckedChanged is raised only when a value changes. Enable states are refreshed here even
      // when the loaded type matches the one already checked.
      ToggleControls();
    }

    private void CommitSettings() 
    {
      settings.KeyName = keyNameTextBox.Text;
      settings.ValueName = valueNameTextBox.Text;
      // If no button is checked, ValueValidationType keeps the value it already had.
      if (validationTypeExistsRadioButton.Checked) settings.ValueValidationType = RegistryValueValidationType.Exists;
      if (validationTypeNumericRadioButton.Checked) settings.ValueValidationType = RegistryValueValidationType.Numeric;
      if (validationTypeStringRadioButton.Checked) settings.ValueValidationType = RegistryValueValidationType.String;
      // The range and pattern are kept whatever type is selected, so switching types does not lose
      // them.
      settings.MinimumValue = minimumValueTextBox.Value;
      settings.MaximumValue = maximumValueTextBox.Value;
      settings.RegularExpression = regularExpressionTextBox.Text;
    }

    /// <summary>
    /// This must accept exactly what ValidateForm accepts. Both apply the same rules in the same
    /// order.
    /// </summary>
    public bool IsValid
    {
      get 
      {
        // Null or empty is rejected before any prefix test runs.
        if (String.IsNullOrEmpty(keyNameTextBox.Text)) return false;
        // A bare hive root is rejected: "HKEY_CURRENT_USER\" fails, while
        // "HKEY_CURRENT_USER\Software" passes.
        if (StringSupport.Equals(keyNameTextBox.Text, "HKEY_LOCAL_MACHINE\\") || StringSupport.Equals(keyNameTextBox.Text, "HKEY_CURRENT_USER\\")) return false;
        // Only these two hives are allowed, compared case-insensitively. An abbreviation such as
        // "HKCU\Software" fails.
        if (!keyNameTextBox.Text.StartsWith("HKEY_LOCAL_MACHINE\\", StringComparison.InvariantCultureIgnoreCase)
          && !keyNameTextBox.Text.StartsWith("HKEY_CURRENT_USER\\", StringComparison.InvariantCultureIgnoreCase))
        {
          return false;
        }
        // Equal bounds are allowed, so 5 to 5 demands exactly 5. The range is checked only for the
        // numeric type.
        if (validationTypeNumericRadioButton.Checked && minimumValueTextBox.Value > maximumValueTextBox.Value) return false;
        if (validationTypeStringRadioButton.Checked)
        {
          // The pattern must parse and contain more than whitespace. It is checked only for the
          // string type.
          if (!StringSupport.IsRegexValid(regularExpressionTextBox.Text) || String.IsNullOrWhiteSpace(regularExpressionTextBox.Text)) return false;
        }
        return true; 
      }
    }    

    /// <summary>
    /// Throws ArgumentException for the first rule that fails, after moving focus to the field
    /// concerned.
    /// </summary>
    public void ValidateForm()
    {
      // The checks below repeat IsValid step by step, so the first rule that fails sets which
      // field gets focus and which message is thrown.
      if (String.IsNullOrEmpty(keyNameTextBox.Text))
      {
        keyNameTextBox.Focus();
        throw new ArgumentException(CALSANEX.XIA.Links.Client.Resources.ShortcutClientRegistryRequirementRegistrySettingsUI.KeyNameNotSpecifiedException);
      }

      // A bare hive root uses the same message as a wrong hive. Only an empty key has its own
      // message.
      if (StringSupport.Equals(keyNameTextBox.Text, "HKEY_LOCAL_MACHINE\\") || StringSupport.Equals(keyNameTextBox.Text, "HKEY_CURRENT_USER\\"))
      {
        keyNameTextBox.Focus();
        throw new ArgumentException(CALSANEX.XIA.Links.Client.Resources.ShortcutClientRegistryRequirementRegistrySettingsUI.KeyNameInvalidException);
      }

      if (!keyNameTextBox.Text.StartsWith("HKEY_LOCAL_MACHINE\\", StringComparison.InvariantCultureIgnoreCase)
        && !keyNameTextBox.Text.StartsWith("HKEY_CURRENT_USER\\", StringComparison.InvariantCultureIgnoreCase))
      {
        keyNameTextBox.Focus();
        throw new ArgumentException(CALSANEX.XIA.Links.Client.Resources.ShortcutClientRegistryRequirementRegistrySettingsUI.KeyNameInvalidException);
      }

      if (validationTypeNumericRadioButton.Checked && minimumValueTextBox.Value > maximumValueTextBox.Value)
      {
        // Focus goes to the minimum box, even though either bound could be the one to change.
        minimumValueTextBox.Focus();
        throw new ArgumentException(CALSANEX.XIA.Links.Client.Resources.ShortcutClientRegistryRequirementRegistrySettingsUI.MinimumValueExceedsMaximumValueException);
      }

      if (validationTypeStringRadioButton.Checked)
      {
        // The message is the same whether the pattern fails to parse or is only whitespace.
        if (!StringSupport.IsRegexValid(regularExpressionTextBox.Text) || String.IsNullOrWhiteSpace(regularExpressionTextBox.Text)) {
          regularExpressionTextBox.Focus();
          throw new ArgumentException(CALSANEX.XIA.Links.Client.Resources.ShortcutClientRegistryRequirementRegistrySettingsUI.RegularExpressionInvalidException);
        }
      }
    }

    #region Component Designer generated code
    
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The defaults give the whole unsigned 32-bit range, 0 to 4294967295, whose ten digits fit the
    /// MaxLength of 10. "Value exists" starts checked.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutClientRegistryRequirementRegistrySettingsUI));
      this.keyNameTextBox = new System.Windows.Forms.TextBox();
      this.keyNameLabel = new System.Windows.Forms.Label();
      this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
      this.valueNameLabel = new System.Windows.Forms.Label();
      this.valueNameTextBox = new System.Windows.Forms.TextBox();
      this.regularExpressionTextBox = new System.Windows.Forms.TextBox();
      this.validationTypeStringRadioButton = new System.Windows.Forms.RadioButton();
      this.validationTypeNumericRadioButton = new System.Windows.Forms.RadioButton();
      this.validationTypeExistsRadioButton = new System.Windows.Forms.RadioButton();
      this.maximumValueTextBox = new CALSANEX.Windows.UI.UnsignedIntegerTextBox();
      this.minimumValueTextBox = new CALSANEX.Windows.UI.UnsignedIntegerTextBox();
      this.SuspendLayout();
      // 
      // keyNameTextBox
      // 
      this.keyNameTextBox.Location = new System.Drawing.Point(12, 109);
      this.keyNameTextBox.Name = "keyNameTextBox";
      this.keyNameTextBox.Size = new System.Drawing.Size(340, 20);
      this.keyNameTextBox.TabIndex = 0;
      // 
      // keyNameLabel
      // 
      this.keyNameLabel.AutoSize = true;
      this.keyNameLabel.Location = new System.Drawing.Point(9, 93);
      this.keyNameLabel.Name = "keyNameLabel";
      this.keyNameLabel.Size = new System.Drawing.Size(56, 13);
      this.keyNameLabel.TabIndex = 18;
      this.keyNameLabel.Text = "Key Name";
      // 
      // configurationSectionTitleUI
      // 
      this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
      this.configurationSectionTitleUI.Description = "The registry detection settings.";
      this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
      this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
      this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
      this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
      this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
      this.configurationSectionTitleUI.Size = new System.Drawing.Size(376, 80);
      this.configurationSectionTitleUI.TabIndex = 15;
      this.configurationSectionTitleUI.TabStop = false;
      this.configurationSectionTitleUI.Text = "Registry Settings";
      this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
      // 
      // valueNameLabel
      // 
      this.valueNameLabel.AutoSize = true;
      this.valueNameLabel.Location = new System.Drawing.Point(9, 142);
      this.valueNameLabel.Name = "valueNameLabel";
      this.valueNameLabel.Size = new System.Drawing.Size(65, 13);
      this.valueNameLabel.TabIndex = 22;
      this.valueNameLabel.Text = "Value Name";
      // 
      // valueNameTextBox
      // 
      this.valueNameTextBox.Location = new System.Drawing.Point(12, 158);
      this.valueNameTextBox.Name = "valueNameTextBox";
      this.valueNameTextBox.Size = new System.Drawing.Size(340, 20);
      this.valueNameTextBox.TabIndex = 1;
      // 
      // regularExpressionTextBox
      // 
      this.regularExpressionTextBox.Enabled = false;
      this.regularExpressionTextBox.Location = new System.Drawing.Point(30, 331);
      this.regularExpressionTextBox.Name = "regularExpressionTextBox";
      this.regularExpressionTextBox.Size = new System.Drawing.Size(322, 20);
      this.regularExpressionTextBox.TabIndex = 7;
      // 
      // validationTypeStringRadioButton
      // 
      this.validationTypeStringRadioButton.AutoSize = true;
      this.validationTypeStringRadioButton.Location = new System.Drawing.Point(12, 311);
      this.validationTypeStringRadioButton.Name = "validationTypeStringRadioButton";
      this.validationTypeStringRadioButton.Size = new System.Drawing.Size(311, 17);
      this.validationTypeStringRadioButton.TabIndex = 6;
      this.validationTypeStringRadioButton.Text = "REG_SZ value that matches the following regular expression";
      this.validationTypeStringRadioButton.UseVisualStyleBackColor = true;
      this.validationTypeStringRadioButton.CheckedChanged += new System.EventHandler(this.ValidationTypeStringRadioButton_CheckedChanged);
      // 
      // validationTypeNumericRadioButton
      // 
      this.validationTypeNumericRadioButton.AutoSize = true;
      this.validationTypeNumericRadioButton.Location = new System.Drawing.Point(12, 224);
      this.validationTypeNumericRadioButton.Name = "validationTypeNumericRadioButton";
      this.validationTypeNumericRadioButton.Size = new System.Drawing.Size(170, 17);
      this.validationTypeNumericRadioButton.TabIndex = 3;
      this.validationTypeNumericRadioButton.Text = "REG_DWORD value between";
      this.validationTypeNumericRadioButton.UseVisualStyleBackColor = true;
      this.validationTypeNumericRadioButton.CheckedChanged += new System.EventHandler(this.ValidationTypeNumericRadioButton_CheckedChanged);
      // 
      // validationTypeExistsRadioButton
      // 
      this.validationTypeExistsRadioButton.AutoSize = true;
      this.validationTypeExistsRadioButton.Checked = true;
      this.validationTypeExistsRadioButton.Location = new System.Drawing.Point(12, 196);
      this.validationTypeExistsRadioButton.Name = "validationTypeExistsRadioButton";
      this.validationTypeExistsRadioButton.Size = new System.Drawing.Size(81, 17);
      this.validationTypeExistsRadioButton.TabIndex = 2;
      this.validationTypeExistsRadioButton.TabStop = true;
      this.validationTypeExistsRadioButton.Text = "Value exists";
      this.validationTypeExistsRadioButton.UseVisualStyleBackColor = true;
      this.validationTypeExistsRadioButton.CheckedChanged += new System.EventHandler(this.ValidationTypeExistsRadioButton_CheckedChanged);
      // 
      // maximumValueTextBox
      // 
      this.maximumValueTextBox.DefaultValue = ((uint)(0u));
      this.maximumValueTextBox.Enabled = false;
      this.maximumValueTextBox.Location = new System.Drawing.Point(30, 273);
      this.maximumValueTextBox.MaxLength = 10;
      this.maximumValueTextBox.Name = "maximumValueTextBox";
      this.maximumValueTextBox.Size = new System.Drawing.Size(75, 20);
      this.maximumValueTextBox.TabIndex = 5;
      this.maximumValueTextBox.Text = "4294967295";
      this.maximumValueTextBox.UseDefaultValueOnZero = false;
      // 
      // minimumValueTextBox
      // 
      this.minimumValueTextBox.DefaultValue = ((uint)(0u));
      this.minimumValueTextBox.Enabled = false;
      this.minimumValueTextBox.Location = new System.Drawing.Point(30, 247);
      this.minimumValueTextBox.MaxLength = 10;
      this.minimumValueTextBox.Name = "minimumValueTextBox";
      this.minimumValueTextBox.Size = new System.Drawing.Size(75, 20);
      this.minimumValueTextBox.TabIndex = 4;
      this.minimumValueTextBox.Text = "0";
      this.minimumValueTextBox.UseDefaultValueOnZero = false;
      // 
      // ShortcutClientRegistryRequirementRegistrySettingsUI
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.minimumValueTextBox);
      this.Controls.Add(this.maximumValueTextBox);
      this.Controls.Add(this.validationTypeStringRadioButton);
      this.Controls.Add(this.validationTypeNumericRadioButton);
      this.Controls.Add(this.validationTypeExistsRadioButton);
      this.Controls.Add(this.regularExpressionTextBox);
      this.Controls.Add(this.valueNameTextBox);
      this.Controls.Add(this.valueNameLabel);
      this.Controls.Add(this.keyNameTextBox);
      this.Controls.Add(this.keyNameLabel);
      this.Controls.Add(this.configurationSectionTitleUI);
      this.Name = "ShortcutClientRegistryRequirementRegistrySettingsUI";
      this.Size = new System.Drawing.Size(376, 426);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// Exists has no fields of its own, so this handler only refreshes the enabled states and moves
    /// no focus.
    /// </summary>
    private void ValidationTypeExistsRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      ToggleControls();
    }

    private void ValidationTypeNumericRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      // This handler also runs when the button is being unchecked. By then ToggleControls has
      // disabled the minimum box, and a disabled control cannot take focus.
      ToggleControls();
      minimumValueTextBox.Focus();
      // Puts the caret after the existing digits rather than at the start.
      minimumValueTextBox.SelectionStart = minimumValueTextBox.TextLength;
    }

    private void ValidationTypeStringRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      ToggleControls();
      // As with the numeric handler, focus lands in the pattern box only when this button becomes
      // checked, because ToggleControls disables the box on uncheck.
      regularExpressionTextBox.Focus();
      // Places the caret after any existing pattern text so that typing continues the pattern.
      regularExpressionTextBox.SelectionStart = regularExpressionTextBox.TextLength;
    }

    /// <summary>
    /// Only the fields for the selected type are editable. Disabled fields keep their text.
    /// </summary>
    private void ToggleControls()
    {
      // For example, checking String leaves both bounds disabled and enables only the pattern box.
      // Checking Exists disables all three.
      minimumValueTextBox.Enabled = validationTypeNumericRadioButton.Checked;
      maximumValueTextBox.Enabled = validationTypeNumericRadioButton.Checked;
      regularExpressionTextBox.Enabled = validationTypeStringRadioButton.Checked;
    }
  }
}
