/*
 * Extends ToolStrip with an AdvancedToolStripRenderer installed at construction, properties that
 * forward to that renderer, and padding rules for its items. ItemPadding and RenderBorder are
 * copied to or stored in the renderer through a cast, so Renderer must stay that type or those
 * properties throw. Padding reaches the items through the Items getter, which walks every item and
 * nested drop-down each time it is read. HideToolTips clears the strip's tooltips by reading a
 * non-public base property through reflection.
 */
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI
{
    /// <summary>
    /// The advanced toolstrip.
    /// </summary>
    [ToolboxBitmap(typeof(ToolStrip))]
    public class AdvancedToolStrip : ToolStrip
    {
        #region Member Variables
               
            /// <summary>
            /// Vertical padding for menu items, also passed to the renderer to offset their text.
            /// </summary>
            private int _ItemPadding = 5;
            /// <summary>
            /// Uniform padding on all sides of buttons, labels, split buttons and drop-down
            /// buttons.
            /// </summary>
            private int _DropDownButtonPadding = 5;

        #endregion

        #region Constructors

            public AdvancedToolStrip()
            {
                this.BackColor = SystemColors.Control;
                // The renderer must exist before the next line copies the padding into it.
                this.Renderer = new AdvancedToolStripRenderer(this);
                ((AdvancedToolStripRenderer)this.Renderer).ItemPadding = ItemPadding;
                DoubleBuffered = true;
            }
        #endregion

        #region Method(s)

            /// <summary>
            /// Hides the tooltips.
            /// </summary>
            public void HideToolTips()
            {

                // Looks up a non-public instance property named ToolTip on the runtime type; if
                // none resolves, propInfo is null and the next line throws.
                PropertyInfo propInfo = this.GetType().GetProperty("ToolTip", BindingFlags.Instance | BindingFlags.NonPublic);
                System.Windows.Forms.ToolTip ToolTip = (System.Windows.Forms.ToolTip)propInfo.GetValue(this);
                ToolTip.RemoveAll();
            }

        #endregion

        #region Public Properties

            /// <summary>
            /// The item padding.
            /// </summary>
            [Description("The item padding.")]
            public int ItemPadding
            {
                get
                {
                    return _ItemPadding;
                }
                set
                {
                    // Items added earlier keep their old padding until Items is read again, which
                    // reapplies it.
                    _ItemPadding = value;
                    ((AdvancedToolStripRenderer)this.Renderer).ItemPadding = value;
                }
            }

            /// <summary>
            /// Determines whether to render the toolstrip border.
            /// </summary>
            [Description("Determines whether to render the toolstrip border.")]
            public bool RenderBorder 
            { 
                get
                {
                    return ((AdvancedToolStripRenderer)this.Renderer).RenderBorder;
                }
                set
                {
                    ((AdvancedToolStripRenderer)this.Renderer).RenderBorder = value;
                    // Invalidate so the border is drawn or left out on the next paint.
                    Invalidate();
                }
            }
    

            /// <summary>
            /// The item padding.
            /// </summary>
            [Description("The item padding.")]
            public int DropDownButtonPadding
            {
                get
                {
                    return _DropDownButtonPadding;
                }
                set
                {
                    _DropDownButtonPadding = value;
                }
            }

            /// <summary>
            /// The collection used to store/manage items displayed on the toolstrip.
            /// </summary>
            public override ToolStripItemCollection Items
            {
                get
                {
                    // Every read reapplies padding, so items added since the last read, or after a
                    // padding change, get the current values.
                    RecurseSetPadding(base.Items);
                    return base.Items;
                }
            }

            /// <summary>
            /// Example with the defaults of 5: a ToolStripButton gets Padding(5, 5, 5, 5) and a
            /// ToolStripMenuItem gets Padding(0, 5, 0, 5).
            /// </summary>
            private void RecurseSetPadding(ToolStripItemCollection items)
            {
                foreach(ToolStripItem item in items)
                {                    
                    if (item is ToolStripButton)
                    {
                        item.Padding = new Padding(DropDownButtonPadding);
                    }
                    if (item is ToolStripLabel)
                    {
                        item.Padding = new Padding(DropDownButtonPadding);
                    }
                    if (item is ToolStripMenuItem)
                    {
                        item.Padding = new Padding(0, ItemPadding, 0, ItemPadding);
                    }
                    if (item is ToolStripSplitButton)
                    {
                        item.Padding = new Padding(DropDownButtonPadding);
                    }
                    if (item is ToolStripSplitButton)
                    {
                        // Nested drop-down items follow the same rules at any depth.
                        RecurseSetPadding(((ToolStripSplitButton)item).DropDown.Items);
                    }
                    if (item is ToolStripDropDownButton)
                    {
                        item.Padding = new Padding(DropDownButtonPadding);
                    }
                    if (item is ToolStripDropDownButton)
                    {
                        RecurseSetPadding(((ToolStripDropDownButton)item).DropDown.Items);
                    }

                    if (item is ToolStripMenuItem)
                    {
                        RecurseSetPadding(((ToolStripMenuItem)item).DropDownItems);
                    }
                }
            }
            #endregion
    }

}
