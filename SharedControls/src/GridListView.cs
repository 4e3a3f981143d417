using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SharedControls
{
    /// <summary>
    /// ListView control ripped out of MSDN.
    /// Note that OwnerDraw is still false.  The algorithm that is in place will
    /// only work on those content fields that do not have and internal cell formatting.
    /// It assumes that a single content field will utilize the entire cell.
    /// </summary>
    public class GridListView : ListView
    {
        #region Structures

        private struct NMHDR
        {
            public IntPtr hwndFrom;
            public Int32 idFrom;
            public Int32 code;
        }

        private struct NMHEADER
        {
            public NMHDR nhdr;
            public Int32 iItem;
            public Int32 iButton;
            public IntPtr pHDITEM;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct DRAWITEMSTRUCT
        {
            public int ctrlType;
            public int ctrlID;
            public int itemID;
            public int itemAction;
            public int itemState;
            public IntPtr hwnd;
            public IntPtr hdc;
            public RECT rcItem;
            public IntPtr itemData;
        }

        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        #endregion

        #region: Windows API Interop :

        // GetWindowLong and SetWindowLong provides access to the extended style flags that
        // Windows has defined, that the ListView implemented in CommCtrl32.dll does not
        // expose directly.
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern Int32 GetWindowLong(IntPtr pHwnd, Int32 pNIndex);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern Int32 SetWindowLong(IntPtr pHwnd, Int32 pNIndex, Int32 pDwNewLong);

        [DllImport("User32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr SendMessage(IntPtr pHwnd, Int32 pMsg, IntPtr pWParam, IntPtr pLParam);

        #endregion

        #region: Enumerations :

        private enum ODS
        {
            ODS_SELECTED = 0x0001,
            ODS_FOCUS = 0x0010
        }

        private enum WM
        {
            WM_NULL = 0x0000,
            WM_PAINT = 0x000F,
            WM_ERASEBKGND = 0x0014,
            WM_SIZE = 0x0005,
            WM_DRAWITEM = 0x002B,
            WM_REFLECT = 0x2000
        }
        #endregion

        #region: Members :

        private readonly Color BackBackColor = Color.LightGray;
        private readonly Color GridColor = Color.Gray;

        #endregion

        #region: Constructor :
        /// <summary>
        /// Constructor sets ListView to report mode.
        /// </summary>
        public GridListView()
            : base()
        {
            // Details view is required because the item drawing below walks Columns and SubItems;
            // the style bits set in OnHandleCreated also request report mode.
            View = View.Details;
            // Repaints the whole control on resize so the filler areas outside the cells are
            // redrawn for the new client size.
            ResizeRedraw = true;
        }
        #endregion

        #region: Virtual Function Overrides :

        /// <summary>
        /// Sets the report and owner-draw window styles once the handle exists.
        /// </summary>
        /// <param name="pE"></param>
        protected override void OnHandleCreated(EventArgs pE)
        {
            // The base call must come first so Handle refers to the created window before its
            // style is read and changed.
            base.OnHandleCreated(pE);

            // Retrieve the current window style of the ListView.
            Int32 lStyle = GetWindowLong(Handle, -16);

            // Report view with owner-drawn fixed height items.
            lStyle = lStyle | 0x00000400 | 0x00000001;

            // Set the style back onto the ListView.
            SetWindowLong(Handle, -16, lStyle);
        }

        /// <summary>
        /// Implemented to allow drawing of individual items in the list.
        /// </summary>
        /// <param name="pM"></param>
        protected override void WndProc(ref Message pM)
        {
            // These GDI objects are created on every message and are disposed when the message
            // has been handled.
            Brush lBackBrush = new SolidBrush(BackColor);
            Brush lBackBackBrush = new SolidBrush(BackBackColor);
            Brush lBrush = new SolidBrush(ForeColor);
            Pen lPen = new Pen(GridColor);
            try
            {
                switch (pM.Msg)
                {
                    case ((int)WM.WM_ERASEBKGND ):
                    {
                        if (pM.WParam != IntPtr.Zero)
                        {
                            // A nonzero WParam is the device context to erase into; with zero
                            // nothing is painted but the message is still swallowed below.
                            Graphics lGraphics = Graphics.FromHdc(pM.WParam);
                            UpdateBounds();
                            if (Items.Count > 0)
                            {
                                // GetItemRect is broken in that it doesn't return a rect full of the display are
                                // determined by width of columns, but is instead filled with the printable data for
                                // the cell.  Derived rect widths therefore are to small to fil the client area.
                                Rectangle lFirstRect = GetItemRect(TopItem.Index);
                                // Sum of column widths is the painted width of a row, e.g. columns
                                // of 80, 120 and 50 give 250, so the filler to the right starts at
                                // x = Left + 250.
                                int lWidth = 0;
                                foreach (ColumnHeader lCol in Columns)
                                {
                                    lWidth = lWidth + lCol.Width;
                                }

                                // For everything above the first item and all columns up through the width above.

                                if (lFirstRect.Top > ClientRectangle.Top)
                                {
                                    // Fills the strip between the client top and the first visible
                                    // row, limited to the width covered by the columns.
                                    Rectangle rectangle = ClientRectangle;
                                    Rectangle lRect = new Rectangle(rectangle.Left, ClientRectangle.Top, lWidth,  lFirstRect.Top - ClientRectangle.Top);
                                    lGraphics.FillRectangle(lBackBackBrush, lRect);
                                }
                                if (lFirstRect.Right < ClientRectangle.Right)
                                {
                                    Rectangle rectangle = ClientRectangle;
                                    // Fills everything to the right of the last column for the
                                    // full client height.
                                    Rectangle lRect = new Rectangle(rectangle.Left + lWidth, ClientRectangle.Top,  ClientRectangle.Width - lWidth, ClientRectangle.Height);
                                    lGraphics.FillRectangle(lBackBackBrush, lRect);
                                }

                                // Uses the last item, not the last visible one, so the bottom
                                // strip only appears once the list ends above the client bottom.
                                lFirstRect = GetItemRect(Items.Count - 1);
                                if (lFirstRect.Bottom < ClientRectangle.Bottom)
                                {
                                    Rectangle rectangle = ClientRectangle;
                                    Rectangle lRect = new Rectangle(rectangle.Left, lFirstRect.Bottom, lWidth, ClientRectangle.Bottom - lFirstRect.Bottom);
                                    lGraphics.FillRectangle(lBackBackBrush, lRect);
                                }
                            }
                            else
                            {
                                // With no items the whole client area gets the
                                // background-of-background color.
                                lGraphics.FillRectangle(lBackBackBrush, ClientRectangle);
                            }
                            lGraphics.Dispose();
                        }
                        // Setting Msg to zero and not calling base stops the default erase from
                        // painting over the filled areas and causing flicker.
                        pM.Msg = (int)WM.WM_NULL;
                        break;
                    }

                    // Owner-draw requests come back to the control as reflected WM_DRAWITEM, which
                    // is the message id plus WM_REFLECT.
                    case ((int)WM.WM_REFLECT + (int)WM.WM_DRAWITEM ):
                    {
                        DRAWITEMSTRUCT lDW = (DRAWITEMSTRUCT)Marshal.PtrToStructure(pM.LParam, typeof(DRAWITEMSTRUCT));
                        Graphics lG = Graphics.FromHdc(lDW.hdc);
                        // itemID indexes Items directly; an index outside the list throws
                        // ArgumentException, which the catch below absorbs.
                        ListViewItem lItem = Items[lDW.itemID];
                        int lX = lDW.rcItem.left;
                        int lY = lDW.rcItem.top;
                        int lH = lDW.rcItem.bottom - lDW.rcItem.top;
                        int lW = lDW.rcItem.right - lDW.rcItem.left;
                        // Bit 1 is ODS_SELECTED; the focus rectangle covers the whole row before
                        // the cells paint over it.
                        if ((lDW.itemState & (int)ODS.ODS_SELECTED) != 0)
                        {
                            ControlPaint.DrawFocusRectangle(lG, new Rectangle(lX, lY, lW, lH));
                        }

                        for (int lIndex = 0; lIndex < Columns.Count; lIndex++)
                        {

                            // Each cell uses its column width, not the rectangle width, so cells
                            // line up with the header even when rcItem is narrower.
                            lW = Columns[lIndex].Width;
                            // Empty cells are never highlighted, so a selected row keeps its gaps
                            // in the background color.
                            if ((lDW.itemState & 1) != 0 && GetTextAt(lIndex, lDW.itemID) != "")
                            {
                                // Selection highlight
                                lG.FillRectangle(new SolidBrush(SystemColors.Highlight), lX, lY, lW, lH);
                                lG.DrawString(lItem.SubItems[lIndex].Text, Font, new SolidBrush(SystemColors.HighlightText), lX + 5, lY);
                            }
                            else
                            {
                                if (GetTextAt(lIndex, lDW.itemID) == "")
                                {
                                    // Empty color.
                                    lG.FillRectangle(lBackBackBrush, lX, lY, lW, lH);
                                }
                                else
                                {
                                    // Cell color.
                                    lG.FillRectangle(lBackBrush, lX, lY, lW, lH);
                                }
                                // Fill in the cell with text (possibly empty)
                                lG.DrawString(GetTextAt(lIndex, lDW.itemID), Font, lBrush, lX + 5, lY);
                            }

                            // Following methods do what can best be described as cell perimiter
                            // determinations.  They check whether there is a filled cell to the
                            // left, top, right, or bottom, and draw the appropriate grid line
                            // if that cell is not filled.
                            if (LeftCheck(lIndex, lDW.itemID))
                            {
                                // Left edge is drawn when this cell is filled and its left
                                // neighbour is empty, or when this cell is empty and the left
                                // neighbour is filled.
                                lG.DrawLine(lPen, lX, lY, lX, lY + lH - 1);
                            }

                            if (TopCheck(lIndex, lDW.itemID))
                            {
                                // Only row 0 gets a top edge, drawn one pixel above the row; lower
                                // rows rely on the bottom edge of the row above.
                                lG.DrawLine(lPen, lX, lY - 1, lX + lW - 1, lY - 1);
                            }

                            if (RightCheck(lIndex, lDW.itemID))
                            {
                                // Only the last column gets a right edge, drawn at lX + lW just
                                // past the cell.
                                lG.DrawLine(lPen, lX + lW, lY, lX + lW, lY + lH - 1);
                            }

                            if (BottomCheck(lIndex, lDW.itemID))
                            {
                                // Bottom edge sits on the last pixel row of the cell, lY + lH - 1.
                                lG.DrawLine(lPen, lX, lY + lH - 1, lX + lW - 1, lY + lH - 1);
                            }

                            //move to the beginning of the next column
                            lX = lX + lW;

                        }

                        lG.Dispose();
                        break;
                    }

                    case 0x004E: // WM_NOTIFY
                    {
                        // Base handling runs first so the header's own notification processing
                        // still takes place before the redraw.
                        base.WndProc(ref pM);
                        NMHDR lNM = (NMHDR)pM.GetLParam(typeof(NMHDR));
                        switch (lNM.code)
                        {
                            case -326: //HDN_BEGINTRACKW 
                            {
                                NMHEADER lNMH = (NMHEADER)pM.GetLParam(typeof(NMHEADER));
                                break;
                            }
                            case -327: //HDN_ENDTRACKW 
                            {
                                NMHEADER lNMH = (NMHEADER)pM.GetLParam(typeof(NMHEADER));
                                // Column drag finished; the whole control is repainted because
                                // cell borders depend on every column width.
                                Invalidate();
                                break;
                            }
                            case -320: //HDN_ITEMCHANGINGW 
                            {
                                NMHEADER lNMH = (NMHEADER)pM.GetLParam(typeof(NMHEADER));

                                //when changing the column width we need to redraw the
                                //entire box. Using invalidate here causes the OnPaint()
                                //method to be called.
                                Invalidate();
                                break;
                            }
                        }
                        break;
                    }
                    default:
                    {
                        base.WndProc(ref pM);
                        break;
                    }
                }
            }
            catch (ArgumentException)
            {
                // User clicked on a blank grid of the control.
            }
            finally
            {
                lBackBrush.Dispose();
                lBackBackBrush.Dispose();
                lBrush.Dispose();
                lPen.Dispose();
            }
        }
        #endregion

        #region: Private :

        private bool EndOfItem (int pItem)
        {
            // An item whose Tag is the boolean true marks the end of a group, which forces a
            // bottom border under every cell in that row.
            return (pItem >= 0 && pItem < Items.Count && (Items[pItem].Tag is bool && (bool)Items[pItem].Tag));
        }

        private string GetTextAt(int pX, int pY)
        {
            // Out-of-range coordinates read as empty, so neighbour checks at the edges need no
            // special case.
            if (pX < 0 || pY < 0 || pX >= Columns.Count || pY >= Items.Count)
            {
                return "";
            }
            if (pX >= Items[pY].SubItems.Count)
            {
                return "";
            }
            return Items[pY].SubItems[pX].Text;
        }

        private bool LeftCheck(int pX, int pY)
        {
            bool lSelf = GetTextAt(pX, pY) != "";
            if (pX > 0)
            {
                bool lOther = GetTextAt(pX - 1, pY) != "";
                // Equivalent to lSelf XOR lOther: a line is drawn only where filled and empty
                // cells meet.
                if (lSelf || !lOther)
                {
                    return lSelf && !lOther;
                }
                else
                {
                    return true;
                }
            }
            else
                return lSelf;
        }

        private bool BottomCheck(int pX, int pY)
        {
            bool lSelf = GetTextAt(pX, pY) != "";
            // The last row gets a bottom edge exactly when its cell is filled; earlier rows use
            // the same XOR rule as LeftCheck.
            if (pY < Items.Count - 1)
            {
                if (EndOfItem(pY))
                {
                    return true;
                }
                bool lOther = GetTextAt(pX, pY + 1) != "";
                if (lSelf || !lOther)
                {
                    return lSelf && !lOther;
                }
                else
                {
                    return true;
                }
            }
            else
                return lSelf;
        }

        private bool TopCheck(int pX, int pY)
        {
            return pY == 0 && GetTextAt(pX, pY) != "";
        }

        private bool RightCheck(int pX, int pY)
        {
            return pX == Columns.Count - 1 && GetTextAt(pX, pY) != "";
        }
        #endregion
    }
}
