/*
 * Shows the form's stat categories as a two-column virtual grid where each category takes one
 * header row followed by one row per value. The row-to-data mapping is computed on demand by
 * walking the categories and adding up 1 + value count for each, so the grid keeps no per-row
 * state and always reflects the form's current preset. Because of this, anything that changes the
 * list must call Rows.RowsChanged afterwards. GetCell chooses one of four shared cell objects by
 * row kind and column. Clicking a header asks the form for a replacement category, and clicking
 * the header's margin cell deletes that category.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SourceGrid;
using SourceGrid.Cells;
using Templates = PcHostGui.Templates;
using Utilities;
using System.Windows.Forms;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Controllers;
using DevAge.Drawing;
using DevAge.Drawing.VisualElements;

namespace PcHostGui.CustomStats
{
    using SourceGrid.Cells.Virtual;
    using SourceGrid.Cells.Models;
    public partial class CustomStatsForm
    {
        class StatsGrid : GridVirtual
        {
            /// <summary>
            /// This zero-width, colourless border is shared by every cell view so that no cell
            /// draws an outline.
            /// </summary>
            static readonly BorderLine NullBorderLine = new BorderLine(Color.Empty, 0);
            static readonly RectangleBorder NullBorder = new RectangleBorder(NullBorderLine);

            /// <summary>
            /// Categories reads through this owner on every access, so when the form replaces its
            /// current preset the grid shows the new data without being reassigned.
            /// </summary>
            CustomStatsForm form;

            List<StatCategory> Categories { get { return form.Categories; } }

            /// <summary>
            /// Each of these cell objects is used for every row of its kind; the row a cell stands
            /// for comes from the CellContext position at the time it is read.
            /// </summary>
            private HeaderCell headerCell = new HeaderCell();
            private ValueCell valueCell = new ValueCell();
            private MarginCell marginCell = new MarginCell();
            private DeadCell deadCell = new DeadCell();
            public StatsGrid(CustomStatsForm form)
            {
                this.form = form;
            }

            public override ICellVirtual GetCell(int row, int col)
            {
                // A null value marks a category header row. Example: with categories holding 2 and
                // 1 values, rows are 0 header, 1–2 values, 3 header, 4 value, so GetCell(3, 0)
                // gives the margin cell and GetCell(4, 1) gives the value cell.
                StatValue val = GetValue(row);
                if (val == null)
                {
                    if (col == 0) return marginCell;
                    else return headerCell;
                }
                else
                {
                    if (col == 0) return deadCell;
                    else return valueCell;
                }
            }

            protected override ColumnsBase CreateColumnsObject()
            {
                return new StatsGridColumns(this);
            }

            protected override RowsBase CreateRowsObject()
            {
                return new StatsGridRows(this);
            }

            protected override void OnMouseEnter(EventArgs e)
            {
                base.OnMouseEnter(e);
                // Give us focus when the mouse is over us, so we can scroll with ctrl + scrollwheel.
                Focus();
            }

            // These functions treat the StatCategory data as if it were a 1-dimensional
            // array, which is how the grid sees the data.

            int GetCategoryIndex(int rowIdx)
            {
                // Each category spans its header row plus its values. With spans of 3 and 2, row 4
                // falls in [3, 5), so index 1 is returned. A row past the total, or any row when
                // the list is empty, reaches the throw.
                int index = 0;
                for (int i = 0; i < Categories.Count; i++)
                {
                    int count = 1 + Categories[i].Values.Count;
                    if (rowIdx >= index && rowIdx < index + count)
                    {
                        return i;
                    }

                    index += count;
                }
                throw new NotSupportedException();
            }

            int GetCategoryRowIndex(StatCategory category)
            {
                // Gives the header row of the given category by adding up the spans of the
                // categories before it, and throws if no entry compares equal with ==.
                int rowIdx = 0;
                foreach (StatCategory cat in Categories)
                {
                    if (cat == category) return rowIdx;
                    rowIdx += 1 + cat.Values.Count;
                }
                throw new NotSupportedException();
            }

            /// <summary>
            /// Gets the category based on row index.
            /// </summary>
            /// <param name="rowIdx">Row index.</param>
            /// <returns>StatsCategory</returns>
            StatCategory GetCategory(int rowIdx)
            {
                return Categories[GetCategoryIndex(rowIdx)];
            }

            /// <summary>
            /// Replacing a category can change how many rows it spans, so callers follow this with
            /// Rows.RowsChanged.
            /// </summary>
            void SetCategory(int rowIdx, StatCategory cat)
            {
                Categories[GetCategoryIndex(rowIdx)] = cat;
            }

            void DeleteCategory(int rowIdx)
            {
                // This removes the header row and all of the category's value rows in one step.
                Categories.RemoveAt(GetCategoryIndex(rowIdx));
            }

            /// <summary>
            /// Gets the value index based on the row index.
            /// </summary>
            /// <param name="rowIdx">Row index.</param>
            /// <returns>The index of the value within its category, -1 if the given row is a StatCategory, not a StatValue.</returns>
            int GetValueIndex(int rowIdx)
            {
                // Example: with spans of 3 and 2, row 4 belongs to the category whose header is
                // row 3, so the index is 4 − 3 − 1 = 0. Row 3 itself returns −1.
                StatCategory cat = GetCategory(rowIdx);
                int catIndex = GetCategoryRowIndex(cat);
                if (rowIdx == catIndex) return -1;
                return rowIdx - catIndex - 1;
            }

            StatValue GetValue(int rowIdx)
            {
                int valIndex = GetValueIndex(rowIdx);
                // Header rows return null here, and GetCell relies on that to tell the two row
                // kinds apart.
                if (valIndex < 0) return null;
                return GetCategory(rowIdx).Values[valIndex];
            }

            void SetValue(int rowIdx, StatValue val)
            {
                // This expects a value row; on a header row GetValueIndex gives −1, and that is
                // used as the index.
                GetCategory(rowIdx).Values[GetValueIndex(rowIdx)] = val;
            }


            class StatsGridColumns : ColumnsBase
            {
                /// <summary>
                /// This is the fixed width in pixels of the left column, which holds the delete
                /// button beside headers and a blank cell beside values.
                /// </summary>
                public const int MarginWidth = 20;

                public StatsGridColumns(StatsGrid grid)
                    : base(grid)
                {
                }

                public override int Count
                {
                    get { return 2; }
                }

                public override SourceGrid.AutoSizeMode GetAutoSizeMode(int column)
                {
                    return SourceGrid.AutoSizeMode.None;
                }

                public override int GetWidth(int column)
                {
                    // Make margin cells a specific width.
                    if (column == 0) return MarginWidth;

                    // Make data cells fill up the space.
                    int w = MarginWidth;
                    // Example: a client width of 538 with no vertical scrollbar gives the data
                    // column 538 − 20 = 518. When the scrollbar is visible, its system width is
                    // subtracted as well.
                    if (Grid.VScrollBarVisible)
                    {
                        // Account for scrollbar taking up all of the remaining space
                        w += SystemInformation.VerticalScrollBarWidth;
                    }
                    return Grid.ClientSize.Width - w;
                }

                public override void SetWidth(int column, int width)
                {
                    // Widths come only from GetWidth, so setting one is not supported.
                    throw new NotImplementedException();
                }
            }


            class StatsGridRows : RowsBase
            {
                /// <summary>
                /// Every row has this fixed height, whatever its kind.
                /// </summary>
                public const int RowHeight = 18;

                public StatsGridRows(StatsGrid grid)
                    : base(grid)
                {
                }

                public override int Count
                {
                    get
                    {
                        // The count is recomputed on every read. Example: two categories with 2
                        // and 1 values give (1 + 2) + (1 + 1) = 5 rows.
                        List<StatCategory> cats = ((StatsGrid)Grid).Categories;
                        int count = 0;
                        foreach (StatCategory cat in cats)
                        {
                            count++;    // 1 StatCategory
                            count += cat.Values.Count;  // n StatValues
                        }
                        return count;
                    }
                }

                public override SourceGrid.AutoSizeMode GetAutoSizeMode(int row)
                {
                    return SourceGrid.AutoSizeMode.None;
                }

                public override int GetHeight(int row)
                {
                    return RowHeight;
                }

                public override void SetHeight(int row, int height)
                {
                    throw new NotImplementedException();
                }
            }

            #region Cell Models

            /// <summary>
            /// The header cell is bold and drawn in the control colour, and its value is the row's
            /// StatCategory object, read and written through HeaderCellModel.
            /// </summary>
            class HeaderCell : Link
            {
                public HeaderCell()
                    : base()
                {
                    AddController(new Unselectable());
                    AddController(new HeaderCellController());

                    Model.AddModel(new HeaderCellModel());
                    // The view is cloned before its font, colour and border are changed, so the
                    // changes apply to this cell's own view object.
                    View = (IView)View.Clone();
                    View.Font = new Font(View.Font, View.Font.Style | FontStyle.Bold);
                    View.BackColor = SystemColors.Control;
                    View.Border = NullBorder;
                }
            }


            /// <summary>
            /// Maps a header cell to its category, using the cell's row position to find it.
            /// </summary>
            class HeaderCellModel : IValueModel
            {
                public object GetValue(CellContext cellContext)
                {
                    StatsGrid grid = (StatsGrid)cellContext.Grid;
                    return grid.GetCategory(cellContext.Position.Row);
                }

                public void SetValue(CellContext cellContext, object value)
                {
                    StatsGrid grid = (StatsGrid)cellContext.Grid;
                    grid.SetCategory(cellContext.Position.Row, (StatCategory)value);
                }
            }


            /// <summary>
            /// Handles clicking on the head of a stat category.
            /// </summary>
            class HeaderCellController : ControllerBase
            {
                public override void OnClick(CellContext sender, EventArgs e)
                {
                    base.OnClick(sender, e);
                    StatsGrid grid = (StatsGrid)sender.Grid;
                    StatCategory orig = grid.GetCategory(sender.Position.Row);
                    // GetUserCategory returns null when no OLTs are available or the dialog is
                    // cancelled, and in that case the category is left as it was. A replacement
                    // can have a different number of values, so the rows must be recounted.
                    StatCategory cat = grid.form.GetUserCategory(orig);
                    if (cat != null)
                    {
                        grid.SetCategory(sender.Position.Row, cat);
                        grid.Rows.RowsChanged();
                        grid.Refresh();     // Causes redraw.
                    }
                }
            }

            /// <summary>
            /// The value cell is a read-only, unselectable cell whose value is the row's StatValue.
            /// </summary>
            class ValueCell : CellVirtual
            {
                public ValueCell()
                    : base()
                {
                    AddController(new Unselectable());
                    Model.AddModel(new ValueCellModel());
                    View = (IView)View.Clone();
                    View.BackColor = SystemColors.Control;
                    View.Border = NullBorder;
                }
            }

            class ValueCellModel : IValueModel
            {
                public object GetValue(CellContext cellContext)
                {
                    StatsGrid grid = (StatsGrid)cellContext.Grid;
                    return grid.GetValue(cellContext.Position.Row);
                }

                public void SetValue(CellContext cellContext, object value)
                {
                    // Values cannot be edited through the grid.
                    throw new NotSupportedException();
                }
            }


            /// <summary>
            /// The left-most cell next to a StatCategory header.
            /// </summary>
            class MarginCell : Button
            {
                public MarginCell()
                    : base()
                {
                    AddController(new Unselectable());
                    AddController(new MarginCellController());
                    // The constant "x" is the button's text; the controller acts on the row
                    // position, not on this value.
                    Model.AddModel(new ValueModel("x"));
                    View = (IView)View.Clone();
                    View.Border = NullBorder;
                    View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                }
            }


            class MarginCellController : ControllerBase
            {
                public override void OnClick(CellContext sender, EventArgs e)
                {
                    base.OnClick(sender, e);
                    StatsGrid grid = (StatsGrid)sender.Grid;
                    // Once the category is removed, its header and value rows are gone, so
                    // RowsChanged must follow for the grid to recount them.
                    grid.DeleteCategory(sender.Position.Row);
                    grid.Rows.RowsChanged();
                }
            }


            /// <summary>
            /// The dead cell is the blank margin beside value rows; it has no value model and takes
            /// no clicks.
            /// </summary>
            class DeadCell : CellVirtual
            {
                public DeadCell()
                    : base()
                {
                    AddController(new Unselectable());
                    View = (IView)View.Clone();
                    View.BackColor = SystemColors.Control;
                    View.Border = NullBorder;
                }
            }

            #endregion
        }

    }
}
