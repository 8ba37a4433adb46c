/*
 * A menu strip with the system control colour and AdvancedToolStripRenderer that gives items below
 * the top level a top and bottom padding of ItemPadding. The padding is applied on each read of
 * Items, and top-level items keep their own padding.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI {

   [ToolboxBitmap(typeof(MenuStrip))]
   public class AdvancedMenuStrip : MenuStrip {

      public AdvancedMenuStrip() : base() {
         this.BackColor = SystemColors.Control;
         this.Renderer = new AdvancedToolStripRenderer(this);
      }

      private int _ItemPadding = 5;
      [Description("The item padding.")]
      public int ItemPadding {
         get { return _ItemPadding; }
         set {
            _ItemPadding = value;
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
         // ItemPadding 5 gives Padding(0, 5, 0, 5).
         Padding padding = new Padding(0, ItemPadding, 0, ItemPadding);
         foreach (ToolStripItem item in items) {
            // Mono's Padding setter lays out and repaints even for an equal value, and the renderer reads Items while painting.
            if (!IsTopLevel(item) && item.Padding != padding) { item.Padding = padding; }
            if (item is ToolStripMenuItem) { RecurseSetPadding(((ToolStripMenuItem)item).DropDownItems); }
         }
      }

      /// <summary>
      /// Scans base.Items, because reading this.Items would call RecurseSetPadding again and
      /// recurse without end.
      /// </summary>
      private bool IsTopLevel(ToolStripItem item) {
         foreach (ToolStripItem topLevel in base.Items) {
            if (topLevel == item) { return true; }
         }
         return false;
      }
   }
}
