namespace CALSANEX.Windows.UI {
    using System;
    using System.Drawing;
    using System.Media;
    using System.Windows.Forms;
    using System.Net;
    using System.Net.Sockets;
    using System.ComponentModel;
    using CALSANEX.Support;

	/// <summary>
	/// The <see cref="IPv4AddressTextBox"/> provides a mechanism for IP address entry on a <see cref="Form"/>.
	/// </summary>
    [ToolboxBitmap(typeof(TextBox))]
    public partial class IPv4AddressTextBox : UserControl {
        [System.NonSerialized]
        private IPAddress ipAddress = new IPAddress(0); // Will default to zero'ed.
        private Boolean _AllowSubnetMasks = false;

		/// <summary>Initializes a new instance of the <see cref="IPv4AddressTextBox"/> class.</summary>
        public IPv4AddressTextBox() {
            InitializeComponent();
        }
        
        /// <summary>Determines whether this address control supports allowing subnet masks.</summary>
        [Description("Determines whether this address control supports allowing subnet masks.")]
        public Boolean AllowSubnetMasks {
            get { return this._AllowSubnetMasks; }
            set { this._AllowSubnetMasks = value; }
        }

        /// <summary>Retrieves the maximum octet value.</summary>
        /// <remarks>Possible values are 255 for supporting subnet masks or 254 for excluding them.</remarks>
        private int MaxOctetValue {
            get {
                if (this.AllowSubnetMasks) { 
                    return 255;
                }
                else { 
                    return 254;
                }

            }
        }

        /// <summary>The minimum acceptable octet value. Defaults to zero (0).</summary>
        private int MinOctetValue {
            get {return 0;}
        }

        /// <summary>Gets or sets the <see cref="IPAddress"/> value of this control.</summary>
        [Description("The current IP address.")]
        [TypeConverter(typeof(IPAddressConverter))]
        public IPAddress Value {
            get {
                if ((string.IsNullOrEmpty(firstOctetTextBox.Text)) 
                 && (string.IsNullOrEmpty(secondOctetTextBox.Text)) 
                 && (string.IsNullOrEmpty(thirdOctetTextBox.Text)) 
                 && (string.IsNullOrEmpty(fourthOctetTextBox.Text)))
                    return new IPAddress(0);

                // Reading Value parses the current text each time, so the cached ipAddress never
                // lags behind what is typed.
                CommitSettings();
                return this.ipAddress;
            }
            set { 
                this.ipAddress = value;
                // Rewriting the four boxes raises TextChanged for each one, so setting Value also
                // raises ValueChanged.
                LoadIPAddress();
            }
        }

        
        /// <summary>Loads the local IP address object and populates the octet fields.</summary>
        private void LoadIPAddress() {
            // Zero'ed members mean no IP address set.
            if (NetworkSupport.ConvertIPv4ToLong(this.ipAddress) == 0) {
                this.firstOctetTextBox.Text = string.Empty;
                this.secondOctetTextBox.Text = string.Empty;
                this.thirdOctetTextBox.Text = string.Empty;
                this.fourthOctetTextBox.Text = string.Empty;
                return;
            }

            // Populate octets from IP address string.
            string[] octets = this.ipAddress.ToString().Split(new string[] { "." }, StringSplitOptions.None);
            this.firstOctetTextBox.Text = octets[0];
            this.secondOctetTextBox.Text = octets[1];
            this.thirdOctetTextBox.Text = octets[2];
            this.fourthOctetTextBox.Text = octets[3];
        }

        /// <summary>Commits the changes from the text boxes to a <see cref="IPAddress"/> object.</summary>
        private void CommitSettings() {
            if (string.IsNullOrEmpty(this.firstOctetTextBox.Text))
                this.firstOctetTextBox.Text = "0";

            // Must run before formatting, so "192.168" with the last two octets blank parses as
            // 192.168.0.0.
            AutocompleteAddress(); // Ensure address is complete.

            // Create an address string.
            string octetSettings = string.Format("{0}.{1}.{2}.{3}", 
                this.firstOctetTextBox.Text, 
                this.secondOctetTextBox.Text, 
                this.thirdOctetTextBox.Text,
                this.fourthOctetTextBox.Text);

            // Actually parse the string and create the IP object.
            this.ipAddress = IPAddress.Parse(octetSettings);
        }

