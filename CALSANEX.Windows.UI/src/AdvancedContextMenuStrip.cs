/*
 * A context menu strip drawn by AdvancedToolStripRenderer that gives every item, down through all
 * submenus, the same top and bottom padding. ItemPadding is kept here and copied to the renderer.
 * The padding is pushed onto the items each time Items is read, so items added later get it at the
 * next read.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI {

   [ToolboxBitmap(typeof(ContextMenuStrip))]
   public class AdvancedContextMenuStrip : ContextMenuStrip {

      public AdvancedContextMenuStrip() : base() {
         this.Renderer = new AdvancedToolStripRenderer(this);
      }
      public AdvancedContextMenuStrip(IContainer container) : base(container) {
         this.Renderer = new AdvancedToolStripRenderer(this);
      }

      private int _ItemPadding = 5;
      [Description("The item padding.")]
      public int ItemPadding {
         get { return _ItemPadding; }
         set {
            _ItemPadding = value;
            // The cast holds as long as Renderer is still the one the constructors assign.
            AdvancedToolStripRenderer renderer = (AdvancedToolStripRenderer)this.Renderer;
            renderer.ItemPadding = value;
         }
      }

      public override ToolStripItemCollection Items {
         get {
            RecurseSetPadding(base.Items);
            return base.Items;
         }
      }

      private void RecurseSetPadding(ToolStripItemCollection items) {
         foreach (ToolStripItem item in items) {
            // Only the top and bottom change; ItemPadding 5 gives Padding(0, 5, 0, 5).
            item.Padding = new Padding(0, ItemPadding, 0, ItemPadding);
            if (item is ToolStripMenuItem) { RecurseSetPadding(((ToolStripMenuItem)item).DropDownItems); }
         }
      }
   }
}
