using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace CALSANEX.Windows.UI
{
    /// <summary>
    /// The advanced treeview.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(System.Windows.Forms.TreeView))]
    public class AdvancedTreeView : System.Windows.Forms.TreeView
    {
        #region Member Variables
        /// <summary>
        /// WM_VSCROLL with SB_LINEUP or SB_LINEDOWN scrolls the tree one line.
        /// </summary>
        private const uint WM_VSCROLL = 0x115;
        private static readonly IntPtr SB_LINEUP = IntPtr.Zero;
        private static readonly IntPtr SB_LINEDOWN = new IntPtr(1);
        private bool _AutoScrollOnDragDrop = true;
        private bool _UseWindowsExplorerStyle = true;
        #endregion
        #region Constructor(s)

        /// <summary>
        /// The advanced treeview.
        /// </summary>
        public AdvancedTreeView() : base()
        {
            this.DoubleBuffered = true;
            this.FullRowSelect = true;
 
            this.DragOver += new DragEventHandler(AdvancedTreeView_DragOver);
        }
        private void AdvancedTreeView_DragOver(object sender, DragEventArgs e)
        {
            if (!AllowDrop || !AutoScrollOnDragDrop)
            {
                return;
            }

            // Drag events give screen coordinates, so the cursor is mapped into client space
            // first.
            Point ptClientSpace = PointToClient(Cursor.Position);

            // A point within 20 pixels of either edge scrolls one line for each DragOver event.
            int offsetFromBottom = (ptClientSpace.Y + 20);

            if (offsetFromBottom > Height)
            {
                // scroll down
                SendMessage(Handle, WM_VSCROLL, SB_LINEDOWN, IntPtr.Zero);
            }
            else
            {
                if (ptClientSpace.Y < 20)
                {
                    // scroll up
                    SendMessage(Handle, WM_VSCROLL, SB_LINEUP, IntPtr.Zero);
                }
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Determines whether the treeview should automatically scroll when performing drag and drop.
        /// </summary>
        [Description("Determines whether the treeview should automatically scroll when performing drag and drop.")]
        public bool AutoScrollOnDragDrop
        {
            get
            {
                return _AutoScrollOnDragDrop;
            }
            set
            {
                _AutoScrollOnDragDrop = value;
            }
        }
        /// <summary>
        /// Determines whether the treeview should use the Windows Explorer style.
        /// </summary>
        [Description("Determines whether the treeview should use the Windows Explorer style.")]
        public bool UseWindowsExplorerStyle
        {
            get
            {
                return _UseWindowsExplorerStyle;
            }
            set
            {
                _UseWindowsExplorerStyle = value;
            }
        }
        /// <summary>
        /// Determines whether the treeview should display lines. This option is disabled when the UseWindowsExplorerStyle is enabled.
        /// </summary>
        [Description("Determines whether the treeview should display lines. This option is disabled when the UseWindowsExplorerStyle is enabled.")]
        public new bool ShowLines
        {
            // While the Explorer style is on this always reads false, whatever value was stored.
            get
            {
                if (UseWindowsExplorerStyle)
                {
                    return false;
                }
                else
                {
                    return base.ShowLines;
                }
            }
            set
            {
                base.ShowLines = value;
            }

        }

        /// <summary>
        /// The height of each tree node in the tree view control. When UseWindowsExplorerStyle is enabled this value is set automatically.
        /// </summary>
        [Description("The height of each tree node in the tree view control. When UseWindowsExplorerStyle is enabled this value is set automatically.")]
        public new int ItemHeight
        {
            // While the Explorer style is on this always reads 30, whatever base height is set.
            get
            {
                if (UseWindowsExplorerStyle)
                {
                    return 30;
                }
                else
                {
                    return base.ItemHeight;
                }
            }
            set
            {
                base.ItemHeight = value;
            }
        }

        #endregion

        #region Private Method(s)

        /// <summary>
        /// The theme needs a window handle, so it is applied each time one is made, including when
        /// the handle is recreated.
        /// </summary>
        protected override void CreateHandle()
        {
            base.CreateHandle();
            SetWindowsExplorerStyle();
        }

        private void SetWindowsExplorerStyle()
        {
            if (!UseWindowsExplorerStyle)
            {
                return;
            }

            // Setting these after the theme stores them in the base control, so turning the style
            // off later keeps no lines and a height of 30.
            // Mono has no uxtheme.dll; the tree keeps its own look there.
            try { SetWindowTheme(Handle, "Explorer", null); }
            catch (DllNotFoundException) { }
            ShowLines = false;
            ItemHeight = 30;

        }
        [DllImport("uxtheme.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        private extern static int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        #endregion
    }

    public static class AdvancedTreeViewExtensions
    {
        /// <summary>
        /// Returns a TreeNode with a matching Tag property.
        /// </summary>
        public static TreeNode FindByTag(this TreeNodeCollection nodes, Guid tag)
        {
            return FindByTagRecursive(nodes, tag);
        }
        /// <summary>
        /// Returns the first match in depth-first order, or null. Children are searched only under
        /// nodes whose Tag is a Guid.
        /// </summary>
        private static TreeNode FindByTagRecursive(this TreeNodeCollection nodes, Guid tag)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag is Guid)
                {
                    if ((Guid)node.Tag == tag)
                    {
                        return node;
                    }

                    var subNode = FindByTagRecursive(node.Nodes, tag);
                    if (subNode != null)
                    {
                        return subNode;
                    }
                }
            }
            return null;
        }
    }
}
