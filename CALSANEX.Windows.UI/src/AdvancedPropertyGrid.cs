using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using CALSANEX.Support;

namespace CALSANEX.Windows.UI
{
	///<summary>
	/// Represents a control that is used to display object properties.
	///</summary>
    [ToolboxBitmapAttribute(typeof(PropertyGrid))]
	public class AdvancedPropertyGrid : PropertyGrid
	{
		private int _FirstColumnWidth;

		public AdvancedPropertyGrid()
		{
            // The setter finds the comment control among the child controls the PropertyGrid base
            // has already created.
            CommentHeight = 100; // Set the default comment height
		}

		///<summary>
		/// The control that displays the comment area of a subclassed property grid control (inspects the properties of the PropertyGrid class to locate the comment area control).
		///</summary>
		internal Control CommentArea {
			get {
				// Subclass the comment area of the PropertyGrid control
				if ((_CommentArea == null)) {
					foreach (Control Control in Controls) {
						// Matched on the internal type name. If nothing matches, the property
						// stays null and the search runs again on the next read.
						if (CALSANEX.Support.StringSupport.Equals(Control.GetType().FullName, "System.Windows.Forms.PropertyGridInternal.DocComment")) {
							_CommentArea = Control;
						}
					}
				}
				return _CommentArea;
			}
		}
		private Control _CommentArea;

		[Description("The height of the comment area of the property grid.")]
		public int CommentHeight {
			get { return CommentArea.Height; }
			set {
				// Mono's grid has no comment control of this type, so its comment area keeps its own height.
				if (CommentArea == null) return;
				// Stop the PropertyGrid from managing the height of the comment area
				CommentArea.GetType().BaseType.GetField("userSized", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(CommentArea, true);
				
				CommentArea.Height = value;

				// Tweak the height of the control since it doesn't repaint automatically
				Height -= 1;
				Height += 1;
			}
		}

        protected override void OnCreateControl()
        {
            // The stored width is applied when the handle is created, because it may have been set
            // before the grid view existed.
            SetFirstColumnWidth();
            base.OnCreateControl();
        }

        [Description("The width of the first column.")]
        public int FirstColumnWidth
        {
            get
            {
                return _FirstColumnWidth;
            }
            set
            {
                _FirstColumnWidth = value;
                SetFirstColumnWidth();
            }
        }

        /// <summary>
        /// Gets the control that displays the grid view in a subclassed PropertyGrid control (Located by inspecting the properties of the PropertyGrid class).
        /// </summary>
        /// <returns>The control that displays the gridview in the subclassed PropertyGrid control.</returns>
        internal Control GridViewControl
        {
            get
            {
                if ((_GridViewControl == null))
                {
                    //Try to find the control through the PropertyGrid's properties.
                    foreach (Control Control in Controls)
                    {
                        if (CALSANEX.Support.StringSupport.Equals(Control.GetType().FullName, "System.Windows.Forms.PropertyGridInternal.PropertyGridView"))
                        {
                            _GridViewControl = Control;
                        }
                    }
                }
                return _GridViewControl;
            }
        }
        private Control _GridViewControl;

        /// <summary>
        /// Sets the width of the first column in the grid using the GridViewControl to invoke private methods of the PropertyGridView class.
        /// </summary>
        private void SetFirstColumnWidth()
        {
            // Zero means no width was chosen, and design mode is skipped so the designer keeps its
            // own layout.
            if ((FirstColumnWidth == 0) || this.DesignMode || GridViewControl == null)
                return;

            // Calls the private MoveSplitterTo on the grid view with the width in pixels.
            GridViewControl.GetType().GetMethod("MoveSplitterTo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(GridViewControl, new object[] { FirstColumnWidth });
        }

        public GridItemCollection Items
        {
            get
            {
                // The result can be null, so the callers below check for it before enumerating.
                // Under Mono the grid view is not a direct child, so no items are found there.
                if (GridViewControl == null) return null;
                return (GridItemCollection)GridViewControl.GetType().InvokeMember("GetAllGridEntries", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, GridViewControl, null);
            }
        }

        public new object SelectedObject {
            get {
                return base.SelectedObject;
            }
            set {
                base.SelectedObject = value;

                // Only select the first property on a categorized sort
                if ((PropertySort == PropertySort.Categorized) || (PropertySort == PropertySort.CategorizedAlphabetical))
                {
                    SelectFirstProperty();
                }
            }
        }

        public void SelectFirstCategory()
        {
            if (Items == null)
                return;

            foreach (GridItem item in Items)
            {
                if (item.GridItemType == GridItemType.Category)
                {
                    item.Select();
                    return;
                }
            }
        }

        public void SelectFirstProperty()
        {
            if (Items == null)
                return;

            foreach (GridItem item in Items)
            {
                if (item.GridItemType == GridItemType.Property)
                {
                    item.Select();
                    ScrollToTop();
                    return;
                }
            }
        }

        public void ExpandFirstLevelGridItems()
        {
            if (Items == null)
                return;

            foreach (GridItem item in Items)
            {
                // Expandable entries are expanded and all others are set to not expanded.
                item.Expanded = item.Expandable;
            }
        }

        public void ScrollToTop()
        {
            // SetScrollOffset is reached by reflection on the grid view, with 0 as the top row.
            GridViewControl.GetType().GetMethod("SetScrollOffset", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).Invoke(GridViewControl, new object[] { 0 });
        }
	}
}
