/*
 * Tree view that emulates three-state checkboxes through node images and lets the user move nodes
 * by dragging them. Each node's check state is stored as its ImageIndex into a three-bitmap list
 * built in code. A click on the icon area, or Space on the selected node, toggles a node; the new
 * state is pushed down to every descendant and each ancestor is then recomputed from its children.
 * Dragging shows a floating image through the comctl32 ImageList drag functions, a timer scrolls
 * the tree while the cursor is near its top or bottom edge, and a drop moves the dragged node
 * under the node beneath the cursor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    public class WizTreeView : TreeView
    {
        #region private data
        /// <summary>
        /// Container created in InitializeComponent; the timer and both image lists are registered
        /// with it and disposed along with it in Dispose.
        /// </summary>
        private Container components = null;

        // for dragging and dropping nodes.
        private TreeNode nodeDragging = null;
        /// <summary>
        /// Node last selected during OnDragOver, so the selection is only changed when the cursor
        /// moves onto a different node.
        /// </summary>
        private TreeNode nodeDropTemp = null;
        private Timer timerDragging;
        /// <summary>
        /// Position of the last mouse press in client coordinates; OnItemDrag uses it to place the
        /// drag image's hotspot.
        /// </summary>
        private Point pointMouseStartDrag;
        private ImageList imageListDrag;
        private ImageList imageListTreeView;

        //For checkboxes
        private bool allowCheckBoxes = true;
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent has to run before the timer and image lists are created, because
        /// they are added to the components container it creates.
        /// </summary>
        public WizTreeView()
        {
            InitializeComponent();
            BuildCheckboxImages();
            //***********
            // Dragging stuff
            //***********
            // timer for auto scrolling the TreeView control during dragging.
            timerDragging = new Timer(components);

            // Auto-scroll step: while a drag is over the control, timer_Tick may scroll one node
            // every 200 ms.
            timerDragging.Interval = 200;
            timerDragging.Tick += new EventHandler(timer_Tick);

            imageListDrag = new ImageList(components);
            imageListTreeView = new ImageList(components);

            // define a default color depth and image size
            imageListDrag.ColorDepth = ColorDepth.Depth32Bit;
            imageListDrag.ImageSize = new Size(16, 16);
            imageListDrag.TransparentColor = Color.Transparent;

            imageListTreeView.ColorDepth = ColorDepth.Depth32Bit;
            imageListTreeView.ImageSize = new Size(16, 16);
            imageListTreeView.TransparentColor = Color.Transparent;
        }
        #endregion

        #region Images
        /// <summary>
        /// Replaces the tree's ImageList with three 16x16 bitmaps whose indices equal the
        /// CheckState values: index 0 (GreyChecked) is a box filled with the control colour, index
        /// 1 (Unchecked) an empty outlined box, index 2 (Checked) the box with a tick. With
        /// checkboxes off it removes the list and resets the default indices to -1.
        /// </summary>
        private void BuildCheckboxImages()
        {
            int ImageSize = 16;
            int offset = 3;
            Rectangle r;
            Pen p;
            Bitmap b;
            Graphics g;

            //Image List stuff;
            if (!this.allowCheckBoxes)
            {
                if (base.ImageList != null)
                    base.ImageList.Images.Clear();
                base.ImageList = null;
                base.ImageIndex = -1;
                base.SelectedImageIndex = -1;

                return;
            }
            else
            {
                // The new ImageList keeps its default 16x16 image size, matching the bitmaps drawn
                // below.
                base.ImageList = new ImageList();
            }

            // Rectangle (4, 3, 11, 11) covers x 4 to 15 and y 3 to 14, so the 2-pixel outline sits
            // near the right and bottom edges of the 16x16 bitmap.
            r = new Rectangle(4, offset, ImageSize - 5, ImageSize - 5);
            p = new Pen(Brushes.Black, 2);

            //Unchecked
            b = new Bitmap(ImageSize, ImageSize);
            g = Graphics.FromImage(b);
            g.FillRectangle(SystemBrushes.Control, r);
            g.DrawRectangle(p, r);

            ImageList.Images.Add(b);

            //Checked
            b = new Bitmap(ImageSize, ImageSize);
            g = Graphics.FromImage(b);
            g.DrawRectangle(p, r);

            ImageList.Images.Add(b);

            //GreyChecked
            b = new Bitmap(ImageSize, ImageSize);
            g = Graphics.FromImage(b);
            g.DrawRectangle(p, r);
            p = new Pen(Brushes.Black, 1);
            // Seven short vertical strokes whose tops run 7, 8, 9, 8, 7, 6, 5 from x = 6 to 12
            // form the tick inside the box.
            g.DrawLine(p, new Point(6, 7), new Point(6, 9));
            g.DrawLine(p, new Point(7, 8), new Point(7, 10));
            g.DrawLine(p, new Point(8, 9), new Point(8, 11));
            g.DrawLine(p, new Point(9, 8), new Point(9, 10));
            g.DrawLine(p, new Point(10, 7), new Point(10, 9));
            g.DrawLine(p, new Point(11, 6), new Point(11, 8));
            g.DrawLine(p, new Point(12, 5), new Point(12, 7));

            ImageList.Images.Add(b);

            // Index 1 is Unchecked, so nodes that never had their own index set show an empty box.
            base.ImageIndex = 1;
            base.SelectedImageIndex = 1;
        }
        #endregion

        #region Properties

        #region AllowCheckBoxes
        /// <summary>
        /// Turning this off removes the checkbox images. GetChecked then reports Unchecked for
        /// every node, GetCheckedTagData returns an empty list, and clicks, Space and SetChecked no
        /// longer change states. Turning it on builds a fresh image list.
        /// </summary>
        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool AllowCheckBoxes
        {
            get { return allowCheckBoxes; }
            set
            {
                allowCheckBoxes = value;
                BuildCheckboxImages();
                Invalidate();
            }
        }
        #endregion

        #region Checkboxes
        /// <summary>
        /// CheckBoxes and the three image properties below only pass through to the base tree view;
        /// they are hidden from the designer because the checkbox emulation manages the image list
        /// and indices itself.
        /// </summary>
        [Browsable(false)]
        public new bool CheckBoxes
        {
            get { return base.CheckBoxes; }
            set { base.CheckBoxes = value; }
        }
        #endregion

        #region ImageIndex
        [Browsable(false)]
        public new int ImageIndex
        {
            get { return base.ImageIndex; }
            set { base.ImageIndex = value; }
        }
        #endregion

        #region ImageList
        [Browsable(false)]
        public new ImageList ImageList
        {
            get { return base.ImageList; }
            set { base.ImageList = value; }
        }
        #endregion

        #region SelectedImageIndex
        [Browsable(false)]
        public new int SelectedImageIndex
        {
            get { return base.SelectedImageIndex; }
            set { base.SelectedImageIndex = value; }
        }
        #endregion

        #endregion

        #region Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            SuspendLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// The hit test uses the cursor position read now rather than a position stored with the
        /// click. A node is toggled only when the point lies on the item icon, which is where the
        /// checkbox bitmap is drawn.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!this.allowCheckBoxes)
                return;
            TV_HITTESTINFO info;
            info = new TV_HITTESTINFO();
            info.pt = this.PointToClient(Control.MousePosition);
            // TVM_HITTEST fills info.flags with the TVHit bits describing what lies under the
            // point.
            SendMessage(Handle, TreeViewMessages.TVM_HITTEST, 0, ref info);
            if ((info.flags & TVHit.OnItemIcon) == TVHit.OnItemIcon)
            {
                TreeNode node = GetNodeAt(info.pt);
                if (node != null)
                    ChangeNodeState(node);
            }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!this.allowCheckBoxes)
                return;
            // Space toggles the selected node the same way a click on its checkbox does.
            if (e.KeyCode == Keys.Space && SelectedNode != null)
                this.ChangeNodeState(SelectedNode);
        }
        #endregion

        #region Tree functions
        #region Checkboxes

        /// <summary>
        /// Sets the node and every node in its subtree to the same state, depth first. Each node
        /// raises its own BeforeCheck/AfterCheck pair.
        /// </summary>
        private void CheckNode(TreeNode node, CheckState state)
        {
            this.InternalSetChecked(node, state);
            foreach (TreeNode child in node.Nodes)
            {
                CheckNode(child, state);
            }
        }

        /// <summary>
        /// Recomputes a node from its children by ANDing their CheckState values: Checked(2) &amp;
        /// Checked(2) stays 2, Unchecked(1) &amp; Unchecked(1) stays 1, and any mix such as 2 &amp;
        /// 1, or anything with GreyChecked(0), gives 0. So a parent with one checked and one
        /// unchecked child becomes GreyChecked. The climb repeats for each ancestor until the root
        /// is passed, a BeforeCheck handler cancels, or the check below stops it.
        /// </summary>
        private void ChangeParent(TreeNode node)
        {
            if (node == null)
                return;
            CheckState curNode, curChild;
            curNode = this.GetChecked(node);
            // The first child seeds the AND; the loop then ANDs it in again, which leaves the
            // result unchanged because x & x == x.
            curChild = this.GetChecked(node.FirstNode);
            foreach (TreeNode child in node.Nodes)
            {
                curChild = curChild & GetChecked(child);
            }
            // When every child is Checked and this node already is, nothing changes and the climb
            // stops.
            if (curChild == CheckState.Checked && curNode == CheckState.Checked)
                return;
            // The parent is only revisited if this node's new state was actually applied.
            if (InternalSetChecked(node, curChild))
                ChangeParent(node.Parent);
        }

        /// <summary>
        /// Toggles a node: unchecked or unset becomes Checked, while Checked and GreyChecked both
        /// become Unchecked. The state then goes down through the subtree and up through the
        /// ancestors. BeginUpdate/EndUpdate hold off repainting until all nodes have changed.
        /// </summary>
        protected void ChangeNodeState(TreeNode node)
        {
            this.BeginUpdate();
            CheckState curState;
            //**********************
            //if its unchecked or has no state, make it checked. otherwise make it unchecked.
            //**********************
            if (node.ImageIndex == (int)CheckState.Unchecked || node.ImageIndex < 0)
            {
                curState = CheckState.Checked;
            }
            else
            {
                curState = CheckState.Unchecked;
            }
            //Check our child nodes
            this.CheckNode(node, curState);
            //Check our parent nodes.
            this.ChangeParent(node.Parent);
            this.EndUpdate();
        }

        /// <summary>
        /// Applies one state to one node by writing both image indices. It first raises
        /// OnBeforeCheck with a cancellable argument; if a handler sets Cancel, the node keeps its
        /// image and false is returned. Otherwise OnAfterCheck is raised and true returned.
        /// </summary>
        private bool InternalSetChecked(TreeNode node, CheckState state)
        {
            TreeViewCancelEventArgs e = new TreeViewCancelEventArgs(node, false, TreeViewAction.Unknown);
            //!!!Warning: This doesnt fire Treeview's OnBeforeCheck event
            //fire our OnBeforeCheck here.
            this.OnBeforeCheck(e);
            if (e.Cancel)
                return false;
            node.ImageIndex = (int)state;
            node.SelectedImageIndex = (int)state;
            //!!!Warning: This doesnt fire Treeview's OnAfterCheck event
            OnAfterCheck(new TreeViewEventArgs(node, TreeViewAction.Unknown));
            return true;
        }

        /// <summary>
        /// Walks the subtree in pre-order, adding the Tag of each Checked node that has a non-null
        /// Tag; GreyChecked nodes are not collected.
        /// </summary>
        private void BuildTagDataList(TreeNode node, ArrayList list)
        {
            if ((this.GetChecked(node) == CheckState.Checked) && (node.Tag != null))
            {
                list.Add(node.Tag);
            }
            foreach (TreeNode child in node.Nodes)
            {
                BuildTagDataList(child, list);
            }
        }

        /// <summary>
        /// Depth-first search comparing Tags with Equals. A match is set through SetChecked, which
        /// also updates its subtree and ancestors, and the search does not descend below it.
        /// Sibling branches are still searched, so several matching nodes can be set.
        /// </summary>
        private void FindAndCheckNode(TreeNode node, object tag, CheckState state)
        {
            if ((node.Tag != null) && (node.Tag.Equals(tag)))
            {
                this.SetChecked(node, state);
                return;
            }
            foreach (TreeNode child in node.Nodes)
            {
                FindAndCheckNode(child, tag, state);
            }
        }


        /// <summary>
        /// A negative ImageIndex counts as Unchecked. Otherwise the index is cast straight to
        /// CheckState, so it must stay in the range 0 to 2.
        /// </summary>
        public CheckState GetChecked(TreeNode node)
        {
            if ((node.ImageIndex < 0) || (!this.allowCheckBoxes))
                return CheckState.Unchecked;
            return (CheckState)node.ImageIndex;
        }

        /// <summary>
        /// Public way to set a state. If BeforeCheck cancels it on the node itself, nothing
        /// changes. Otherwise the state is applied down the subtree, starting again at the node,
        /// and the ancestors are recomputed.
        /// </summary>
        public void SetChecked(TreeNode node, CheckState state)
        {
            if (!allowCheckBoxes)
                return;
            if (!InternalSetChecked(node, state))
                return;
            CheckNode(node, state);
            ChangeParent(node.Parent);
        }

        public void CheckNodeByTag(object tag, WizTreeView.CheckState state)
        {
            if (!allowCheckBoxes)
                return;

            // A null tag matches nothing, so the search is skipped.
            if (tag == null)
                return;

            foreach (TreeNode node in this.Nodes)
            {
                FindAndCheckNode(node, tag, state);
            }
        }

        /// <summary>
        /// Collects Tags from all root trees in display order; the list is empty when checkboxes
        /// are disabled or nothing with a Tag is checked.
        /// </summary>
        public ArrayList GetCheckedTagData()
        {
            ArrayList list = new ArrayList();
            if (!allowCheckBoxes)
                return list;
            foreach (TreeNode node in this.Nodes)
            {
                BuildTagDataList(node, list);
            }

            return list;
        }
        #endregion

        #region Drag and drop

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pointMouseStartDrag = e.Location;

            base.OnMouseDown(e);
        }

        /// <summary>
        /// Builds a bitmap of the node's checkbox image followed by its text at an x offset of
        /// Indent, and makes it the single image in imageListDrag. It then runs a modal drag:
        /// DoDragDrop returns only when the drag ends, after which ImageList_EndDrag removes the
        /// floating image.
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            nodeDragging = e.Item as TreeNode;
            SelectedNode = nodeDragging;

            imageListDrag.Images.Clear();
            // Get the proper size for the drag image.
            Size dragSize = new Size(nodeDragging.Bounds.Size.Width + Indent, nodeDragging.Bounds.Height);
            // The image list size is capped at 256 pixels wide.
            if (dragSize.Width > 256)
            {
                dragSize.Width = 256;
            }
            imageListDrag.ImageSize = dragSize;

            Bitmap b = new Bitmap(nodeDragging.Bounds.Width + Indent, nodeDragging.Bounds.Height);
            Graphics g = Graphics.FromImage(b);
            // The checkbox image is only drawn when the three images exist, since GetChecked's
            // value is used directly as the image index.
            if ((allowCheckBoxes) && (this.ImageList != null) && (ImageList.Images.Count >= 3))
            {
                g.DrawImage(this.ImageList.Images[(int)this.GetChecked(nodeDragging)], 0, 0);
            }
            g.DrawString(nodeDragging.Text, Font, new SolidBrush(ForeColor), Indent, 1.0f);

            imageListDrag.Images.Add(b);

            // Now call the unmanaged code.
            Point p = pointMouseStartDrag;
            // Hotspot inside the drag image: the press's distance into the label, plus Indent
            // because the text starts at Indent in the bitmap. Example: label Left 40, press at x
            // 55, Indent 19 gives x = 34, which is 15 pixels into the drawn text.
            int x = p.X + Indent - nodeDragging.Bounds.Left;
            int y = p.Y - nodeDragging.Bounds.Top;
            if (DragHelper.ImageList_BeginDrag(imageListDrag.Handle, 0, x, y))
            {
                DoDragDrop(b, DragDropEffects.Move);
                DragHelper.ImageList_EndDrag();
            }
            base.OnItemDrag(e);
        }

        /// <summary>
        /// Moves the floating image with the cursor, highlights the node underneath as the
        /// prospective target, and refuses the drop over empty space or over any descendant of the
        /// dragged node.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            // Compute drag position and move image.
            Point formP = this.PointToClient(new Point(e.X, e.Y));
            DragHelper.ImageList_DragMove(formP.X, formP.Y);

            // Get actual drop node.
            TreeNode dropNode = this.GetNodeAt(formP);
            if (dropNode == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Move;

            // if mouse is on a new node select it.
            if (this.nodeDropTemp != dropNode)
            {
                // The drag image is hidden while the selection changes so the tree's repaint does
                // not draw over it, then shown again.
                DragHelper.ImageList_DragShowNolock(false);
                SelectedNode = dropNode;
                DragHelper.ImageList_DragShowNolock(true);
                nodeDropTemp = dropNode;
            }
            // Avoid that drop node is child of drag node 
            TreeNode tmpNode = dropNode;
            // Walks from the target up to the root; if the dragged node is any ancestor, the drop
            // is refused so a node cannot be moved into its own subtree.
            while (tmpNode.Parent != null)
            {
                if (tmpNode.Parent == this.nodeDragging) 
                {
                    e.Effect = DragDropEffects.None;
                }
                tmpNode = tmpNode.Parent;
            }
            base.OnDragOver(e);
        }

        /// <summary>
        /// Moves the dragged node from its parent, or from the root collection, into the target's
        /// child list. It then expands the target, selects the moved node and scrolls it into view.
        /// Dropping a node onto itself leaves the tree unchanged. The drag state and auto-scroll
        /// timer are cleared in every case.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            DragHelper.ImageList_DragLeave(this.Handle);

            // Unfortunately we have to re-compute the drop node.
            // If dragging is fast, the drop node highlight may be set to another node,
            // which would make it wrong.
            Point formP = this.PointToClient(new Point(e.X, e.Y));
            TreeNode dropNode = this.GetNodeAt(formP);

            // Avoid dragging node on itself.
            if (this.nodeDragging != null && this.nodeDragging != dropNode)
            {
                // The node is detached first, since a TreeNode cannot be added to a second
                // collection while it still belongs to one.
                if (this.nodeDragging.Parent == null)
                    this.Nodes.Remove(this.nodeDragging);
                else
                    this.nodeDragging.Parent.Nodes.Remove(this.nodeDragging);

                dropNode.Nodes.Add(this.nodeDragging);
                dropNode.ExpandAll();
                SelectedNode = this.nodeDragging;
                this.nodeDragging.EnsureVisible();
            }
            // Reset the node being dragged.
            this.nodeDragging = null;
            this.timerDragging.Enabled = false;
            base.OnDragDrop(e);
        }

        /// <summary>
        /// ImageList_DragEnter locks the tree window for drag-image drawing and shows the image at
        /// the entry point; the scroll timer starts here and is stopped on leave or drop.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            DragHelper.ImageList_DragEnter(this.Handle, e.X, e.Y);
            timerDragging.Enabled = true;
            base.OnDragEnter(e);
        }

        protected override void OnDragLeave(EventArgs e)
        {
            DragHelper.ImageList_DragLeave(this.Handle);
            timerDragging.Enabled = false;
            base.OnDragLeave(e);
        }

        /// <summary>
        /// For a Move the floating image already shows what is dragged, so the plain arrow cursor
        /// replaces the system drag cursor; other effects keep the system cursors.
        /// </summary>
        protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
        {
            if (e.Effect == DragDropEffects.Move)
            {
                e.UseDefaultCursors = false;
                this.Cursor = Cursors.Default;
            }
            else
                e.UseDefaultCursors = true;
            base.OnGiveFeedback(e);
        }

        /// <summary>
        /// Runs every 200 ms during a drag and scrolls by one visible node when the cursor is near
        /// an edge. Nothing happens when the cursor is not over a node.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Get drop node.
            Point formP = this.PointToClient(Control.MousePosition);
            TreeNode dropNode = this.GetNodeAt(formP);
            if (dropNode == null)
                return;

            // If mouse is close to control's top or bottom, scroll to display items above / below the visible part of the control.
            if (formP.Y < 35)
            {
                // Top zone is the first 35 pixels. EnsureVisible on the previous visible node
                // scrolls up by one, with the drag image hidden during the refresh.
                if (dropNode.PrevVisibleNode != null)
                {
                    dropNode = dropNode.PrevVisibleNode;

                    // Code to update the TreeView control.
                    DragHelper.ImageList_DragShowNolock(false);
                    dropNode.EnsureVisible();
                    this.Refresh();
                    DragHelper.ImageList_DragShowNolock(true);
                }
            }
            else if (formP.Y > this.Size.Height - 34)
            {
                // Bottom zone is the last 34 pixels of the control's height, e.g. y above 266 for
                // a 300-pixel-high tree.
                if (dropNode.NextVisibleNode != null)
                {
                    dropNode = dropNode.NextVisibleNode;
                    // Code to update the TreeView control.
                    DragHelper.ImageList_DragShowNolock(false);
                    dropNode.EnsureVisible();
                    this.Refresh();
                    DragHelper.ImageList_DragShowNolock(true);
                }
            }

        }
        #endregion Drag and drop
        #endregion tree functions

        #region Public enumerations
        /// <summary>
        /// Values double as image indices into the checkbox list and are combined with bitwise AND
        /// in ChangeParent, which is why GreyChecked is 0 and the other two have disjoint bits.
        /// </summary>
        public enum CheckState
        {
            GreyChecked = 0,
            Unchecked = 1,
            Checked = 2,
        }
        #endregion Public enumerations

        #region Public structures
        /// <summary>
        /// Sequential layout mirroring the native hit-test structure: a point, a flags word and an
        /// item handle, in that order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct TV_HITTESTINFO
        {
            public Point pt;
            public TVHit flags;
            public IntPtr hItem;
        }
        #endregion public structures

        #region Public enumerations
        /// <summary>
        /// Bit values of the native tree-view hit-test flags; OnItem combines the icon, label and
        /// state-icon bits.
        /// </summary>
        [Flags]
        public enum TVHit
        {
            NoWhere = 0x1,
            OnItemIcon = 0x2,
            OnItemLabel = 0x4,
            OnItemIndent = 0x8,
            OnItemButton = 0x10,
            OnItemRight = 0x20,
            OnItemStateIcon = 0x40,
            OnItem = (OnItemIcon | OnItemLabel | OnItemStateIcon),
            Above = 0x100,
            Below = 0x200,
            ToRight = 0x400,
            ToLeft = 0x800
        }

        #endregion Public enumerations

        #region Public Dll Imports and constants
        public enum TreeViewMessages
        {
            TV_FIRST = 0x1100,
            /// <summary>
            /// Tree-view messages are offsets from TV_FIRST (0x1100); hit-testing is offset 17.
            /// </summary>
            TVM_HITTEST = (TV_FIRST + 17),
        }
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public extern static int SendMessage(IntPtr hWnd, TreeViewMessages msg, int wParam, ref TV_HITTESTINFO lParam);
        #endregion Public Dll Imports and constants

        #region Classes
        public class DragHelper
        {
            [DllImport("comctl32.dll")]
            public static extern bool InitCommonControls();

            [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
            public static extern bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot);

            [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
            public static extern bool ImageList_DragMove(int x, int y);

            [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
            public static extern void ImageList_EndDrag();

            [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
            public static extern bool ImageList_DragEnter(IntPtr hwndLock, int x, int y);

            [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
            public static extern bool ImageList_DragLeave(IntPtr hwndLock);

            [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
            public static extern bool ImageList_DragShowNolock(bool fShow);

            /// <summary>
            /// The static constructor calls InitCommonControls before any of the ImageList
            /// functions in this class are first used.
            /// </summary>
            static DragHelper()
            {
                InitCommonControls();
            }
        }
        #endregion Classes
    }
}
