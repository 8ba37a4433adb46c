using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace CALSANEX.Windows.UI.Tests
{
    /// <summary>
    /// Menus paint their items' images through the controls' renderer. The controls need a display: run under xvfb-run.
    /// </summary>
    public class MenuPaintingTests
    {
        private static ToolStripMenuItem ItemWithImage(string text)
        {
            Bitmap image = new Bitmap(16, 16);
            using (Graphics graphics = Graphics.FromImage(image)) graphics.Clear(Color.Red);
            return new ToolStripMenuItem(text, image);
        }

        /// <summary>Paints the shown strip as a paint message does; painting an item's image must not throw.</summary>
        private static void Paint(ToolStrip strip)
        {
            using (Bitmap bitmap = new Bitmap(strip.Width, strip.Height))
            {
                strip.DrawToBitmap(bitmap, new Rectangle(Point.Empty, strip.Size));
            }
            Application.DoEvents();
        }

        /// <summary>Draws the strip once, with no message loop to run a repaint it asks for.</summary>
        private static void Draw(ToolStrip strip)
        {
            using (Bitmap bitmap = new Bitmap(strip.Width, strip.Height))
            {
                strip.DrawToBitmap(bitmap, new Rectangle(Point.Empty, strip.Size));
            }
        }

        [Fact]
        public void AMenuDropDownAndAContextMenuPaintTheirImages()
        {
            using (Form form = new Form())
            using (AdvancedMenuStrip menu = new AdvancedMenuStrip())
            using (AdvancedContextMenuStrip contextMenu = new AdvancedContextMenuStrip())
            {
                // File joins the menu before it gets its items, so its drop-down takes the menu's renderer.
                ToolStripMenuItem file = new ToolStripMenuItem("File");
                menu.Items.Add(file);
                file.DropDownItems.Add(ItemWithImage("Connect"));
                file.DropDownItems.Add(ItemWithImage("Exit"));
                form.Controls.Add(menu);
                contextMenu.Items.Add(ItemWithImage("Open"));
                form.Show();

                Paint(menu);
                file.ShowDropDown();
                Paint(file.DropDown);
                file.HideDropDown();
                contextMenu.Show(form, new Point(10, 40));
                Paint(contextMenu);
                contextMenu.Close();
            }
        }

        [Fact]
        public void PaintingAMenuLeavesItsOpenSubmenuAlone()
        {
            using (Form form = new Form())
            using (AdvancedMenuStrip menu = new AdvancedMenuStrip())
            {
                // Items are added as the designer adds them, so the drop-downs take the menu's renderer.
                ToolStripMenuItem view = new ToolStripMenuItem("View");
                ToolStripMenuItem viewMode = ItemWithImage("View Mode");
                menu.Items.Add(view);
                view.DropDownItems.Add(viewMode);
                viewMode.DropDownItems.Add("Large Icons");
                form.Controls.Add(menu);
                form.Show();
                view.ShowDropDown();
                viewMode.ShowDropDown();
                Draw(view.DropDown);

                // Painting the menu again must not repaint the open submenu: under Mono that went on without end.
                int invalidations = 0;
                viewMode.DropDown.Invalidated += (sender, e) => invalidations++;
                Draw(view.DropDown);
                Assert.Equal(0, invalidations);
                view.HideDropDown();
            }
        }
    }
}
