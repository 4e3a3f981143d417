/*
 * Hosts a virtual SourceGrid that shows a list of MessageRecord objects, with one row per record
 * under one fixed header row, so grid row r maps to list index r - 1. The control owns the items
 * list, where each ListItem pairs a record with its expanded flag. The grid's row and column
 * objects and one shared cell per column read that list on demand, resolving the current row from
 * the CellContext each time. Context-menu commands, header clicks and cell edits change records or
 * selection, then invalidate the grid or raise NotifyChanged and EditRequested for the host.
 * Editing a time re-sorts the list with an insertion sort that carries the row selection along
 * with each moved record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using DevAge.Drawing;
using DevAge.Drawing.VisualElements;
using DevAge.ComponentModel;

using PlaybackEditor.Properties;

using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Models;
using SourceGrid.Cells.Controllers;
using SharedControls;
using SharedControls.SourceGridHelpers;

using Utilities;
using Utilities.CollapsableLog;

namespace PlaybackEditor
{
    public partial class MessageList : UserControl, IMessageListControl, IEnumerable<MessageRecord>
    {
        /// <summary>
        /// Converts the active grid row to a list index by subtracting the single header row; the
        /// header row 0 gives -1.
        /// </summary>
        public int SelectedMessageIndex { get { return grid.Selection.ActivePosition.Row - 1; } }
        /// <summary>
        /// Returns list indices, not grid rows, for every row in every selected range, in the order
        /// the selection region reports them.
        /// </summary>
        public List<int> SelectedMessageIndices
        {
            get
            {
                List<int> indices = new List<int>();
                // Each selected range spans whole rows because the grid uses row selection mode.
                foreach (Range selRange in grid.Selection.GetSelectionRegion())
                {
                    for (int i = selRange.Start.Row; i <= selRange.End.Row; ++i)
                    {
                        // Shifts from grid row to list index; row 3 becomes index 2.
                        indices.Add(i - 1);
                    }
                }
                return indices;
            }
        }
        public MessageRecord SelectedMessage
        {
            get
            {
                int idx = SelectedMessageIndex;
                // A negative index means the header row or no data row is active, so there is no
                // record to return.
                if (idx < 0)
                {
                    return null;
                }
                return items[SelectedMessageIndex].Record;
            }
        }
        public List<MessageRecord> SelectedMessages
        {
            get
            {
                // Maps each selected list index to its record, keeping the order of
                // SelectedMessageIndices.
                return SelectedMessageIndices.ConvertAll(idx => items[idx].Record);
            }
        }

        /// <summary>
        /// Raised when a message cell is double-clicked anywhere except on its plus/minus symbol.
        /// </summary>
        public event EventHandler EditRequested;
        /// <summary>
        /// Raised after a record's ignore flag, time or comments are changed through the grid.
        /// </summary>
        public event EventHandler NotifyChanged;

        /// <summary>
        /// Indexes by list position, which excludes the header row; index 0 is the first data row.
        /// </summary>
        public MessageRecord this[int idx]
        {
            get
            {
                return items[idx].Record;
            }
        }

        /// <summary>
        /// Counts records only; the grid's row count adds the header row to this.
        /// </summary>
        public int Count
        {
            get
            {
                return items.Count;
            }
        }

        /// <summary>
        /// InitializeComponent must run first so the context menu exists before the grid is created
        /// and docked.
        /// </summary>
        public MessageList()
        {
            InitializeComponent();

            // The list is created before the grid, because the grid's cells and row counter read
            // it through List.
            items = new List<ListItem>();

            grid = new MessageGrid(this);
            grid.Dock = DockStyle.Fill;
            grid.BorderStyle = BorderStyle.Fixed3D;
            // The grid fills the control, so its width drives the stretch width of the Message
            // column.
            this.Controls.Add(grid);

            this.BackColor = Color.White;
        }

        /// <summary>
        /// Yields records in display order, which after SortByTime is time order.
        /// </summary>
        public IEnumerator<MessageRecord> GetEnumerator()
        {
            foreach (ListItem itm in items)
            {
                yield return itm.Record;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Replaces the current selection with every row whose record satisfies the predicate; with
        /// no match the selection is just cleared.
        /// </summary>
        public void Select(Predicate<MessageRecord> match)
        {
            List<int> sel = new List<int>();
            for (int i = 0; i < items.Count; ++i)
            {
                if (match(this[i]))
                {
                    // Stores grid rows rather than list indices: with three items where items 0
                    // and 2 match, this collects rows 1 and 3.
                    sel.Add(i + 1);
                }
            }
            ApplySelection(sel.ToArray());
        }

        /// <summary>
        /// Selects exactly the data rows that are unselected now and deselects the rest; the header
        /// row is never part of the result.
        /// </summary>
        public void InvertSelection()
        {
            List<int> sel = new List<int>();
            for (int i = 0; i < items.Count; ++i)
            {
                // Row i + 1 is the grid row of item i.
                if(!grid.Selection.IsSelectedRow(i + 1))
                {
                    sel.Add(i + 1);
                }
            }
            ApplySelection(sel.ToArray());
        }

        /// <summary>
        /// Appends a record as a collapsed row; callable from any thread because it marshals itself
        /// onto the UI thread.
        /// </summary>
        public void Add(MessageRecord msg)
        {
            // When called off the UI thread, re-enters this method through Invoke, which blocks
            // until the UI thread has added the item.
            if(InvokeRequired)
            {
                this.Invoke(new Action<MessageRecord>(Add), msg);
            }
            else
            {
                items.Add(new ListItem(msg, false));
                // Tells the virtual grid its row count changed, since rows are not stored in the
                // grid itself.
                grid.Rows.RowsChanged();
            }
        }

        /// <summary>
        /// Removes the first item whose record matches msg by == and returns whether one was found.
        /// </summary>
        public bool Remove(MessageRecord msg)
        {
            ListItem remItem = null;
            foreach (ListItem item in items)
            {
                if (item.Record == msg)
                {
                    remItem = item;
                    break;
                }
            }
            if (remItem != null)
            {
                items.Remove(remItem);
                grid.Rows.RowsChanged();
                return true;
            }
            // Leaves the list and grid untouched when no item holds the record.
            return false;
        }

        /// <summary>
        /// Reorders rows by record comparison while keeping each record's selected state; marshals
        /// to the UI thread like Add.
        /// </summary>
        public void SortByTime()
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new Utilities.SimpleDelegate(SortByTime));
                return;
            }

            // The sort also reapplies the selection, so Refresh only has to repaint the moved
            // rows.
            InsertionSort();
            grid.Refresh();
        }

        #region Events
        /// <summary>
        /// Copies nothing; the null check skips raising when no handler is attached.
        /// </summary>
        private void OnEditRequested(EventArgs e)
        {
            if (EditRequested != null)
            {
                EditRequested(this, e);
            }
        }

        private void OnNotifyChanged(EventArgs e)
        {
            if (NotifyChanged != null)
            {
                NotifyChanged(this, e);
            }
        }

        /// <summary>
        /// SelectedMessageIndices already yields list indices, which is what Expand expects.
        /// </summary>
        private void toolStripMenuItemExpandSelected_Click(object sender, EventArgs e)
        {
            Expand(SelectedMessageIndices);
        }

        private void toolStripMenuItemCollapseSelected_Click(object sender, EventArgs e)
        {
            Collapse(SelectedMessageIndices);
        }

        /// <summary>
        /// Select with a constant predicate selects every data row; the grid repaint follows.
        /// </summary>
        private void toolStripMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            // Same action as Ctrl+A, which the designer assigns as this item's shortcut.
            Select(m => true);
            Refresh();
        }

        private void toolStripMenuItemSelectNone_Click(object sender, EventArgs e)
        {
            Select(m => false);
            Refresh();
        }

        private void toolStripMenuItemSelectIgnored_Click(object sender, EventArgs e)
        {
            Select(m => m.Ignore);
            Refresh();
        }

        private void toolStripMenuItemSelectNonIgnored_Click(object sender, EventArgs e)
        {
            Select(m => !m.Ignore);
            Refresh();
        }

        private void selectRequestsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Filters on the record's transaction type; responses and autonomous messages use the
            // same pattern below.
            Select(m => m.Type == MessageTransactionType.Request);
            Refresh();
        }

        private void selectResponsesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Select(m => m.Type == MessageTransactionType.Response);
            Refresh();
        }

        private void selectAutonomousToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Select(m => m.Type == MessageTransactionType.Autonomous);
            Refresh();
        }

        /// <summary>
        /// Inverts against the selection currently shown in the grid.
        /// </summary>
        private void invertSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InvertSelection();
            Refresh();
        }

        private void selectAllGetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Treats a record as a Get message when its display header starts with Get; the next
            // handler selects the complement.
            Select(m => m.DisplayHeader.StartsWith("Get"));
        }

        private void selectAllActionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Select(m => !m.DisplayHeader.StartsWith("Get"));
        }
        #endregion

        #region Implementation
        /// <summary>
        /// Builds list indices 0 to Count - 1, not grid rows, because Expand indexes items
        /// directly.
        /// </summary>
        private void ExpandAll()
        {
            List<int> indices = new List<int>();
            for (int i = 0; i < items.Count; ++i)
            {
                indices.Add(i);
            }
            Expand(indices);
        }

        private void CollapseAll()
        {
            List<int> indices = new List<int>();
            for (int i = 0; i < items.Count; ++i)
            {
                indices.Add(i);
            }
            Collapse(indices);
        }

        /// <summary>
        /// Sets the flag for each listed item; repeated indices are harmless because the value is
        /// just set again.
        /// </summary>
        private void Expand(IEnumerable<int> indices)
        {
            foreach (int idx in indices)
            {
                items[idx].Expanded = true;
            }
            // Row heights depend on Expanded, so the grid must recompute its scrollable area
            // before repainting.
            grid.OnCellsAreaChanged();
            grid.Invalidate();
        }

        /// <summary>
        /// Mirror of Expand; collapsed rows shrink back to the header height.
        /// </summary>
        private void Collapse(IEnumerable<int> indices)
        {
            foreach (int idx in indices)
            {
                items[idx].Expanded = false;
            }
            grid.OnCellsAreaChanged();
            grid.Invalidate();
        }

        /// <summary>
        /// Stable insertion sort of items by MessageRecord.CompareTo, with a parallel bool array
        /// moving each row's selection with its record.
        /// </summary>
        private void InsertionSort()
        {
            // Captured before any item moves, indexed by list position.
            bool[] sel = GetSelection();
            for (int i = 1; i < items.Count; ++i)
            {
                var key = items[i];
                // Rows from i onward have not moved yet, so the grid's current row i + 1 still
                // shows this key's original selection.
                var keySel = grid.Selection.IsSelectedRow(i + 1);

                int j = i - 1;
                // Shifts only while the earlier record compares strictly greater, so equal records
                // keep their order; times 5, 2, 3 become 2, 5, 3 and then 2, 3, 5.
                for (; j >= 0 && items[j].Record.CompareTo(key.Record) > 0; --j)
                {
                    items[j + 1] = items[j];
                    sel[j + 1] = sel[j];
                }
                items[j + 1] = key;
                // The key's selection lands at the key's new position, so a selected 5 in that
                // example ends up on grid row 3.
                sel[j + 1] = keySel;
            }

            // The grid selection still reflects the old order until it is rebuilt from the moved
            // flags here.
            ApplySelection(ToIndices(sel));
        }

        /// <summary>
        /// One flag per list item, read from grid rows 1 to Count.
        /// </summary>
        private bool[] GetSelection()
        {
            bool[] sel = new bool[items.Count];
            for(int i = 0; i < items.Count; ++i)
            {
                sel[i] = grid.Selection.IsSelectedRow(i + 1);
            }
            return sel;
        }

        /// <summary>
        /// Converts per-item flags back to grid rows; flags true, false, true give rows 1 and 3.
        /// </summary>
        private int[] ToIndices(bool[] sel)
        {
            List<int> indices = new List<int>();
            for (int i = 0; i < sel.Length; ++i )
            {
                if(sel[i])
                {
                    indices.Add(i + 1);
                }
            }
            return indices.ToArray();
        }

        /// <summary>
        /// Takes grid rows, not list indices; an empty array leaves nothing selected.
        /// </summary>
        private void ApplySelection(params int[] sel)
        {
            // Clears the old selection first so the result contains only the listed rows.
            grid.Selection.ResetSelection(false);
            if (sel.Length > 0)
            {
                // Focus moves to the first listed row, which becomes the active position read by
                // SelectedMessageIndex.
                grid.Selection.FocusRow(sel[0]);
                foreach (int idx in sel)
                {
                    grid.Selection.SelectRow(idx, true);
                }
            }
        }
        #endregion

        #region Virtual Data Storage
        /// <summary>
        /// Display-ordered backing store for the virtual grid; item index plus one is its grid row.
        /// </summary>
        private List<ListItem> items;

        /// <summary>
        /// Each value's underlying number is its column index, which the grid code relies on when
        /// casting column numbers.
        /// </summary>
        private enum ColumnType
        {
            Ignore,
            Time,
            Message,
            Comments,
        }
        #endregion

        #region Virtual Grid Design
        /// <summary>
        /// Fixed-width column layout where only the Message column stretches to fill the grid.
        /// </summary>
        private class MessageGridColumns : ColumnsBase
        {
            /// <summary>
            /// Index of the Message column in ColumnType.
            /// </summary>
            const int StretchColumn = 2;

            /// <summary>
            /// The -1 for Message is never read as a width; GetWidth computes that column instead.
            /// </summary>
            static readonly int[] ColumnSizes = new[]
            {
                20, //Ignore
                80, //Time
                -1,  //Message
                24, //Comments
            };

            public MessageGridColumns(GridVirtual grid)
                : base(grid)
            {
            }

            public override int Count
            {
                get
                {
                    return ColumnSizes.Length;
                }
            }

            public override SourceGrid.AutoSizeMode GetAutoSizeMode(int column)
            {
                return SourceGrid.AutoSizeMode.None;
            }

            /// <summary>
            /// For the Message column, subtracts the other widths (20 + 80 + 24 = 124) and any
            /// visible vertical scrollbar from the client width; a 400-pixel client gives 276.
            /// </summary>
            public override int GetWidth(int column)
            {
                if (column == StretchColumn)
                {
                    int stretchWidth = 0;
                    for(int i = 0; i < ColumnSizes.Length; ++i)
                    {
                        if(i != StretchColumn)
                        {
                            stretchWidth += ColumnSizes[i];
                        }
                    }
                    // Without this, a visible scrollbar would cover the right end of the row.
                    if(Grid.VScrollBarVisible)
                    {
                        stretchWidth += SystemInformation.VerticalScrollBarWidth;
                    }

                    return Grid.ClientSize.Width - stretchWidth;
                }
                return ColumnSizes[column];
            }

            /// <summary>
            /// Column widths cannot be set; any resize attempt throws.
            /// </summary>
            public override void SetWidth(int column, int width)
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Row provider that derives the row count and each row height from the items list and
        /// expanded flags.
        /// </summary>
        private class MessageGridRows : RowsBase
        {
            public MessageGridRows(GridVirtual grid)
                : base(grid)
            {
            }

            MessageList GetMessageList()
            {
                return ((MessageGrid)Grid).List;
            }

            public override int Count
            {
                get
                {
                    // List is unset until the MessageGrid constructor body assigns it, so the
                    // count falls back to the header rows alone.
                    if (GetMessageList() == null)
                    {
                        return Grid.FixedRows;
                    }
                    return GetMessageList().Count + Grid.FixedRows;
                }
            }

            public override SourceGrid.AutoSizeMode GetAutoSizeMode(int row)
            {
                return SourceGrid.AutoSizeMode.None;
            }

            /// <summary>
            /// Heights are computed on each call, so changing Expanded only needs the grid to
            /// recompute its area.
            /// </summary>
            public override int GetHeight(int row)
            {
                if (row < Grid.FixedRows)
                {
                    // The header row is 16 + 5 = 21 pixels high.
                    return ColumnHeaderHeight + 5;
                }

                ListItem itm = GetMessageList().items[row - Grid.FixedRows];
                // A collapsed row is 20 + 5 = 25 pixels.
                if (itm.Expanded)
                {
                    int lines = itm.Record.DisplayBodyLines.Count;
                    // An expanded row adds 14 pixels per body line: three lines give 3 * 14 + 20 +
                    // 5 = 67.
                    return lines * ByteLineHeight + RecordHeaderHeight + 5;
                }
                else
                {
                    return RecordHeaderHeight + 5;
                }
            }

            /// <summary>
            /// Row heights come only from GetHeight; setting one throws.
            /// </summary>
            public override void SetHeight(int row, int height)
            {
                throw new InvalidOperationException();
            }
        }
        #endregion

        #region Virtual Rows Classes
        /// <summary>
        /// Holds display-only expansion state beside the record it belongs to; the record itself
        /// stays unchanged when rows expand.
        /// </summary>
        private class ListItem
        {
            public MessageRecord Record { get; private set; }
            public bool Expanded { get; set; }

            public ListItem(MessageRecord record, bool expanded)
            {
                Record = record;
                Expanded = expanded;
            }
        }
        #endregion

        #region Virtual Cell Classes
        /// <summary>
        /// Base value model shared by all rows of a column; it resolves the row on each call, so it
        /// holds no per-row state.
        /// </summary>
        private class ValueCellModel : IValueModel
        {
            public MessageList List { get; private set; }
            public ValueCellModel(MessageList msgList)
            {
                List = msgList;
            }

            /// <summary>
            /// Takes a list index, not a grid row.
            /// </summary>
            public ListItem GetItem(int row)
            {
                return List.items[row];
            }

            /// <summary>
            /// Converts the grid row in the context to a list index by subtracting the fixed header
            /// rows.
            /// </summary>
            public ListItem GetItem(CellContext context)
            {
                return GetItem(context.Position.Row - context.Grid.FixedRows);
            }

            public virtual object GetValue(CellContext context)
            {
                return GetItem(context).Record;
            }

            /// <summary>
            /// Read-only unless a subclass overrides this; writes throw.
            /// </summary>
            public virtual void SetValue(CellContext context, object value)
            {
                throw new System.InvalidOperationException();
            }
        }

        /// <summary>
        /// Checkbox column where a checked box means the record is included, that is, not ignored.
        /// </summary>
        private class IgnoreCell : SourceGrid.Cells.Virtual.CheckBox
        {
            public IgnoreCell(MessageList msgList)
            {
                this.Model.AddModel(new IgnoreCellModel(msgList));
            }

            private class IgnoreCellModel : ValueCellModel
            {
                public IgnoreCellModel(MessageList msgList)
                    : base(msgList)
                {
                }

                /// <summary>
                /// Inverts Ignore so that a checked box shows an included record.
                /// </summary>
                public override object GetValue(CellContext context)
                {
                    return !GetItem(context).Record.Ignore;
                }

                /// <summary>
                /// Stores the inverse of the checkbox value, then refreshes the header checkbox and
                /// notifies the host.
                /// </summary>
                public override void SetValue(CellContext context, object value)
                {
                    GetItem(context).Record.Ignore = !(bool)value;
                    // The header checkbox in row 0 shows whether all records are included, so it
                    // must repaint after any single change.
                    context.Grid.InvalidateCell(new Position(0, context.Position.Column));
                    List.OnNotifyChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Editable time column with a numeric editor that re-sorts the list after each committed
        /// change.
        /// </summary>
        private class TimeCell : SourceGrid.Cells.Virtual.CellVirtual
        {
            public TimeCell(MessageList msgList)
            {
                this.Model.AddModel(new TimeCellModel(msgList));
                Editor = new TimeCellEditor();
                this.View = new TimeCellView();
            }

            private class TimeCellModel : ValueCellModel
            {
                public TimeCellModel(MessageList msgList)
                    : base(msgList)
                {
                }

                /// <summary>
                /// Exposes the record's decimal time as the cell value.
                /// </summary>
                public override object GetValue(CellContext context)
                {
                    return GetItem(context).Record.Time;
                }

                public override void SetValue(CellContext context, object value)
                {
                    // The value arrives from the decimal editor, so the cast expects a decimal.
                    GetItem(context).Record.Time = (decimal)value;
                }
            }

            /// <summary>
            /// Plain text view whose color follows the record: gray text when ignored, otherwise
            /// the record's own color.
            /// </summary>
            private class TimeCellView : SourceGrid.Cells.Views.Cell
            {
                private static readonly Color BGColorStd = SystemColors.Window;
                private static readonly Color BGColorIgnored = SystemColors.Window;
                private static readonly Color FGColorStd = SystemColors.WindowText;
                private static readonly Color FGColorIgnored = SystemColors.GrayText;

                public TimeCellView()
                    : base()
                {
                }

                protected override void PrepareVisualElementText(CellContext context)
                {
                    ValueCellModel model = (ValueCellModel)context.Cell.Model.FindModel(typeof(ValueCellModel));
                    ListItem itm = model.GetItem(context);

                    // Both background constants are Window, so only the text color differs for
                    // ignored records.
                    BackColor = itm.Record.Ignore ? BGColorIgnored : BGColorStd;
                    ForeColor = itm.Record.Ignore ? FGColorIgnored : itm.Record.Color;

                    base.PrepareVisualElementText(context);
                }

            }

            /// <summary>
            /// Decimal up-down editor limited to 0 through decimal.MaxValue in steps of 1.
            /// </summary>
            private class TimeCellEditor : SourceGrid.Cells.Editors.NumericUpDown
            {
                public TimeCellEditor()
                    : base(typeof(decimal), NumericUpDownMax, NumericUpDownMin, NumericUpDownInc)
                {
                }

                /// <summary>
                /// Repositions the editor within the cell before showing it, since rows can be much
                /// taller than the control.
                /// </summary>
                protected override void ShowControl(Control editorControl)
                {
                    System.Windows.Forms.NumericUpDown upDown = (System.Windows.Forms.NumericUpDown)editorControl;

                    // Uses the full cell height, which grows when the row is expanded.
                    int height = EditCellContext.Grid.PositionToRectangle(EditCellContext.Position).Height;

                    // Moves the editor right by the X offset and shrinks it by the same amount,
                    // then centers it vertically: a 67-pixel cell with a 20-pixel editor puts it
                    // 23 pixels down.
                    Rectangle newBounds = new Rectangle(
                        upDown.Bounds.X + NumericUpDownXOffset,
                        upDown.Bounds.Y + height / 2 - upDown.Bounds.Height / 2,
                        upDown.Bounds.Width - NumericUpDownXOffset,
                        upDown.Bounds.Height);
                    upDown.Bounds = newBounds;

                    // Blends the focus color over the window color so the editor matches the
                    // selected row's look.
                    upDown.BackColor = AlphaBlend(Grid.Selection.FocusBackColor, SystemColors.Window);
                    
                    // Selects the text so that typing replaces the current time.
                    upDown.Select(0, 1000);

                    base.ShowControl(editorControl);
                }

                /// <summary>
                /// Runs the base conversion first, then marks the conversion Completed when the
                /// resulting value is negative.
                /// </summary>
                protected override void OnConvertingObjectToValue(ConvertingObjectEventArgs e)
                {
                    base.OnConvertingObjectToValue(e);
                    if ((decimal)e.Value < 0)
                    {
                        e.ConvertingStatus = ConvertingStatus.Completed;
                    }
                }

                /// <summary>
                /// Sets the editor's decimal places to match the value so no digits are hidden or
                /// added.
                /// </summary>
                public override void SetEditValue(object editValue)
                {
                    base.SetEditValue(editValue);
                    if(editValue is decimal)
                    {
                        decimal val = (decimal)editValue;
                        // Invariant culture guarantees a period as the separator whatever the
                        // user's locale.
                        String numText = val.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        int numDec = 0;
                        if (numText.Contains("."))
                        {
                            // Counts digits after the period: 12.50 keeps its trailing zero in a
                            // decimal and gives 2 places, 5 gives 0.
                            numDec = numText.Length - numText.IndexOf('.') - 1;
                        }
                        Control.DecimalPlaces = numDec;
                    }
                }

                /// <summary>
                /// On a successful write, notifies the host and re-sorts; a rejected value changes
                /// nothing.
                /// </summary>
                public override bool SetCellValue(CellContext cellContext, object newValue)
                {
                    if (base.SetCellValue(cellContext, newValue))
                    {
                        MessageGrid grid = (MessageGrid)Grid;
                        grid.List.OnNotifyChanged(EventArgs.Empty);
                        // The new time may belong at another position, and sorting carries the
                        // row's selection with it.
                        grid.List.SortByTime();
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Composites the top color over the bottom one by the top color's alpha and keeps
                /// the bottom color's alpha.
                /// </summary>
                private static Color AlphaBlend(Color topColor, Color bottomColor)
                {
                    // Alpha 128 gives about 0.502: red 0 over white gives 0 * 0.502 + 255 * 0.498,
                    // which truncates to 126.
                    float alpha = topColor.A / (float)Byte.MaxValue;
                    int red = (int)(topColor.R * alpha + bottomColor.R * (1 - alpha));
                    int green = (int)(topColor.G * alpha + bottomColor.G * (1 - alpha));
                    int blue = (int)(topColor.B * alpha + bottomColor.B * (1 - alpha));
                    return Color.FromArgb(bottomColor.A, red, green, blue);
                }
            }
        }

        /// <summary>
        /// Message column cell that draws the record's header and, when expanded, its body lines,
        /// and handles expansion clicks and edit requests.
        /// </summary>
        private class MessageCell : SourceGrid.Cells.Virtual.CellVirtual
        {
            public MessageCell(MessageList msgList)
            {
                this.Model.AddModel(new ValueCellModel(msgList));
                this.View = new MessageCellView();

                this.AddController(new MessageCellController());
            }

            /// <summary>
            /// Mouse handling that tells a click on the plus/minus symbol apart from a click on the
            /// rest of the cell.
            /// </summary>
            private class MessageCellController : ControllerBase
            {
                public override void OnDoubleClick(CellContext sender, EventArgs e)
                {
                    base.OnDoubleClick(sender, e);

                    // The same (2, 4) offset is applied in OnMouseDown, so both handlers test the
                    // same symbol bounds.
                    Rectangle rect = sender.Grid.PositionToRectangle(sender.Position);
                    rect.Offset(2, 4);
                    Rectangle symboldef = PlusMinusSymbol.GetSymbolBounds(rect);
                    // Converts the screen cursor position to grid client coordinates before the
                    // hit test.
                    if (!symboldef.Contains(sender.Grid.PointToClient(Cursor.Position)))
                    {
                        //Only call edit requested if they didn't double-click on the PlusMinusSymbol
                        MessageGrid grid = (MessageGrid)sender.Grid;
                        grid.List.OnEditRequested(EventArgs.Empty);
                    }
                }

                /// <summary>
                /// The toggle runs on mouse down, so a double-click on the symbol toggles twice and
                /// never raises EditRequested.
                /// </summary>
                public override void OnMouseDown(CellContext sender, MouseEventArgs e)
                {
                    base.OnMouseDown(sender, e);

                    //Toggle expanded/collapsed state
                    Rectangle rect = sender.Grid.PositionToRectangle(sender.Position);
                    rect.Offset(2, 4);
                    Rectangle symboldef = PlusMinusSymbol.GetSymbolBounds(rect);
                    if (symboldef.Contains(e.Location))
                    {
                        ToggleExpanded(sender);
                    }
                }

                /// <summary>
                /// Flips the item's flag and has the grid recompute its area, since the row height
                /// changes with it.
                /// </summary>
                void ToggleExpanded(CellContext context)
                {
                    ValueCellModel model = (ValueCellModel)context.Cell.Model.FindModel(typeof(ValueCellModel));

                    ListItem item = model.GetItem(context);
                    item.Expanded = !item.Expanded;
                    context.Grid.OnCellsAreaChanged();
                }
            }

            /// <summary>
            /// View with a single visual element that is re-bound to the current row before each
            /// draw.
            /// </summary>
            private class MessageCellView : ViewBase
            {
                private MessageCellVisualElement messageCellVisualElement;

                public MessageCellView()
                {
                    messageCellVisualElement = new MessageCellVisualElement();
                }

                MessageCellView(MessageCellView other)
                    : base(other)
                {
                }

                protected override IEnumerable<IVisualElement> GetElements()
                {
                    yield return messageCellVisualElement;
                }

                /// <summary>
                /// The view is shared by every row, so the element must be pointed at this row's
                /// item each time before drawing.
                /// </summary>
                protected override void PrepareView(CellContext context)
                {
                    base.PrepareView(context);
                    messageCellVisualElement.Prepare(context);
                }

                public override object Clone()
                {
                    return new MessageCellView(this);
                }
            }

            /// <summary>
            /// Draws one message row through CollapsableEntryRenderer using the item bound by
            /// Prepare.
            /// </summary>
            private class MessageCellVisualElement : VisualElementBase
            {
                /// <summary>
                /// Static fonts are shared by all instances and never disposed.
                /// </summary>
                private static readonly Font HeaderFont = new Font(FontFamily.GenericSansSerif, 8f);
                private static readonly Font BodyFont = new Font(FontFamily.GenericMonospace, 8f);
                private static readonly Color BGColorStd = SystemColors.Window;
                private static readonly Color BGColorIgnored = SystemColors.Window;
                private static readonly Color FGColorStd = SystemColors.WindowText;
                private static readonly Color FGColorIgnored = SystemColors.GrayText;

                /// <summary>
                /// Set by Prepare; OnDraw reads it, so Prepare must run before each draw.
                /// </summary>
                private ListItem curItem;

                public MessageCellVisualElement()
                {
                    curItem = null;
                }

                private MessageCellVisualElement(MessageCellVisualElement other)
                    : base(other)
                {
                    curItem = other.curItem;
                }

                public override object Clone()
                {
                    return new MessageCellVisualElement(this);
                }

                /// <summary>
                /// Finds the ValueCellModel among the cell's models to resolve the list item for
                /// this row.
                /// </summary>
                public void Prepare(CellContext context)
                {
                    ValueCellModel model = (ValueCellModel)context.Cell.Model.FindModel(typeof(ValueCellModel));
                    curItem = model.GetItem(context);
                }

                /// <summary>
                /// Ignored records are drawn in gray text; the background is Window either way.
                /// </summary>
                protected override void OnDraw(GraphicsCache graphics, System.Drawing.RectangleF area)
                {
                    var bgColor = curItem.Record.Ignore ? BGColorIgnored : BGColorStd;
                    // Uses the record's own color for the text and lines of non-ignored rows.
                    var lineColor = curItem.Record.Ignore ? FGColorIgnored : curItem.Record.Color;

                    var bgBrush = graphics.BrushsCache.GetBrush(bgColor);
                    var fgPen = graphics.PensCache.GetPen(lineColor, 1f, DashStyle.Solid);
                    var hdrFont = HeaderFont;
                    var bodyFont = BodyFont;

                    //Drawing Area
                    area.Height = RecordHeaderHeight;

                    // The area passed is cut to the 20-pixel record header, and the 14-pixel body
                    // line height is passed separately; !Expanded selects the collapsed drawing.
                    CollapsableEntryRenderer.DrawEntry(
                        graphics.Graphics, area, ByteLineHeight, !curItem.Expanded,
                        curItem.Record.DisplayHeader, hdrFont, curItem.Record.DisplayBodyLines, bodyFont, lineColor,
                        bgColor, Color.Transparent, CollapsableEntryRenderer.BorderLines.None);
                }

                /// <summary>
                /// Takes all offered space; the actual row height comes from
                /// MessageGridRows.GetHeight.
                /// </summary>
                protected override SizeF OnMeasureContent(MeasureHelper measure, SizeF maxSize)
                {
                    return maxSize;
                }
            }
        }

        /// <summary>
        /// Info-icon cell whose tooltip lists the record's comments and whose click opens an editor
        /// popup.
        /// </summary>
        private class CommentCell : ImageCell
        {
            public CommentCell(MessageList msgList)
            {
                this.Model.AddModel(new CommentCellModel(msgList));
                AddController(new CommentCellController(msgList) { IsBalloon = true, ToolTipIcon = ToolTipIcon.Info, ToolTipTitle = "Comments: (click to edit)" });
            }

            /// <summary>
            /// The same image is shown for every row, with or without comments.
            /// </summary>
            public override Image GetImage(CellContext cellContext)
            {
                return Resources.information;
            }

            /// <summary>
            /// Builds the tooltip text from the row's comments.
            /// </summary>
            private class CommentCellModel : IToolTipText
            {
                public MessageList List { get; private set; }

                public CommentCellModel(MessageList msgList)
                {
                    List = msgList;
                }

                public string GetToolTipText(CellContext cellContext)
                {
                    // Joins comments with newlines, one per line; the row index has the header row
                    // removed.
                    String ret = String.Join("\n", List[cellContext.Position.Row - cellContext.Grid.FixedRows].Comments.ToArray());
                    // An empty comment list joins to an empty string, as does a list with one
                    // empty comment, and both show No Comments.
                    if (ret == "")
                        ret = "No Comments";
                    return ret;
                }
            }

            /// <summary>
            /// Tooltip controller that also opens the comment editor on click.
            /// </summary>
            private class CommentCellController : SourceGrid.Cells.Controllers.ToolTipText
            {
                public MessageList List { get; private set; }

                public CommentCellController(MessageList msgList)
                {
                    List = msgList;
                }

                protected override void ApplyToolTipText(CellContext sender, EventArgs e)
                {
                    // Shows the tooltip at once instead of after the usual hover delay.
                    sender.Grid.ToolTip.InitialDelay = 0;
                    // 32767 ms is the longest AutoPopDelay value the tooltip accepts, so it stays
                    // up as long as possible.
                    sender.Grid.ToolTip.AutoPopDelay = 32767;

                    base.ApplyToolTipText(sender, e);
                }

                /// <summary>
                /// Opens a multiline text box in a popup at the cell's top-left corner, filled with
                /// one comment per line.
                /// </summary>
                public override void OnClick(CellContext sender, EventArgs e)
                {
                    base.OnClick(sender, e);

                    PopupControl.Popup pop = null;

                    TextBox text = new TextBox();
                    text.Multiline = true;
                    text.Size = new Size(256, 100);
                    // The popup edits a copy; the record changes only when Enter commits.
                    text.Lines = List[sender.Position.Row - sender.Grid.FixedRows].Comments.ToArray();
                    // The handler captures pop, which is assigned below before the popup can
                    // receive any key.
                    text.KeyDown += (s, ea) =>
                        {
                            // Plain Enter saves and closes; Ctrl+Enter is not intercepted and goes
                            // to the text box.
                            if (!ea.Control && ea.KeyCode == Keys.Return)
                            {
                                List[sender.Position.Row - sender.Grid.FixedRows].Comments = new List<String>(text.Lines);
                                List.OnNotifyChanged(EventArgs.Empty);
                                ea.Handled = true;
                                // Changes are kept only through Enter; closing the popup any other
                                // way discards them.
                                pop.Close();
                            }
                        };

                    pop = new PopupControl.Popup(text);
                    // Converts the cell's grid position to screen coordinates for the popup.
                    pop.Show(sender.Grid.PointToScreen(sender.Grid.PositionToRectangle(sender.Position).Location));
                }
            }
        }

        /// <summary>
        /// Single header cell used for all columns of row 0; its model, view and controller each
        /// branch on the column index.
        /// </summary>
        private class HeaderCell : SourceGrid.Cells.Virtual.ColumnHeader
        {
            public HeaderCell()
                : base()
            {
                this.Model.AddModel(new MessageGridColumnHeaderModel());
                // Sorting and resizing are off because row order comes from SortByTime and column
                // widths are fixed.
                this.AutomaticSortEnabled = false;
                this.ResizeEnabled = false;

                this.View = new MessageGridColumnHeaderView();
                this.AddController(new MessageGridColumnHeaderController());
            }

            /// <summary>
            /// Supplies the header value per column: a checkbox state for Ignore and label text for
            /// the rest.
            /// </summary>
            class MessageGridColumnHeaderModel : IValueModel
            {
                public MessageGridColumnHeaderModel()
                    :base()
                {
                }

                public virtual object GetValue(CellContext cellContext)
                {
                    switch ((ColumnType)cellContext.Position.Column)
                    {
                        // Unchecked as soon as any record is ignored, so the box reads checked
                        // only when all are included.
                        case ColumnType.Ignore:
                            foreach(MessageRecord rec in ((MessageGrid)cellContext.Grid).List)
                            {
                                if(rec.Ignore)
                                {
                                    return CheckBoxState.Unchecked;
                                }
                            }
                            // An empty list also yields Checked.
                            return CheckBoxState.Checked;
                        case ColumnType.Time:
                            return "Time (ms)";
                        case ColumnType.Message:
                            return "Message";
                        case ColumnType.Comments:
                            return "Comments";
                        default:
                            return "Unknown Column";
                    }
                }

                public virtual void SetValue(CellContext cellContext, object value)
                {
                    throw new ApplicationException("Not supported");
                }
            }

            /// <summary>
            /// Header click behavior: toggles all ignore flags or all expansion states.
            /// </summary>
            class MessageGridColumnHeaderController : ControllerBase
            {
                public override void OnMouseUp(CellContext sender, MouseEventArgs e)
                {
                    base.OnMouseUp(sender, e);

                    MessageList list = ((MessageGrid)sender.Grid).List;
                    switch ((ColumnType)sender.Position.Column)
                    {
                        // Clicking a checked header ignores every record; otherwise every record
                        // is included, so repeated clicks alternate.
                        case ColumnType.Ignore:
                            // Reads the current header state from the model before any record
                            // changes.
                            bool makeIgnore = ((CheckBoxState)sender.Value) == CheckBoxState.Checked;
                            foreach (MessageRecord rec in list)
                            {
                                rec.Ignore = makeIgnore;
                            }
                            list.OnNotifyChanged(EventArgs.Empty);
                            break;
                        // Uses the same test as the header view's plus/minus symbol, so the click
                        // does what the symbol shows.
                        case ColumnType.Message:
                            bool someExpanded = false;
                            foreach (ListItem item in list.items)
                            {
                                if (item.Expanded)
                                {
                                    someExpanded = true;
                                    break;
                                }
                            }

                            //If none are expanded, expand all, else collapse all
                            if (!someExpanded)
                            {
                                list.ExpandAll();
                            }
                            else
                            {
                                list.CollapseAll();
                            }
                            break;
                        case ColumnType.Time:
                        case ColumnType.Comments:
                        default:
                            //Do nothing otherwise
                            break;
                    }
                    // Repaints the whole grid, since every row may have changed.
                    sender.Grid.Invalidate();
                }
            }

            /// <summary>
            /// Header view that rebuilds its visual elements for each column at every prepare.
            /// </summary>
            class MessageGridColumnHeaderView : SourceGrid.Cells.Views.ColumnHeader
            {
                private VisualElementList columnHeaderCellVisualElements;

                public MessageGridColumnHeaderView()
                    : base()
                {
                    columnHeaderCellVisualElements = new VisualElementList();
                }

                MessageGridColumnHeaderView(MessageGridColumnHeaderView other)
                    : base(other)
                {
                }

                protected override IEnumerable<IVisualElement> GetElements()
                {
                    return columnHeaderCellVisualElements;
                }

                protected override void PrepareView(CellContext context)
                {
                    base.PrepareView(context);

                    // The element list is shared across columns, so it is cleared before each
                    // column adds its own.
                    columnHeaderCellVisualElements.Clear();
                    switch ((ColumnType)context.Position.Column)
                    {
                        // The checkbox state comes from the model's Ignore-column value.
                        case ColumnType.Ignore:
                            columnHeaderCellVisualElements.Add(new DevAge.Drawing.VisualElements.CheckBox() { CheckBoxState = (CheckBoxState)context.Value });
                            break;
                        case ColumnType.Message:
                            MessageList list = ((MessageGrid)context.Grid).List;
                            // Plus when all rows are collapsed, minus when at least one is
                            // expanded, matching the header's click action.
                            PlusMinusSymbol.SymbolType symbolType = PlusMinusSymbol.SymbolType.Plus;
                            foreach (ListItem item in list.items)
                            {
                                if(item.Expanded)
                                {
                                    symbolType = PlusMinusSymbol.SymbolType.Minus;
                                    break;
                                }
                            }
                            columnHeaderCellVisualElements.Add(new PlusMinusElement((String)context.Value) { SymbolType = symbolType });
                            break;
                        case ColumnType.Time:
                        case ColumnType.Comments:
                        default:
                            columnHeaderCellVisualElements.Add(new DevAge.Drawing.VisualElements.Text((String)context.Value));
                            break;
                    }
                }

                public override object Clone()
                {
                    return new MessageGridColumnHeaderView(this);
                }

                /// <summary>
                /// Header element that draws a label with a plus/minus symbol to its left.
                /// </summary>
                private class PlusMinusElement : DevAge.Drawing.VisualElements.IVisualElement
                {

                    public PlusMinusSymbol.SymbolType SymbolType { get; set; }
                    public string Text { get; set; }
                    public Font Font { get; set; }
                    public Pen Pen { get; set; }

                    public PlusMinusElement()
                        :this("")
                    {
                    }

                    public PlusMinusElement(string text)
                    {
                        this.Text = text;
                        this.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 8.25f);
                        this.Pen = new Pen(Color.Black, 1.0f);
                    }

                    #region IVisualElement Members

                    public AnchorArea AnchorArea
                    {
                        get;
                        set;
                    }

                    public void Draw(GraphicsCache graphics, RectangleF area, out RectangleF drawingArea)
                    {
                        Draw(graphics, area);
                        drawingArea = area;
                    }

                    public void Draw(GraphicsCache graphics, RectangleF area)
                    {
                        // Text starts 14 pixels right to leave room for the symbol.
                        graphics.Graphics.DrawString(Text, Font, Pen.Brush, area.X + 14, area.Y);
                        // Raises the symbol 2 pixels relative to the text.
                        area.Offset(0, -2);
                        PlusMinusSymbol.DrawSymbol(graphics.Graphics, Pen, area, SymbolType);
                    }

                    /// <summary>
                    /// Reports only the symbol's bounds as the drawn area.
                    /// </summary>
                    public RectangleF GetDrawingArea(MeasureHelper measure, RectangleF area)
                    {
                        return PlusMinusSymbol.GetSymbolBounds(area);
                    }

                    public VisualElementList GetElementsAtPoint(MeasureHelper measure, RectangleF area, PointF point)
                    {
                        return new VisualElementList();
                    }

                    public SizeF Measure(MeasureHelper measure, SizeF minSize, SizeF maxSize)
                    {
                        return maxSize;
                    }

                    /// <summary>
                    /// Clones the font and pen so the copy can be disposed separately from this
                    /// element.
                    /// </summary>
                    public object Clone()
                    {
                        var ret = new PlusMinusElement();
                        ret.SymbolType = this.SymbolType;
                        ret.Text = this.Text;
                        ret.Font = (Font)this.Font.Clone();
                        ret.Pen = (Pen)this.Pen.Clone();
                        return ret;
                    }

                    #endregion
                }
            }
        }

        /// <summary>
        /// Virtual grid that reads rows and cells from the owning MessageList instead of storing
        /// cells.
        /// </summary>
        private class MessageGrid : GridVirtual
        {
            public MessageList List { get; private set; }

            private ICellVirtual ignoreCell;
            private ICellVirtual headerCell;
            private ICellVirtual timeCell;
            private ICellVirtual messageCell;
            private ICellVirtual commentCell;

            public MessageGrid(MessageList msgList)
            {
                List = msgList;

                // One cell object per column is shared by all rows; each resolves its row from the
                // context.
                headerCell = new HeaderCell();
                ignoreCell = new IgnoreCell(List);
                timeCell = new TimeCell(List);
                messageCell = new MessageCell(List);
                commentCell = new CommentCell(List);

                // One fixed header row, which is why row and list index differ by one throughout.
                FixedRows = 1;

                SelectionMode = GridSelectionMode.Row;
                Selection.EnableMultiSelection = true;
                // Focus color equals selection color, so the focused row looks like the other
                // selected rows.
                Selection.FocusBackColor = Selection.BackColor;
                Selection.SelectionChanged += new RangeRegionChangedEventHandler(Selection_SelectionChanged);
            }

            /// <summary>
            /// Counter that guards the handler against re-entry, since deselecting the header
            /// raises SelectionChanged again.
            /// </summary>
            int suppressSelectionChangedEvents = 0;

            /// <summary>
            /// Whenever the selection changes, removes the header row from it.
            /// </summary>
            protected void Selection_SelectionChanged(object sender, RangeRegionChangedEventArgs e)
            {
                if (suppressSelectionChangedEvents <= 0)
                {
                    ++suppressSelectionChangedEvents;
                    //About as hacky as it gets, but we don't want them to be able to select the header cells
                    if (Selection.IsSelectedRow(0))
                    {
                        // Deselects a range covering the header row; the false flag deselects.
                        Selection.SelectRange(new Range(-1, 0, 0, 0), false);
                    }
                    --suppressSelectionChangedEvents;
                }
            }

            protected override ColumnsBase CreateColumnsObject()
            {
                return new MessageGridColumns(this);
            }

            protected override RowsBase CreateRowsObject()
            {
                return new MessageGridRows(this);
            }

            /// <summary>
            /// Returns the shared cell for a position: the header cell for row 0, otherwise the
            /// cell for the column.
            /// </summary>
            public override ICellVirtual GetCell(int row, int col)
            {
                //This allows us to have a header row at the top
                if (row == 0)
                {
                    return headerCell;
                }

                switch ((ColumnType)col)
                {
                    case ColumnType.Ignore:
                        return ignoreCell;
                    case ColumnType.Time:
                        return timeCell;
                    case ColumnType.Message:
                        return messageCell;
                    case ColumnType.Comments:
                        return commentCell;
                    // Only the four ColumnType columns exist; any other index throws.
                    default:
                        throw new ApplicationException();
                }
            }
        }

        private MessageGrid grid;


        /// <summary>
        /// Header row height before the 5-pixel padding added in GetHeight.
        /// </summary>
        private const int ColumnHeaderHeight = 16; //Just make this the standard for now
        /// <summary>
        /// Height of a record's header line, used both for row height and for the drawn header
        /// area.
        /// </summary>
        private const int RecordHeaderHeight = 20;
        /// <summary>
        /// Height per body line of an expanded record.
        /// </summary>
        private const int ByteLineHeight = 14;
        private const int RowXPadding = 2;
        private const int RowYPadding = 5;

        /// <summary>
        /// Times cannot be edited below zero.
        /// </summary>
        private const decimal NumericUpDownMin = 0;
        private const decimal NumericUpDownMax = decimal.MaxValue;
        private const decimal NumericUpDownInc = 1;
        /// <summary>
        /// 2 + 2 = 4 pixels of horizontal shift and shrink for the time editor.
        /// </summary>
        private const int NumericUpDownXOffset = RowXPadding + 2;
        #endregion

    }
}