        /// <summary>Determines whether this address contains a valid IP address.</summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public bool IsValid {
            get {
                IPAddress address;
                // This getter also fills blank octets with "0", so checking IsValid changes the
                // displayed text.
                AutocompleteAddress();
                var result = IPAddress.TryParse(string.Format("{0}.{1}.{2}.{3}", firstOctetTextBox.Text, secondOctetTextBox.Text, thirdOctetTextBox.Text, fourthOctetTextBox.Text), out address);
                return (result);
            }
        }

        /// <summary>Auto-completes the address if there is an empty octet field.</summary>
        private void AutocompleteAddress() {
            // With the first octet blank nothing is filled in and the later boxes stay as they
            // are.
            if (string.IsNullOrEmpty(this.firstOctetTextBox.Text))
                return;

            if (string.IsNullOrEmpty(this.secondOctetTextBox.Text))
                this.secondOctetTextBox.Text = "0";

            if (string.IsNullOrEmpty(this.thirdOctetTextBox.Text))
                this.thirdOctetTextBox.Text = "0";

            if (string.IsNullOrEmpty(this.fourthOctetTextBox.Text))
                this.fourthOctetTextBox.Text = "0";
        }
        
        /// <summary>
        /// Set in KeyDown and read in the KeyPress that follows for the same key. KeyDown alone
        /// cannot stop a character from being inserted.
        /// </summary>
        private Boolean isValidKeyPress;

