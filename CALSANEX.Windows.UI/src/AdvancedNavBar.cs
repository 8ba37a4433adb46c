using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

using CALSANEX.Support;
using System.ComponentModel.Design;
using CALSANEX.Windows.UI.Resources;

namespace CALSANEX.Windows.UI
{
	///<summary>
	/// Represents a custom navigation bar component.
	///</summary>
    [ToolboxBitmapAttribute(typeof(ToolBar))]
	public partial class AdvancedNavBar : UserControl
	{

		//******************
		//* Constructors
		//******************

        /// <summary>
        /// Default constructor
        /// </summary>
		public AdvancedNavBar()
		{
			InitializeComponent();
			// Refresh is overridden to rebuild the item controls from Items.
			Refresh(); // Refreshes the control to reflect changes made at design time
		}

        /// <summary>
        /// Selects the first item in the Items collection.
        /// </summary>
        public void SelectFirstItem()
        {
            // An empty collection leaves SelectedItem unchanged.
            if (Items.Count == 0)
                return;

            // Select the first item
            SelectedItem = Items[0];
        }

        //***************
        //* Properties
        //***************

        /// <summary>
        /// The items that make up the navbar.  Each item represents a selectable option in the navbar.
        /// </summary>
		private AdvancedNavBarItemCollection _Items = new AdvancedNavBarItemCollection();
		[Category("Data")]
		[Description("The items in the collection.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AdvancedNavBarItemCollection Items
		{
			get
			{
				return _Items;
			}
			set
			{
				_Items = value;
			}
		}

        /// <summary>
        /// Determines the height of the items that are displayed in the navbar.
        /// </summary>
		private int _ItemHeight = 38;
		[Category("Appearance")]
		[Description("Determines the height of the navbar items to display in pixels.")]
		public int ItemHeight
		{
			get
			{
				return _ItemHeight;
			}
			set
			{
				_ItemHeight = value;
			}
		}

        /// <summary>
        /// The color to display for navbar items that are not selected.
        /// </summary>
		private Color _ItemColor = DefaultBackColor;
		[Category("Appearance")]
		[Description("Determines the color to display for navbar items.")]
		public Color ItemColor
		{
			get
			{
				return _ItemColor;
			}
			set
			{
				_ItemColor = value;
			}
		}

        /// <summary>
        /// The highlight color to display on an item when it is selected.  This color will be displayed to the left of the navbar item.
        /// </summary>
		private Color _SelectedHighlightColor = Color.FromArgb(43, 87, 154);
		[Category("Appearance")]
		[Description("Determines the highlight color to display when the item selected.")]
		public Color SelectedHighlightColor
		{
			get
			{
				return _SelectedHighlightColor;
			}
			set
			{
				_SelectedHighlightColor = value;
			}
		}

        /// <summary>
        /// The color to display for a navbar item when it is selected.
        /// </summary>
		private Color _SelectedColor = Color.FromArgb(248, 248, 248);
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
			}
		}

        /// <summary>
        /// The color that should be displayed when the user clicks a navbar item.
        /// </summary>
		private Color _ClickColor = Color.FromArgb(240, 240, 240);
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
			}
		}

        /// <summary>
        /// The color that should be displayed when the user hovers over a navbar item.
        /// </summary>
		private Color _HoverColor = Color.FromArgb(230, 230, 230);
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
			}
		}

        /// <summary>
        /// Gets or sets the currently selected navbar item in the Items collection.
        /// </summary>
        private AdvancedNavBarItem _SelectedItem = null;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AdvancedNavBarItem SelectedItem
        {
            get
            {
                return _SelectedItem;
            }
            set
            {
                // Values not in Items, null included, are ignored and the previous selection
                // stays. Assigning here never raises ItemSelected; only a click does.
                if (!Items.Contains(value))
                {
                    return;
                }
                _SelectedItem = value;

                // Loop through each of the AdvancedNavBarItemControls
                foreach (AdvancedNavBarItemControl Control in controlsPanel.Controls)
                {
                    // Tag holds the item Identifier set in AddControls, and this cast relies on
                    // it.
                    if (Control != null && (Guid)Control.Tag == value.Identifier)
                    {
                        // Unselect the other controls; this resets _SelectedItem, so it is set again.
                        UnselectItemControls();
                        _SelectedItem = value;

                        // Select the item
                        Control.IsSelected = true;
                        return;
                    }
                }
            }
        }

        //**************
        //* Event Handlers
        //**************

        private void NavBar_Load(object sender, EventArgs e)
        {
            AddControls();
        }

        /// <summary>
        /// Refreshes the control.  This adds any new controls to the panel.
        /// </summary>
        public override void Refresh()
        {
			AddControls();
			base.Refresh();
		}

		private void AddControls()
		{
			// Every call discards and recreates the item controls. The new controls start
			// unselected, so a selection has to be applied again after a Refresh.
			controlsPanel.Controls.Clear();

            if (Items.Count == 0)
                return;

			foreach (AdvancedNavBarItem item in Items)
			{
				AdvancedNavBarItemControl itemControl = new AdvancedNavBarItemControl();
				itemControl.ItemControlClick += Control_ItemControlClick;
				// Docking uses reverse z-order. With BringToFront on each new control, the items
				// appear top to bottom in collection order.
				itemControl.Dock = DockStyle.Top;
				itemControl.Enabled = item.Enabled;
				// Height and colours are copied when the controls are built. Changing ItemHeight
				// or a colour on the bar shows only after Refresh.
				itemControl.Height = ItemHeight;
				itemControl.HoverColor = HoverColor;
				itemControl.ItemColor = ItemColor;
				itemControl.SelectedColor = SelectedColor;
				itemControl.SelectedHighlightColor = SelectedHighlightColor;
				// The leading spaces push the text away from the left edge and the image.
				itemControl.Text = string.Format("   {0}", item.Text);
				itemControl.Tag = item.Identifier;
				itemControl.Image = item.Image;

				controlsPanel.Controls.Add(itemControl);
				itemControl.BringToFront();
			}
		}

		private void Control_ItemControlClick(AdvancedNavBarItemControl control)
		{
			// Clicking the item that is already selected does nothing and does not raise
			// ItemSelected again.
			if (control.IsSelected) {
				return;
			}

			UnselectItemControls();
			control.IsSelected = true;
			// This must come after UnselectItemControls, because that call resets _SelectedItem to
			// null.
			_SelectedItem = Items.FindByIdentifier((Guid)control.Tag);

            // Fire the SelectedItem event when an item is selected
			OnItemSelected(_SelectedItem);
		}

        private void OnItemSelected(AdvancedNavBarItem item)
        {
            if (ItemSelected != null)
            {
                ItemSelected(item);
            }
        }

        public delegate void AdvancedNavBarItemSelectedEventHandler(AdvancedNavBarItem item);

        /// <summary>
        /// Fires when a AdvancedNavBarItem is selected.
        /// </summary>
        [Description("Occurs when one of the items is selected.")]
        public event AdvancedNavBarItemSelectedEventHandler ItemSelected;


		private void UnselectItemControls()
		{
			// Loop through each of the AdvancedNavBarItemControls
			foreach (AdvancedNavBarItemControl control in controlsPanel.Controls) {
				if ((control != null)) {
					// Unselect the control
					control.IsSelected = false;
				}
			}
			// Callers that keep a selection have to assign it after this call.
			_SelectedItem = null;
		}
	}
}
