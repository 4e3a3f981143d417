using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PlaybackEditor;
using SourceGrid;
using Xunit;

namespace PlaybackEditor.Tests
{
    public class MessageListTests
    {
        static object CellValue(GridVirtual grid, int row, int col)
        {
            return grid.GetCell(row, col).Model.ValueModel.GetValue(new CellContext(grid, new Position(row, col)));
        }

        // The message column's header text (MessageRecord.DisplayHeader) asks the WPF MainWindow for
        // the message set, which Mono cannot load: the form is shown, the cells are read, not painted.
        [Fact]
        public void ListShowsTheMessagesInAForm()
        {
            var list = new MessageList { Dock = DockStyle.Fill };
            var request = new MessageRecord(10m, new byte[] { 1, 2, 0, 7, 0, 0 }, true);
            var response = new MessageRecord(20m, new byte[] { 1, 2, 0, 7, 0, 2, 0, 0, 0xAB, 0xCD }, false) { Ignore = true };
            list.Add(response);
            list.Add(request);
            list.SortByTime();

            using (var form = new Form { ClientSize = new Size(500, 300) })
            {
                form.Controls.Add(list);
                form.Show();

                var grid = list.Controls.OfType<GridVirtual>().Single();
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("Time (ms)", CellValue(grid, 0, 1));
                Assert.Equal(10m, CellValue(grid, 1, 1));
                Assert.Same(response, CellValue(grid, 2, 2));
                Assert.Equal(false, CellValue(grid, 2, 0));
                Assert.Equal(25, grid.Rows.GetHeight(1));

                list.Select(m => m.Ignore);
                Assert.Equal(new[] { response }, list.SelectedMessages);
                Assert.Same(response, list.SelectedMessage);
                list.InvertSelection();
                Assert.Equal(new[] { request }, list.SelectedMessages);
            }
        }
    }
}