        /// <summary>Validates the key press to allow appropriate access to the address boxes.</summary>
        /// <param name="e">The <see cref="KeyEventArgs"/> that contains the list of pressed keys.</param>
        private Boolean ValidateKeyPress(KeyEventArgs e) {
            // Allow higher/lower case period key.
            if ((e.KeyCode == Keys.OemPeriod) || (e.KeyCode == Keys.Decimal))
                if (e.Modifiers != Keys.Shift)
                    return true;

            // Allow key combinations.
            if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.C))
                return true;

            if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.X))
                return true;

            // Ctrl+V passes here. The clipboard text is applied by the AddressPaste handler wired
            // on each octet box.
            if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.V))
                return true;

            // Allow navigation keys.
            if ((e.KeyCode == Keys.Left) || (e.KeyCode == Keys.Right))
                return true;

            if ((e.KeyCode == Keys.Home) || (e.KeyCode == Keys.End))
                return true;

            if ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete))
                return true;

            // Allow tabbing.
            if (e.KeyCode == Keys.Tab)
                return true;

            // Allow function keys.
            if ((e.KeyCode >= Keys.F1) && (e.KeyCode <= Keys.F12))
                return true;

            // Allow numeric key entry.
            if (((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9)) && (e.Modifiers != Keys.Shift))
                return true;

            // Allow numpad key entry.
            if (((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9)) && (e.Modifiers != Keys.Shift))
                return true;

            // Fall through block. Do not allow:
            // Space (' ')
            // Dashes ('-')
            return false;
        }

        /// <summary>Prevents the default operation when the period key has been pressed and moves to the next text box.</summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">The arguments providing information about the event.</param>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e) {
            TextBox currentTextBox = (TextBox)sender;

            // Check for valid key entries based on the key press validation.
            if (this.isValidKeyPress == false) {
                // The key was rejected in KeyDown, so the character is swallowed here.
                e.Handled = true;
                return;
            }

            // A period is never inserted. It only advances when the box has text and no selection,
            // so "." in an empty octet does nothing.
            if (e.KeyChar == char.Parse(".")) {
                e.Handled = true;

                // Get the next textbox control that will have a value once populated.
                if ((currentTextBox.SelectionLength == 0) && (currentTextBox.Text.Length > 0))
                    SelectNextTextBox(currentTextBox);
            }
        }

        /// <summary>Validates the key press value and perform navigation operations.</summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">The arguments providing information about the event.</param>
        private void TextBox_KeyDown(object sender, KeyEventArgs e) {
            // Stored before any navigation so the following KeyPress sees the same verdict.
            this.isValidKeyPress = this.ValidateKeyPress(e);
            
            if (this.isValidKeyPress == false)
                return;

            TextBox textBox = (TextBox)sender;

            // Allow backspace from empty fields.
            if ((e.KeyCode == Keys.Back) && (textBox.SelectionStart == 0))
                SelectPreviousTextBox(textBox);

            // Allow movement left to previous text box when text cursor is at the prefix position.
            if (e.KeyCode == Keys.Left && textBox.SelectionStart == 0)
                SelectLeftToPreviousTextBox(textBox);

            // Allow movement right to next text box when text cursor is at the suffix position and does not have a suffix value.
            if (e.KeyCode == Keys.Right && textBox.SelectionStart == textBox.TextLength)
                MoveRightToNextTextBox(textBox);

            // Move to the whole beginning.
            if (e.KeyCode == Keys.Home) {
                // Home and End jump across the whole address, not just within the current octet.
                this.firstOctetTextBox.Focus();
                this.firstOctetTextBox.SelectionStart = 0;
            }

            // Move to the whole ending.
            if (e.KeyCode == Keys.End) {
                this.fourthOctetTextBox.Focus();
                this.fourthOctetTextBox.SelectionStart = this.fourthOctetTextBox.TextLength;
            }
        }

        /// <summary>Pastes the IP address in the system clipboard.</summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">The arguments containing information about the event.</param>
        private void TextBox_AddressPaste(object sender, EventArgs e) {
            IPAddress pastedIPAddress;
            // Only text that parses as an address is accepted. Otherwise the control beeps and all
            // four fields stay unchanged.
            bool isValidIP = IPAddress.TryParse(Clipboard.GetText(), out pastedIPAddress)
                && pastedIPAddress.AddressFamily == AddressFamily.InterNetwork;

            if (isValidIP == false) {
                SystemSounds.Exclamation.Play();
                return;
            }

            // Goes through the Value setter so all four boxes are reloaded together.
            this.Value = pastedIPAddress;
            this.firstOctetTextBox.Focus();
        }

        /// <summary>Moves the cursor to the next text box and selects the value.</summary>
        /// <param name="textBox">The <see cref="TextBox"/> control to move to next.</param>
        private void SelectNextTextBox(TextBox textBox) {
            // There is no octet after the fourth, so the control beeps instead of moving.
            if (textBox == this.fourthOctetTextBox) {
                SystemSounds.Exclamation.Play();
                return;
            }

            TextBox nextTextBox = GetNextTextBoxControl(textBox);
            nextTextBox.Focus();
            nextTextBox.SelectionStart = 0;
            // Selecting the whole value lets the next keystrokes overwrite it.
            nextTextBox.SelectionLength = nextTextBox.Text.Length;
        }

        /// <summary>Moves the cursor to the next text box and positions the caret to the far left.</summary>
        /// <param name="textBox">The <see cref="TextBox"/> control to move to next.</param>
        private void MoveRightToNextTextBox(TextBox textBox) {
            if (textBox == this.fourthOctetTextBox)
                return;

            TextBox nextTextBox = GetNextTextBoxControl(textBox);
            nextTextBox.Focus();
            nextTextBox.SelectionStart = 0;            
        }

        /// <summary>Retrieves the next octet textbox in the sequence.</summary>
        /// <param name="textBox">The <see cref="TextBox"/> control to use for reference.</param>
        /// <returns>A reference to the next <see cref="TextBox"/> in the sequence.</returns>
        private TextBox GetNextTextBoxControl(TextBox textBox) {
            if (textBox == this.firstOctetTextBox)
                return this.secondOctetTextBox;

            if (textBox == this.secondOctetTextBox)
                return this.thirdOctetTextBox;

            if (textBox == this.thirdOctetTextBox)
                return this.fourthOctetTextBox;

            // Only the fourth box reaches here, and callers return before calling with it.
            return null;
        }

        /// <summary>Validates the octet value entry and automatically selects the next octet field.</summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">The arguments that provide information about the event.</param>
        private void TextBox_TextChanged(object sender, EventArgs e) {
            TextBox textBox = (TextBox)sender;

            // Fewer than three digits needs no range check or auto-advance; MaxLength is 3, so
            // three digits is a full octet.
            if (textBox.Text.Length < 3) {
                this.OnValueChanged(); // Generate a value changed event once we have valid data.
                return;
            }

            // Example: "300" becomes "254", or "255" when subnet masks are allowed.
            if (int.Parse(textBox.Text) > this.MaxOctetValue ) {
                // Assigning Text re-enters this handler with an in-range value, which advances to
                // the next octet and raises ValueChanged. The Focus call below brings the caret
                // back.
                textBox.Text = this.MaxOctetValue.ToString(); // Default to max value if too high.
                textBox.Focus();
                textBox.SelectionStart = 0;
                MessageBox.Show(string.Format(Resources.IPv4AddressTextBox.InvalidOctet, 
                    textBox.Text, this.MinOctetValue, this.MaxOctetValue), 
                    Resources.IPv4AddressTextBox.InvalidOctetTitle, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (textBox != this.fourthOctetTextBox) {
                // A full, in-range octet moves on automatically, except in the last box.
                SelectNextTextBox(textBox);
            }

            this.OnValueChanged(); // Generate a value changed event once we have valid data.
        }

        /// <summary>Notifies that the value of the IP address in this control has changed.</summary>
        protected virtual void OnValueChanged() {
            // Handlers receive null event arguments, so they must not read e.
            if (this.ValueChanged != null)
                this.ValueChanged(this, null);
        }

        /// <summary>Occurs when the IP address value is changed.</summary>
        [Description("Occurs when the IP address value is changed.")]
        public event EventHandler ValueChanged;

        /// <summary>Moves the octet cursor to the previous octet and selects its value.</summary>
        /// <param name="textBox">The <see cref="TextBox"/> control which requested cursor movement.</param>
        private void SelectPreviousTextBox(TextBox textBox) {
            TextBox previousTextBox = GetPreviousTextBoxControl(textBox);

            if (previousTextBox == null) // No more octets to look through.
                return;

            previousTextBox.Focus();
            previousTextBox.SelectionStart = 0;
            previousTextBox.SelectionLength = previousTextBox.Text.Length;
        }

        /// <summary>Moves the octet cursor to the end of the previous octet to allow full navigation between octets.</summary>
        /// <param name="textBox">The <see cref="TextBox"/> control which requested cursor movement.</param>
        private void SelectLeftToPreviousTextBox(TextBox textBox) {
            TextBox previousTextBox = GetPreviousTextBoxControl(textBox);

            if (previousTextBox == null) // No more octets to look through.
                return;

            previousTextBox.Focus();
            previousTextBox.SelectionStart = previousTextBox.TextLength;
        }

        /// <summary>Retrieves the previous octet textbox in the sequence.</summary>
        /// <param name="textBox">The <see cref="TextBox"/> control to use for reference.</param>
        /// <returns>A reference to the previous <see cref="TextBox"/> in the sequence.</returns>
        private TextBox GetPreviousTextBoxControl(TextBox textBox) {
            // The first box has no previous octet and falls through to null.
            if (textBox == this.fourthOctetTextBox)
                return this.thirdOctetTextBox;

            if (textBox == this.secondOctetTextBox)
                return this.firstOctetTextBox;

            if (textBox == this.thirdOctetTextBox)
                return this.secondOctetTextBox;

            return null;
        }

        /// <summary>Auto-completes the address when the control loses focus.</summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">The arguments that provide information about the event.</param>
        private void IPv4AddressTextBox_Leave(object sender, EventArgs e) {
            // Leaving fills blank octets with "0", so the visible text matches what Value returns.
            this.AutocompleteAddress();
        }
    }
}
