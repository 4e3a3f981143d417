using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SharedControls;
using SourceGrid;
using Xunit;

namespace SharedControls.Tests
{
    public class ControlsTests
    {
        [Flags]
        public enum Modes
        {
            None = 0,
            Alpha = 1,
            Beta = 2,
            Gamma = 4,
        }

        private class ModesEditor : EnumBitmapControl<Modes>
        {
        }

        [Fact]
        public void EnumBitmapControlTogglesFlagsAndAsksForNamesAndEnabling()
        {
            var editor = new ModesEditor();
            editor.NameRequested += (s, e) => e.DisplayName = "Mode " + e.TargetValue;
            // Gamma may only be changed while Alpha is set.
            editor.EnabledStateRequested += (s, e) => e.ShouldEnable = e.TargetValue != Modes.Gamma || e.IsSet(Modes.Alpha);
            int changes = 0;
            editor.ValueChanged += (s, e) => changes++;
            editor.Populate();

            var boxes = AllControls(editor).OfType<CheckBox>().ToList();
            Assert.Equal(new[] { "Mode Alpha", "Mode Beta", "Mode Gamma" }, boxes.Select(b => b.Text));
            Assert.False(boxes[2].Enabled);

            boxes[0].Checked = true;
            boxes[1].Checked = true;
            Assert.Equal(Modes.Alpha | Modes.Beta, editor.Value);
            Assert.Equal(2, changes);
            Assert.True(boxes[2].Enabled);

            boxes[0].Checked = false;
            Assert.Equal(Modes.Beta, editor.Value);
            Assert.Throws<InvalidOperationException>(() => editor.EnumType = typeof(DayOfWeek));
        }

        private class Entry : IDataListGridItem
        {
            public string Name;
            public int Count;

            public string GetItemText(string gridTitle, int column)
            {
                return column == 0 ? gridTitle + ":" + Name : Count.ToString();
            }
        }

        [Fact]
        public void DataListGridShowsListItemsAndTheSelectedRow()
        {
            var grid = new DataListGrid<Entry>();
            grid.Info = new DataListGridInfo("Bindings", new DataListGridColumn("Name", 80), new DataListGridColumn("Count", 40));
            Assert.Equal(0, grid.Rows.Count);
            grid.List = new List<Entry> { new Entry { Name = "a", Count = 1 }, new Entry { Name = "b", Count = 2 } };

            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal(2, grid.Columns.Count);
            Assert.Equal("Count", CellText(grid, 0, 1));
            Assert.Equal("Bindings:b", CellText(grid, 2, 0));
            Assert.Equal("2", CellText(grid, 2, 1));

            grid.Selection.SelectRow(2, true);
            Assert.Equal(new[] { 2 }, grid.Selection.GetSelectionRegion().GetRowsIndex());
            Assert.Throws<NotSupportedException>(() => grid.GetCell(1, 0).Model.ValueModel.SetValue(new CellContext(grid, new Position(1, 0)), "x"));
        }

        private static object CellText(GridVirtual grid, int row, int col)
        {
            return new CellContext(grid, new Position(row, col), grid.GetCell(row, col)).Value;
        }

        internal static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in AllControls(c))
                    yield return inner;
            }
        }
    }
}
