/*
 * A WinForms user control that shows a vertical list of flat buttons, one per item in Items, with
 * one-pixel bordered panels between them, and reports the chosen item through the ItemSelected
 * event. AddControls rebuilds every child from Items, using CurrentPosition as a running vertical
 * offset, and it runs on construction via Refresh and again on Load. A click, or a SelectedItem or
 * SelectedIndex assignment other than -1, goes through SelectButton, which resets all buttons,
 * highlights one and raises the event. Each button is matched back to its item by the item Id
 * stored in its Tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI.Navigation
{
    [ToolboxBitmap(typeof (ToolBar))]
    public class Navbar : UserControl
    {
        #region Constructor

        /// <summary>
        /// Refresh runs AddControls, so the buttons match Items as it stands now; items added later
        /// appear only after another Refresh or the Load event.
        /// </summary>
        public Navbar()
        {
            this.InitializeComponent();
            this.Refresh();
        }

        #endregion

        #region Public Properties

        [Category("Data")]
        [Description("The items in the collection..")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NavBarItemCollection Items
        {
            get { return this._Items; }
            set { this._Items = value; }
        }

        /// <summary>
        /// Read only by AddButton, so a new height takes effect at the next rebuild.
        /// </summary>
        [Category("Appearance")]
        [Description("Determines the height of the navbar items to display in pixels.")]
        public int ButtonHeight
        {
            get { return this._ButtonHeight; }
            set { this._ButtonHeight = value; }
        }

        /// <summary>
        /// The colour properties are read only when buttons are reset or selected, so existing
        /// buttons change colour at the next reset or selection.
        /// </summary>
        [Category("Appearance")]
        [Description("Determines the colour to display when a navbar item is selected.")]
        public Color SelectedColour
        {
            get { return this._SelectedColour; }
            set { this._SelectedColour = value; }
        }

        [Category("Appearance")]
        [Description("Determines the colour to display when the mouse button clicks the navbar item.")]
        public Color ClickColour
        {
            get { return this._ClickColour; }
            set { this._ClickColour = value; }
        }

        [Category("Appearance")]
        [Description("Determines the colour to display when the mouse pointer hovers over the navbar item.")]
        public Color HoverColour
        {
            get { return this._HoverColour; }
            set { this._HoverColour = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get
            {
                // -1 means no selection.
                if (this.SelectedItem == null)
                    return -1;
                return this.Items.IndexOf(this.SelectedItem);
            }
            set
            {
                // -1 clears the selection and the highlight.
                if (value == -1)
                {
                    // The field is cleared directly, so ItemSelected is not raised for a cleared
                    // selection.
                    this._SelectedItem = null;
                    this.ResetButtons();
                    return;
                }

                // Any other value indexes Items and goes through the SelectedItem setter, which
                // highlights the matching button and raises ItemSelected.
                this.SelectedItem = this.Items[value];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NavBarItem SelectedItem
        {
            get { return this._SelectedItem; }
            set
            {
                // An item not in Items is ignored and the current selection stays.
                if (!Items.Contains(value))
                    return;
                // The field is set before the button search, so if no button has a matching Tag
                // (controls not rebuilt since the item was added) the selection changes but
                // nothing is highlighted and no event is raised.
                this._SelectedItem = value;

                foreach (Control c in this.Controls)
                {
                    if (c is Button)
                    {
                        Button b = (Button)c;
                        // Only buttons are checked, which skips the spacer panels; Tag holds the
                        // Id set in AddButton, compared ignoring case.
                        if (b.Tag.ToString().Equals(value.Id, StringComparison.InvariantCultureIgnoreCase))
                        {
                            this.SelectButton(b);
                            return;
                        }
                    }
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Rebuilds all children before repainting, which removes the highlight although
        /// SelectedItem keeps its value.
        /// </summary>
        public override void Refresh()
        {
            this.AddControls();
            base.Refresh();
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Rebuilds again so that items assigned after construction get buttons.
        /// </summary>
        private void NavBar_Load(object sender, EventArgs e)
        {
            this.AddControls();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Example with ButtonHeight 30 and two items: spacer at 0, button at 1, spacer at 31,
        /// button at 32, spacer at 62, leaving CurrentPosition at 63. With no items the control is
        /// left empty, with not even a spacer.
        /// </summary>
        private void AddControls()
        {
            // Removes the previous buttons and spacers so that repeated rebuilds do not stack
            // them.
            this.Controls.Clear();

            if (this.Items.Count == 0)
                return;

            this.CurrentPosition = 0;

            this.AddSpacer();
            foreach (NavBarItem item in this.Items)
            {
                this.AddButton(item);
                this.AddSpacer();
            }

            this.ResetButtons();
        }

        /// <summary>
        /// Width comes from the control's current width, and the left and right anchors let the
        /// button stretch with it. The three leading spaces in the text keep it apart from the
        /// image.
        /// </summary>
        private void AddButton(NavBarItem Item)
        {
            Button Button = new Button();
            Button.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Button.Left = 0;
            Button.Top = this.CurrentPosition;
            Button.Width = this.Width;
            Button.FlatStyle = FlatStyle.Flat;
            Button.FlatAppearance.BorderSize = 0;
            Button.Height = this.ButtonHeight;
            Button.Text = string.Format("   {0}", Item.Text);
            // SelectButton and the SelectedItem setter use this Id to map the button back to its
            // item.
            Button.Tag = Item.Id;
            Button.Padding = new Padding(10, 0, 0, 0);
            Button.Image = Item.Image;
            Button.ImageAlign = ContentAlignment.MiddleLeft;
            Button.TextAlign = ContentAlignment.MiddleLeft;
            Button.TextImageRelation = TextImageRelation.ImageBeforeText;
            Button.Click += new EventHandler(this.Button_Click);
            this.Controls.Add(Button);

            this.CurrentPosition += this.ButtonHeight;
        }

        private void AddSpacer()
        {
            Panel p = new Panel();
            p.Height = 1;
            p.BorderStyle = BorderStyle.FixedSingle;
            p.Top = this.CurrentPosition;
            p.Left = 0;
            p.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            p.Width = this.Width;
            this.Controls.Add(p);
            // The divider takes one pixel of vertical space.
            this.CurrentPosition++;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            this.SelectButton(b);
        }

        /// <summary>
        /// All buttons are reset first so the previous highlight is removed. The chosen button uses
        /// SelectedColour for hover too, so it stays highlighted under the pointer.
        /// </summary>
        private void SelectButton(Button Button)
        {
            this.ResetButtons();
            Button.BackColor = this.SelectedColour;
            Button.FlatAppearance.MouseOverBackColor = this.SelectedColour;

            NavBarItem item = this.Items.FindById(Button.Tag.ToString());
            // Stored before the event is raised, so handlers reading SelectedItem see the new
            // item.
            this._SelectedItem = item;
            this.OnItemSelected(item);
        }

        private void OnItemSelected(NavBarItem SelectedItem)
        {
            // The event is raised only when a handler is attached; handlers run synchronously.
            if (this.ItemSelected == null)
                return;

            this.ItemSelected(SelectedItem);
        }

        #endregion

        #region Events and Delegates

        /// <summary>
        /// Handlers receive only the selected item, with no sender or event args.
        /// </summary>
        public delegate void NavBarItemSelectedEventHandler(NavBarItem SelectedItem);

        public event NavBarItemSelectedEventHandler ItemSelected = null;

        #endregion

        #region Reset Methods

        private void ResetButtons()
        {
            foreach (Control c in this.Controls)
            {
                if (c is Button)
                    this.ResetButton((Button)c);
            }
        }

        private void ResetButton(Button Button)
        {
            // Returns the button to the control's own background and restores the hover and click
            // colours that SelectButton overrode.
            Button.BackColor = this.BackColor;
            Button.FlatAppearance.MouseOverBackColor = this.HoverColour;
            Button.FlatAppearance.MouseDownBackColor = this.ClickColour;
        }

        #endregion

        #region Private or Protected Declarations

        private NavBarItemCollection _Items = new NavBarItemCollection();
        private NavBarItem _SelectedItem;
        /// <summary>
        /// Default button height in pixels.
        /// </summary>
        private int _ButtonHeight = 30;
        private Color _SelectedColour = Color.FromArgb(255, 192, 128);
        private Color _ClickColour = Color.FromArgb(255, 192, 128);
        private Color _HoverColour = Color.FromArgb(255, 246, 179);

        /// <summary>
        /// Running vertical offset, meaningful only during AddControls.
        /// </summary>
        private int CurrentPosition;

        #endregion

        #region Auto generated code (issues); Not To Touch

        /// <summary>
        /// Disposes the designer container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Navbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Navbar";
            this.Size = new System.Drawing.Size(246, 66);
            this.Load += new System.EventHandler(this.NavBar_Load);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
