using System;
using System.ComponentModel;
using System.Windows.Forms;

using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
    /// <summary>
    /// Edits a clone of a shortcut's network settings. Each allowed network is one line of the
    /// form "address/mask", where the mask is a dotted mask or a prefix length.
    /// </summary>
    public partial class ShortcutNetworksSettingsUI : UserControl
    {
        #region Fields (1) 

        [NonSerialized]
        private ShortcutNetworksSettings settings = new ShortcutNetworksSettings();

        #endregion Fields 

        #region Constructors (1) 

        public ShortcutNetworksSettingsUI()
        {
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (6) 

        // Private Methods (4) 

        private void CommitSettings()
        {
            settings.AllNetworks = allNetworksRadioButton.Checked;
            // With All networks selected the list is stored empty and text left in the disabled
            // box is dropped, as the computers page does.
            settings.AllowedNetworks = (allNetworksRadioButton.Checked ? new SerializableIPAddressCollection() : new SerializableIPAddressCollection(allowedNetworksTextBox.Values));
        }

        private void LoadSettings()
        {
            allNetworksRadioButton.Checked = settings.AllNetworks;
            specificNetworksRadioButton.Checked = !settings.AllNetworks;

            SerializableStringCollection networks = new SerializableStringCollection();
            if (!settings.AllNetworks)
            {
                foreach (SerializableIPAddress network in settings.AllowedNetworks)
                    networks.Add(String.IsNullOrEmpty(network.SubnetMask) ? network.Address : network.Address + "/" + network.SubnetMask);
            }
            allowedNetworksTextBox.Values = networks;
            ToggleControls();
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            ToggleControls();

            if (specificNetworksRadioButton.Checked)
                allowedNetworksTextBox.Focus();
        }

        private void ToggleControls()
        {
            allowedNetworksTextBox.Enabled = specificNetworksRadioButton.Checked;
        }

        /// <summary>
        /// The first line that does not read as a network, or null when every line does.
        /// </summary>
        private string FindInvalidNetwork()
        {
            foreach (string network in allowedNetworksTextBox.Values)
            {
                SerializableStringCollection value = new SerializableStringCollection();
                value.Add(network);
                if (new SerializableIPAddressCollection(value).Count == 0)
                    return network;
            }

            return null;
        }

        #endregion Methods 

        #region Properties (1) 

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShortcutNetworksSettings Settings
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

        #endregion Properties 

        #region IValidateForm Methods (2) 

        public bool IsValid
        {
            get
            {
                if (allNetworksRadioButton.Checked)
                    return true;

                // Specific networks need at least one network, and every line must parse.
                return allowedNetworksTextBox.HasValues && FindInvalidNetwork() == null;
            }
        }

        public void ValidateForm()
        {
            if (allNetworksRadioButton.Checked)
                return;

            if (!allowedNetworksTextBox.HasValues)
            {
                allowedNetworksTextBox.Focus();
                throw new ArgumentException(Resources.ShortcutNetworksSettingsUI.AllowedNetworksNotSpecifiedException);
            }

            string invalidNetwork = FindInvalidNetwork();
            if (invalidNetwork != null)
            {
                allowedNetworksTextBox.Focus();
                throw new ArgumentException(String.Format(Resources.ShortcutNetworksSettingsUI.NetworkInvalidException, invalidNetwork));
            }
        }

        #endregion IValidateForm Methods 
    }
}
