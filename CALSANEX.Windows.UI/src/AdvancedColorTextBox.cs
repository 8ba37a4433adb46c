/*
 * A user control that pairs a colour swatch button with a text box accepting either a hex string
 * or a comma-separated "r, g, b" triple. Every text change parses the input loosely and tints the
 * button, falling back to black on text it cannot parse. Leaving the box or clicking the button
 * parses strictly: the text is rewritten as "#RRGGBB", or a warning is shown and the colour resets
 * to black. The button's BackColor is the only store of the colour, and Color, ColorHexValue,
 * ColorRgbValue and the colour dialog all read or write it.
 */
using CALSANEX.Support;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI {

   [ToolboxBitmap(typeof(ColorDialog))]
   public partial class AdvancedColorTextBox : UserControl {

      public AdvancedColorTextBox() {
         InitializeComponent();
         // Runs after InitializeComponent because it reads the height of the child text box
         // created there.
         UpdateSizing();
      }

      [Description("The selected color as a serializable color.")]
      public SerializableColor SerializableColor {
         get { return new SerializableColor(Color); }
         // A null value selects black.
         set { Color = (value == null ? System.Drawing.Color.Black : value.Color); }
      }

      [Description("The selected color.")]
      public Color Color {
         get {
            // The colour is taken from colorButton.BackColor, which is updated from the text on
            // every change, so it reflects whatever the box currently holds.
            return colorButton.BackColor;
         }
         set {
            colorButton.BackColor = value;
            // Setting Text raises TextChanged, which parses this hex string again and writes the
            // same colour back to the button.
            textBox.Text = GetColorHexValue(value);
         }
      }

      /// <summary>
      /// Alpha is dropped; for example R=139, G=0, B=0 gives "#8B0000".
      /// </summary>
      public static string GetColorHexValue(Color color) {
         return string.Format("#{0}{1}{2}", color.R.ToString("X2"), color.G.ToString("X2"),
            color.B.ToString("X2"));
      }

      [ReadOnly(true)]
      [Description("The selected color as a six digit hex string.")]
      public string ColorHexValue {
         get { return GetColorHexValue(Color); }
      }

      [ReadOnly(true)]
      [Description("The selected color as an RGB string.")]
      public string ColorRgbValue {
         get {
            return string.Format("{0}, {1}, {2}", Color.R, Color.G, Color.B);
         }
      }

      public override Font Font {
         get {
            return base.Font;
         }
         set {
            base.Font = value;
            textBox.Font = value;
            UpdateSizing();
         }
      }

      /// <summary>
      /// Locks the control's height to the text box height and keeps the width at or below 500. The
      /// colour button becomes square and the panel adds a 5 pixel gap, so a text box 20 high gives
      /// a button 20 wide and a panel 25 wide.
      /// </summary>
      private void UpdateSizing() {
         this.Height = textBox.Height;
         this.MinimumSize = new Size(0, textBox.Height);
         this.MaximumSize = new Size(500, textBox.Height);
         colorButton.Width = textBox.Height;
         colorButtonPanel.Width = colorButton.Width + 5;
      }

      private void ColorButton_Click(object sender, EventArgs e) {
         // Parses any pending typed text strictly first, so the dialog opens on the colour the box
         // shows.
         FormatColor(true);
         using (ColorDialog dialog = new ColorDialog()) {
            dialog.FullOpen = true;

            dialog.Color = this.Color;
            if (dialog.ShowDialog() != DialogResult.OK) { return; }

            this.Color = dialog.Color;
         }
      }

      private void TextBox_Leave(object sender, EventArgs e) {
         FormatColor(true);
      }

      private void TextBox_TextChanged(object sender, EventArgs e) {
         FormatColor(false);
      }

      /// <summary>
      /// When inputComplete is false (while typing), bad text just tints the button black. When it
      /// is true (on leave or on a button click), bad text shows a warning and the text is
      /// normalised.
      /// </summary>
      private void FormatColor(bool inputComplete) {
         try {
            System.Drawing.Color color = System.Drawing.Color.Black;
            if (textBox.Text.Contains(",")) {
               // Because empty entries are dropped, "255,,0,0" still yields three parts, while
               // "255,0," yields two.
               string[] rgb = textBox.Text.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
               if (rgb.Length != 3) {
                  if (!inputComplete) {
                     colorButton.BackColor = color;
                     return;
                  }
                  else {
                     throw new ArgumentException(Resources.AdvancedColorTextBox.RgbStringInvalidException);
                  }
               }

               // int.Parse accepts the spaces in "255, 0, 0". An out-of-range part such as 300
               // makes FromArgb throw, which the catch below handles.
               int r = int.Parse(rgb[0]);
               int g = int.Parse(rgb[1]);
               int b = int.Parse(rgb[2]);

               color = System.Drawing.Color.FromArgb(r, g, b);
            }
            else {
               string hexValue = textBox.Text;
               // The pattern matches 3 or 6 hex digits, so "f00" becomes "#f00" and "8B0000"
               // becomes "#8B0000". Any other text is passed unchanged to
               // ColorTranslator.FromHtml.
               if (!string.IsNullOrEmpty(hexValue) && !hexValue.StartsWith("#") &&
                  Regex.IsMatch(hexValue, @"^(?:[0-9a-fA-F]{3}){0,2}$")) {
                  hexValue = string.Format("#{0}", hexValue);
               }
               color = (string.IsNullOrEmpty(hexValue) ? System.Drawing.Color.Black :
                  ColorTranslator.FromHtml(hexValue));
            }
            colorButton.BackColor = color;

            // Rewriting the text raises TextChanged, which parses the normalised string again in
            // loose mode.
            if (inputComplete) { textBox.Text = GetColorHexValue(color); }
         }
         catch (Exception error) {
            if (!inputComplete) {
               colorButton.BackColor = System.Drawing.Color.Black;
               return;
            }

            MessageBox.Show(string.Format(Resources.AdvancedColorTextBox.FormatColorException,
               textBox.Text, error.Message), Resources.AdvancedColorTextBox.FormatColorInvalidTitle,
               MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // Sets both the button and the text, so the box shows "#000000".
            this.Color = System.Drawing.Color.Black;
         }
      }
   }
}
