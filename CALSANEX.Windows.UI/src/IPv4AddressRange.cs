/*
 * Combines two IPv4 address boxes, start above end, into one range editor. StartAddress and
 * EndAddress read and write the boxes' Value directly, so the control keeps no copy of the
 * addresses. AllowSubnetMasks is pushed down to both boxes. A change in either box is relayed as
 * this control's own ValueChanged. IsValid accepts the range only when both boxes are valid and
 * the start does not compare above the end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;

using CALSANEX.Support;
using CALSANEX.Windows.UI;

namespace CALSANEX.Windows.UI
{
    ///<summary>
    /// Represents a control that validates and allows the user to enter an IP Address range.
    ///</summary>
    [ToolboxBitmapAttribute(typeof(TextBox))]
    public partial class IPv4AddressRange : UserControl
	{
		public IPv4AddressRange()
		{
			InitializeComponent();
            StartAddress = new IPAddress(0);
            EndAddress = new IPAddress(0);
		}

        ///<summary>
        /// Determines whether the control should allow a single address to be entered.
        ///</summary>
        [Description("Determines whether the control should allow a single address to be entered.")]
        public bool AllowSingleAddressEntry
        {
            get { return _AllowSingleAddressEntry; }
            set
            {
                _AllowSingleAddressEntry = value;
            }
        }
        private bool _AllowSingleAddressEntry = false;


        ///<summary>
        /// Determines whether this address control supports allowing subnet masks.
        ///</summary>
        [Description("Determines whether this address control supports allowing subnet masks.")]
        public bool AllowSubnetMasks {
            get { return _AllowSubnetMasks; }
            set {
				// Both boxes get the same setting so start and end follow one rule; the getter
				// reads only the field, which this setter keeps in step with the boxes.
				startAddressTextBox.AllowSubnetMasks = value;
				endAddressTextBox.AllowSubnetMasks = value;
                _AllowSubnetMasks = value;
            }
        }
        private bool _AllowSubnetMasks = false;

        ///<summary>
        /// The start address of the range
        ///</summary>
        [Description("The start address of the range")]
        [TypeConverter(typeof(IPAddressConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IPAddress StartAddress
		{
            get
            {
                // The start box holds the address; this property keeps nothing of its own.
                return startAddressTextBox.Value;
            }
            set
            {
                startAddressTextBox.Value = value;
            }
        }


        ///<summary>
        /// The end address of the range
        ///</summary>        
        [Description("The end address of the range")]
        [TypeConverter(typeof(IPAddressConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IPAddress EndAddress
        {
            get
            {
                return endAddressTextBox.Value;
            }
            set
            {
                endAddressTextBox.Value = value;
            }
        }

        ///<summary>
        /// Occurs when the IP address range is changed.
        ///</summary>
        [Description("Occurs when the IP address range is changed.")]
        public event System.EventHandler ValueChanged;

        protected virtual void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                // Handlers receive null rather than EventArgs.Empty as the event data, so they
                // must not read e.
                ValueChanged(this, null);
            }
        }

        /// <summary>
        /// Wired in InitializeComponent; both box handlers raise the same event, so subscribers
        /// cannot tell which end changed.
        /// </summary>
        void StartAddressTextBox_ValueChanged(object sender, EventArgs e)
        {
            OnValueChanged();
        }

        void EndAddressTextBox_ValueChanged(object sender, EventArgs e)
        {
            OnValueChanged();
        }

        [ReadOnly(true), Browsable(false)]
        public bool IsValid {
            get {
                // Each box's own check runs first, so the comparison only sees values both boxes
                // accept.
                if (!(startAddressTextBox).IsValid) {
                    return false;
                }
                if (!(endAddressTextBox).IsValid) {
                    return false;
                }
                // A positive comparison rejects the range. A zero result passes only when
                // AllowSingleAddressEntry is set, so with the default false, a start and end that
                // compare equal make IsValid false.
                int Comparison = NetworkSupport.CompareIPv4((startAddressTextBox).Value, (endAddressTextBox).Value);
                if (Comparison > 0) {
                    return false;
                }
                if (Comparison == 0 && !AllowSingleAddressEntry) {
                    return false;
                }
                return true;
            }
        }
	}
}
