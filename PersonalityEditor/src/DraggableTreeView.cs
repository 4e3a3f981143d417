/*
 * Makes a TreeView whose nodes the user can drag to a new place, either between rows or into
 * another node as its child. ItemDrag starts the move with the dragged node selected. Each
 * DragOver works out the target node and zone, wipes the previous marker line and draws a new one.
 * DragDrop works out the zone once more, moves the node and raises BeforeDrop and AfterDrop around
 * the move. The row index, zone and target node are kept in fields shared by the handlers, and the
 * previous index and zone are kept so the next pass can erase the old marker.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PersonalityEditor
{
    public class DraggableTreeView : TreeView
    {
        /// <summary>
        /// Raised in DragDrop with the dragged node while it is still at its old position, before
        /// it is removed.
        /// </summary>
        public event TreeViewEventHandler BeforeDrop;
        /// <summary>
        /// Raised once the node sits at its new place, before it is selected again.
        /// </summary>
        public event TreeViewEventHandler AfterDrop;

        private TreeNode _destNode = null;
        /// <summary>
        /// Which part of a row the pointer is over: above the row, into the node, or below it.
        /// </summary>
        private enum Prox
        {
            Above,
            RightOn,
            Below
        }
        private Prox _rounding;
        private Prox _lastRounding;
        /// <summary>
        /// Row boundary where the marker line goes; a last index of -1 means no marker has been
        /// drawn yet.
        /// </summary>
        private int _currentIdx = -1;
        private int _lastIdx = -1;
        private bool _enabled = true;

        private Pen _linePen;
        private Pen _rightOnPen;
        private Pen _erasePen;
        private AllowsDropIntoDelegate _allowsDropInto = null;

        /// <summary>
        /// When set and it returns false for the node under the pointer, only above and below are
        /// offered; when null, any node can take children.
        /// </summary>
        public AllowsDropIntoDelegate AllowsDropInto
        {
            get { return _allowsDropInto; }
            set { _allowsDropInto = value; }
        }

        public bool DragDropEnabled
        {
            get { return _enabled; }
            // Turning this off also clears AllowDrop, and ItemDrag checks the flag, so no drag can
            // start or land.
            set 
            { 
                this.AllowDrop = value; 
                _enabled = value;
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        public DraggableTreeView()
        {
            // A 50% hatch over the back colour draws a dotted line, black between rows and gray
            // for a drop into a node.
            _linePen = new Pen(new HatchBrush(HatchStyle.Percent50, Color.Black, this.BackColor));
            _rightOnPen = new Pen(new HatchBrush(HatchStyle.Percent50, Color.Gray, this.BackColor));
            // Markers are erased by drawing over them in the back colour read here at
            // construction.
            _erasePen = new Pen(this.BackColor);

            this.AllowDrop = true;

            this.ItemDrag += new ItemDragEventHandler(DraggableTreeView_ItemDrag);
            this.DragEnter += new DragEventHandler(DraggableTreeView_DragEnter);
            this.DragOver += new DragEventHandler(DraggableTreeView_DragOver);
            this.DragDrop += new DragEventHandler(DraggableTreeView_DragDrop);
            this.DragLeave += new EventHandler(DraggableTreeView_DragLeave);
        }

        /// <summary>
        /// handler for ItemDrag
        /// set the selected node and enable the drag
        /// </summary>
        /// <param name="pSender"></param>
        /// <param name="e"></param>
        private void DraggableTreeView_ItemDrag(object pSender, ItemDragEventArgs e)
        {
            if (_enabled)
            {
                // The node must be selected first, because DragOver and DragDrop treat
                // SelectedNode as the node being moved.
                this.SelectedNode = (TreeNode)e.Item;
                this.DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// handler for DragEnter
        /// did the drag involves a node from TreeView?
        /// then enable move
        /// </summary>
        /// <param name="pSender"></param>
        /// <param name="e"></param>
        private void DraggableTreeView_DragEnter(object pSender, DragEventArgs e)
        {
            // Only TreeNode data gets Move; for any other data the effect stays as it was given.
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// determines the position within the item when mouse is over the TreeView
        /// </summary>
        /// <param name="pPos"></param>
        private void CalcPositionStuff(Point pPos)
        {
            this._destNode = GetNodeAt(pPos);
            // With ItemHeight 16 and Y 46: slot 2.875, offset 0.875, so index 3 and Below; with Y
            // 40 the offset is 0.5, which gives RightOn at index 2, or Below at index 3 when
            // dropping into the node is refused.
            double accurateSlot = (double)(pPos.Y) / (double)(ItemHeight);
            double offset = accurateSlot - Math.Floor(accurateSlot);

            // When dropping into the node is refused, the row is split in halves; otherwise into
            // quarters, where the middle half means into the node.
            if ((_allowsDropInto != null) && (!_allowsDropInto(this._destNode)))
            {
                if (offset < 0.5)
                {
                    _currentIdx = (int)accurateSlot;
                    _rounding = Prox.Above;
                }
                else
                {
                    _currentIdx = (int)accurateSlot + 1;
                    _rounding = Prox.Below;
                }
            }
            else if (offset < 0.25)
            {
                _currentIdx = (int)accurateSlot;
                _rounding = Prox.Above;
            }
            else if (offset < 0.75)
            {
                _currentIdx = (int)accurateSlot;
                _rounding = Prox.RightOn;
            }
            else
            {
                _currentIdx = (int)accurateSlot + 1;
                _rounding = Prox.Below;
            }

            // Keeps the index from going past the last visible row, for example 5 when there are
            // three roots and the first one is expanded with two children.
            int nodeCount = CountVisibleNodes();
            if (_currentIdx > nodeCount)
                _currentIdx = nodeCount;
        }

        /// <summary>
        /// handler for DragOver
        /// set DropEffect
        /// </summary>
        /// <param name="pSender"></param>
        /// <param name="e"></param>
        private void DraggableTreeView_DragOver(object pSender, DragEventArgs e)
        {
            // Order matters: update the position, erase the old marker, set the effect, draw the
            // new marker, then remember it for the next erase.
            CalcPositionStuff(this.PointToClient(new Point(e.X, e.Y)));

            Graphics graphics = this.CreateGraphics();

            EraseLast(graphics);

            // Dropping a node on itself or on one of its own descendants is refused, since a node
            // cannot be moved under itself.
            if (!e.Data.GetDataPresent(typeof(TreeNode)) || ContainsNode(this.SelectedNode, this._destNode))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Move;
            }

            DrawCurrent(graphics);
            graphics.Dispose();

            // Saved only after drawing, so the next DragOver erases exactly what this pass drew.
            _lastIdx = _currentIdx;
            _lastRounding = _rounding;
        }

        /// <summary>
        /// check to see if the node is contained within the passed in node
        /// </summary>
        /// <param name="pRoot"></param>
        /// <param name="pNode"></param>
        /// <returns></returns>
        private static bool ContainsNode(TreeNode pRoot, TreeNode pNode)
        {
            // Searches depth first through every descendant, collapsed ones included.
            if (pRoot == pNode) return true;
            foreach (TreeNode node in pRoot.Nodes)
            {
                if (ContainsNode(node, pNode)) return true;
            }
            return false;
        }

        /// <summary>
        /// handler for DragDrop
        /// move the position of the node and fire events
        /// </summary>
        /// <param name="pSender"></param>
        /// <param name="e"></param>
        private void DraggableTreeView_DragDrop(object pSender, DragEventArgs e)
        {
            // The position is worked out again at the drop point instead of reusing the last
            // DragOver result.
            CalcPositionStuff(this.PointToClient(new Point(e.X, e.Y)));
            Graphics graphics = this.CreateGraphics();
            EraseLast(graphics);
            graphics.Dispose();

            // A drop below the last row hits no node, so the node stays where it is.
            if (_destNode == null)
                return;

            this.OnBeforeDrop(this.SelectedNode);

            this.SuspendLayout();
            TreeNode selected = this.SelectedNode;
            // Removing first means that _destNode.Index below is read after removal, so it already
            // reflects the moved node being gone from a shared collection.
            selected.Remove();

            TreeNodeCollection col;
            if (_destNode.Parent == null)
                col = this.Nodes;
            else
                col = _destNode.Parent.Nodes;

            // Below inserts after the target, Above inserts at its place, and RightOn appends the
            // node as the target's last child.
            if (_rounding == Prox.Below)
            {
                col.Insert(_destNode.Index + 1, selected);
            }
            else if (_rounding == Prox.RightOn)
            {
                _destNode.Nodes.Add(selected);
            }
            else
            {
                col.Insert(_destNode.Index, selected);
            }
            this.OnAfterDrop(selected);
            this.SelectedNode = selected;
            this.ResumeLayout();
        }


        /// <summary>
        /// returns the number of currently expanded nodes
        /// </summary>
        /// <returns></returns>
        private int CountVisibleNodes()
        {
            return CountVisibleNodes(Nodes);
        }
        /// <summary>
        /// helper to recursively count the active nodes
        /// </summary>
        /// <param name="pCol"></param>
        /// <returns></returns>
        private static int CountVisibleNodes(TreeNodeCollection pCol)
        {
            // Counts each node in the collection, plus, recursively, the children of expanded
            // nodes only.
            int count = 0;
            foreach (TreeNode node in pCol)
            {
                ++count;
                if (node.IsExpanded)
                    count += CountVisibleNodes(node.Nodes);
            }
            return count;
        }


        /// <summary>
        /// draw the destination line
        /// </summary>
        /// <param name="pGraphics"></param>
        private void DrawCurrent(Graphics pGraphics)
        {
            if (_destNode == null)
                return;

            // The gray pen marks a drop into the node, the black pen a drop between rows.
            Pen linePen = (_rounding == Prox.RightOn) ? _rightOnPen : _linePen;

            int leftPos;
            int yPos;
            int rightPos;
            int yPos2;

            // The line starts at a horizontal offset worked out from the target's indent and the
            // first root's indent less 8, and runs to the right edge.
            leftPos = Nodes[0].Bounds.X - 8;
            yPos = _currentIdx * ItemHeight;

            rightPos = _destNode.Bounds.X - leftPos;
            pGraphics.DrawLine(
                linePen,
                rightPos,
                yPos,
                ClientRectangle.Width,
                yPos
                );
            // A drop into a node also gets a second line along the bottom of the row, so the row
            // is framed top and bottom.
            if (_rounding == Prox.RightOn)
            {
                yPos2 = yPos + ItemHeight;
                pGraphics.DrawLine(
                    linePen,
                    rightPos,
                    yPos2,
                    ClientRectangle.Width,
                    yPos2
                    );
            }
        }

        /// <summary>
        /// erase the last destination line
        /// </summary>
        /// <param name="pGraphics"></param>
        private void EraseLast(Graphics pGraphics)
        {
            // The old line is erased across the full width because its start position is not
            // stored.
            if (_lastIdx >= 0)
            {
                int yPos = _lastIdx * ItemHeight;
                pGraphics.DrawLine(
                    _erasePen,
                    0,
                    yPos,
                    ClientRectangle.Width,
                    yPos
                    );

                if (_lastRounding == Prox.RightOn)
                {
                    int yPos2 = yPos + ItemHeight;
                    pGraphics.DrawLine(
                        _erasePen,
                        0,
                        yPos2,
                        ClientRectangle.Width,
                        yPos2
                        );

                }
            }
        }

        /// <summary>
        /// handler for DragLeave
        /// </summary>
        /// <param name="pSender"></param>
        /// <param name="e"></param>
        private void DraggableTreeView_DragLeave(Object pSender, EventArgs e)
        {
            // erase last
            this.Refresh();
        }


        /// <summary>
        /// wrapper to fire BeforeDrop event
        /// </summary>
        /// <param name="pNode"></param>
        private void OnBeforeDrop(TreeNode pNode)
        {
            // With no handlers attached, nothing is raised.
            if (BeforeDrop != null)
            {
                BeforeDrop(this,
                    new TreeViewEventArgs(pNode, TreeViewAction.Unknown));
            }
        }

        /// <summary>
        /// wrapper to fire the OnAfterDrop event
        /// </summary>
        /// <param name="pNode"></param>
        private void OnAfterDrop(TreeNode pNode)
        {
            if (AfterDrop != null)
            {
                AfterDrop(this,
                    new TreeViewEventArgs(pNode, TreeViewAction.Unknown));
            }
        }
    }
}
