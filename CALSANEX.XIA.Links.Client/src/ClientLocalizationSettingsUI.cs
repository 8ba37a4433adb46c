/*
 * Edits client localization: an enabled flag, a right-to-left flag, and a list of named text
 * values that are edited in place in a list view. Assigning Settings stores a clone and rebuilds
 * the list. Reading Settings writes both flags back and drops Values when disabled. Toggling
 * Enabled reloads the list and enables or disables it. Accepted in-place edits are written
 * straight into settings.Values, keyed by the value name kept in each row's Tag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CALSANEX.XIA.Links.Client.Resources;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
    public partial class ClientLocalizationSettingsUI : UserControl
    {

        [NonSerialized]
        private ClientLocalizationSettings settings = new ClientLocalizationSettings();

        /// <summary>
        /// The "Properties" key registered after InitializeComponent is the ImageKey that every row
        /// built in LoadSettings refers to.
        /// </summary>
        public ClientLocalizationSettingsUI()
        {
            InitializeComponent();

            // Initialize image lists
            smallImageList.Images.Add("Properties", Resources.Images.Properties);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ClientLocalizationSettings Settings
        {
            get
            {
                CommitSettings();
                return settings;
            }
            set
            {
                settings = value.Clone();
                LoadSettings();
            }
        }

        private void LoadSettings()
        {
            // Load parameters
            enabledCheckBox.Checked = settings.Enabled;
            useRightToLeftCheckBox.Checked = settings.UseRightToLeft;

            // Load values
            valuesListView.Items.Clear();

            // While disabled, the list shows a newly constructed ClientLocalizationValues instead
            // of the stored values; rows come from settings.Values only when Enabled is true.
            ClientLocalizationValues values = settings.Enabled ? settings.Values : new ClientLocalizationValues();
            foreach (string valueName in values.ValueNames)
            {
                ListViewItem item = new ListViewItem();
                item.ImageKey = "Properties";
                // Tag keeps the value name so that an edit can find which value to update; Text is
                // the value itself, and the second column holds its display name.
                item.Tag = valueName;
                item.Text = values.GetValue(valueName);
                item.SubItems.Add(values.GetDisplayName(valueName));
                valuesListView.Items.Add(item);
            }

            // Called last so that the list's enabled state matches the check box just loaded.
            ToggleControls();
        }

        private void CommitSettings()
        {
            // Commit settings
            settings.Enabled = enabledCheckBox.Checked;
            settings.UseRightToLeft = useRightToLeftCheckBox.Checked;

            // Commit values
            if (!settings.Enabled)
            {
                // A disabled section keeps no values, so reading Settings from a disabled control
                // returns it with Values set to null.
                settings.Values = null;
            }
        }

        public bool IsValid
        {
            get
            {
                // Every state counts as valid; bad values are already refused while a label is
                // being edited.
                return true;
            }
        }

        public void ValidateForm()
        {
        }

        private void EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled is written into settings before reloading because LoadSettings picks its
            // rows from settings.Enabled. The reload sets the check box to the value it already
            // has, which does not raise CheckedChanged again.
            settings.Enabled = enabledCheckBox.Checked;
            LoadSettings();
        }

        private void ToggleControls()
        {
            valuesListView.Enabled = enabledCheckBox.Checked;
        }

        private void ValuesListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                BeginLabelEdit();
            }
        }

        private void BeginLabelEdit()
        {
            // With nothing selected, F2 or a double-click does nothing; MultiSelect is off, so the
            // first selected item is the only one.
            if (!valuesListView.IsItemSelected)
            {
                return;
            }

            valuesListView.SelectedItems[0].BeginEdit();
        }

        private void ValuesListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // e.Item is the edited row's index. Once the label passes both checks below, that
            // row's Tag gives the value name for SetValue, and the list view itself shows the new
            // text.
            ListViewItem valueItem = valuesListView.Items[e.Item];

            // Check values
            if (string.IsNullOrWhiteSpace(e.Label))
            {
                // A null or blank label cancels the edit, leaving both the row text and the stored
                // value unchanged.
                e.CancelEdit = true;
                return;
            }

            // Check size
            if (e.Label.Length > ClientLocalizationValues.MaximumLocalizationValueLength)
            {
                // The comparison is strict, so a label exactly MaximumLocalizationValueLength
                // characters long passes; one character more shows this warning, with the limit
                // filled in, and the edit is cancelled.
                MessageBox.Show(string.Format(Resources.ClientLocalizationSettingsUI.MaximumLocalizationValueLengthExceededException, ClientLocalizationValues.MaximumLocalizationValueLength), Resources.ClientLocalizationSettingsUI.SetValueTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.CancelEdit = true;
                return;
            }

            // Update value
            settings.Values.SetValue((string) valueItem.Tag, e.Label);
        }

        private void ValuesListView_DoubleClick(object sender, EventArgs e)
        {
            BeginLabelEdit();
        }

    }

}
