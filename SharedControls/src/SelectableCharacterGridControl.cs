/*
 * Adds mouse drag selection to a scrollable character grid. Mouse-down copies any existing
 * selection and records an anchor cell. Moves and mouse-up set the selection between the anchor
 * and the pointer, in reading order. Mouse-up then clears the anchor, so later moves change
 * nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SharedControls
{
    public class SelectableCharacterGridControl : ScrollableCharacterGridControl
    {
        private Point? selDragPoint = null;
        /// <summary>
        /// Set once a move has produced a non-empty selection. It decides whether returning to the
        /// anchor selects that single cell or clears the selection.
        /// </summary>
        private bool draggedOffDragPoint = false;

        public SelectableCharacterGridControl()
        {
            CharacterGrid.GridMouseDown += CharacterGrid_GridMouseDown;
            CharacterGrid.GridMouseUp += CharacterGrid_GridMouseUp;
            CharacterGrid.GridMouseMove += CharacterGrid_GridMouseMove;
        }

        void CharacterGrid_GridMouseDown(object sender, CharacterGridControl.GridMouseEventArgs e)
        {
            // The current selection is copied before the new anchor replaces it.
            CharacterGrid.CopySelectedText();

            selDragPoint = e.Location;
            draggedOffDragPoint = false;

            UpdateProtoSelection(e.Location);
        }

        void CharacterGrid_GridMouseUp(object sender, CharacterGridControl.GridMouseEventArgs e)
        {
            UpdateProtoSelection(e.Location);
            selDragPoint = null;
        }

        void CharacterGrid_GridMouseMove(object sender, CharacterGridControl.GridMouseEventArgs e)
        {
            UpdateProtoSelection(e.Location);
            if (!CharacterGrid.SelectionStart.Equals(CharacterGrid.SelectionEnd))
            {
                draggedOffDragPoint = true;
            }
        }

        private void UpdateProtoSelection(Point endPoint)
        {
            if (!selDragPoint.HasValue)
                return;

            var comp = ComparePoints(selDragPoint.Value, endPoint);
            if (comp == 0)
            {
                if (draggedOffDragPoint)
                {
                    CharacterGrid.SelectionStart = endPoint;
                    CharacterGrid.SelectionEnd = endPoint;
                }
                else
                {
                    // (-1,-1) marks no selection, so a plain click without dragging clears it.
                    CharacterGrid.SelectionStart = new Point(-1, -1);
                    CharacterGrid.SelectionEnd = new Point(-1, -1);
                }
                return;
            }

            // A negative result means the anchor comes first. For example, anchor (4,1) and
            // pointer (2,3) give start (4,1) and end (2,3).
            if (comp < 0)
            {
                CharacterGrid.SelectionStart = selDragPoint.Value;
                CharacterGrid.SelectionEnd = endPoint;
            }
            else
            {
                CharacterGrid.SelectionStart = endPoint;
                CharacterGrid.SelectionEnd = selDragPoint.Value;
            }
        }

        /// <summary>
        /// Compares cells row-major, Y first and then X. For example, (5,1) against (2,2) gives -1
        /// because row 1 precedes row 2.
        /// </summary>
        static int ComparePoints(Point a, Point b)
        {
            int comp;

            comp = a.Y.CompareTo(b.Y);
            if (comp != 0)
                return comp;

            comp = a.X.CompareTo(b.X);
            return comp;
        }
    }
}
