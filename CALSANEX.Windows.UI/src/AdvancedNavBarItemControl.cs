using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

using CALSANEX.Support;

using CALSANEX.Windows.UI.Resources;
using System.ComponentModel.Design;

namespace CALSANEX.Windows.UI
{
	///<summary>
	/// Represents a single item in the NavBar control.
	///</summary>
	internal partial class AdvancedNavBarItemControl : UserControl
	{
		internal AdvancedNavBarItemControl()
		{
			InitializeComponent();

            // Subscribe to the button's click event
            button.Click += new EventHandler(Button_Click);
		}

		//***************
		//* Properties
		//***************

        /// <summary>
        /// The color to display when the user clicks a navbar item.
        /// </summary>
        private Color _ClickColor = DefaultBackColor;
        [Category("Appearance")]
        [Description("Determines the color to display when the mouse button clicks the navbar item.")]
        public Color ClickColor
        {
            get
            {
                return _ClickColor;
            }
            set
            {
                _ClickColor = value;
                // Each colour setter repaints at once, so a change shows without a further call.
                Refresh();
            }
        }

        /// <summary>
        /// The color to display when the user hovers over a navbar item.
        /// </summary>
        private Color _HoverColor = DefaultBackColor;
        [Category("Appearance")]
        [Description("Determines the color to display when the mouse pointer hovers over the navbar item.")]
        public Color HoverColor
        {
            get
            {
                return _HoverColor;
            }
            set
            {
                _HoverColor = value;
                Refresh();
            }
        }

        /// <summary>
        /// The color to display for a navbar item.
        /// </summary>
        private Color _ItemColor = DefaultBackColor;
        [Category("Appearance")]
        [Description("Determines the color to display the navbar item.")]
        public Color ItemColor
        {
            get
            {
                return _ItemColor;
            }
            set
            {
                _ItemColor = value;
                Refresh();
            }
        }

        /// <summary>
        /// Determines the highlight color to display when an item is selected.
        /// </summary>
        [Category("Appearance")]
        [Description("Determines the highlight color to display when the item selected.")]
        public Color SelectedHighlightColor
        {
            get
            {
                return panel.BorderColor;
            }
            set
            {
                // The highlight is the panel border colour. It only shows when selected, because
                // Refresh sets the left border to 8 pixels then and to 0 otherwise.
                panel.BorderColor = value;
            }
        }


        /// <summary>
        /// The color to display when a navbar item is selected.
        /// </summary>
        private Color _SelectedColor = DefaultBackColor;
        [Category("Appearance")]
        [Description("Determines the color to display when a navbar item is selected.")]
        public Color SelectedColor
        {
            get
            {
                return _SelectedColor;
            }
            set
            {
                _SelectedColor = value;
                Refresh();
            }
        }

        /// <summary>
        /// Determines if the item is currently selected.
        /// </summary>
		private bool _IsSelected;
		public bool IsSelected
		{
			get
			{
				return _IsSelected;
			}
			set
			{
				_IsSelected = value;
				Refresh();
			}
		}

        /// <summary>
        /// The text to display as the item descriptor.
        /// </summary>
        [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public override string Text
        {
            get
            {
                return button.Text;
            }
            set
            {
                button.Text = value;
            }
        }

        /// <summary>
        /// An image to display next to the item text.
        /// </summary>
        public Image Image
        {
            get
            {
                return button.Image;
            }
            set
            {
                button.Image = value;
            }
        }

        //*******************
        //* Event Handlers
        //*******************

        /// <summary>
        /// This event is raised when the ItemControl has been clicked.
        /// </summary>
        public delegate void NavBarItemControlClickEventHandler(AdvancedNavBarItemControl item);
        public event NavBarItemControlClickEventHandler ItemControlClick;


        void Button_Click(object sender, EventArgs e)
        {
            // There is no null check, so ItemControlClick needs a subscriber before the first
            // click. AdvancedNavBar attaches one in AddControls.
            ItemControlClick(this);
        }

        /// <summary>
        /// This hides Control.Refresh rather than overriding it. A call through a Control or
        /// UserControl reference only repaints and does not reapply the colours.
        /// </summary>
        private void Refresh()
        {
            // Change the colors for the label and border
            button.BackColor = IsSelected ? SelectedColor : ItemColor;
            // A selected item uses its back colour for press and hover, so it shows no mouse
            // feedback.
            button.FlatAppearance.MouseDownBackColor = IsSelected ? button.BackColor : ClickColor;
            button.FlatAppearance.MouseOverBackColor = IsSelected ? button.BackColor : HoverColor;
            panel.BorderWidthLeft = IsSelected ? 8 : 0;

            base.Refresh();
        }
    }
}
