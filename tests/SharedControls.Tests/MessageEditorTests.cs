using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Be.Windows.Forms;
using Ixnedex.Host.HostLibs;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using SharedControls.MessageEditor;
using Xunit;

namespace SharedControls.Tests
{
    public class MessageEditorTests
    {
        private static readonly MessageManagement Management = new MessageManagement(new MessageSet());

        /// <summary>
        /// Sets a value the way the property grid does when the user types it in (Mono's grid entry).
        /// </summary>
        private static void TypeIntoGrid(PropertyGrid grid, string label, string text)
        {
            GridItem item = grid.SelectedGridItem;
            while (item.Parent != null)
                item = item.Parent;
            GridItem field = Descendants(item).First(i => i.Label == label);
            MethodInfo setValue = field.GetType().GetMethod("SetValue", new[] { typeof(object), typeof(string).MakeByRefType() });
            object[] args = { text, null };
            Assert.True((bool)setValue.Invoke(field, args), (string)args[1]);
        }

        private static System.Collections.Generic.IEnumerable<GridItem> Descendants(GridItem item)
        {
            foreach (GridItem child in item.GridItems)
            {
                yield return child;
                foreach (GridItem inner in Descendants(child))
                    yield return inner;
            }
        }

        [Fact]
        public void EditingAFieldPacksItIntoTheMessageBytes()
        {
            using (var form = new Form())
            {
                var editor = new MessageEditorWithBytes { Dock = DockStyle.Fill };
                form.Controls.Add(editor);
                form.Show();
                editor.MessageManagement = Management;
                editor.SetMessage(new SetOltRegisterRequest(0x10, 0x20), new MessageHeader { CorrelationTag = 7 });
                editor.Repopulate();

                byte[] before = editor.MessageBytes;
                Assert.Equal(new byte[] { 0, 0, 0, 0x10, 0, 0, 0, 0x20 }, before.Skip(before.Length - 8).ToArray());

                PropertyGrid grid = ControlsTests.AllControls(editor).OfType<PropertyGrid>().First();
                TypeIntoGrid(grid, "Val", "0x1234");

                Assert.Equal(0x1234u, ((SetOltRegisterRequest)editor.Message).Val);
                byte[] after = editor.MessageBytes;
                Assert.Equal(new byte[] { 0, 0, 0, 0x10, 0, 0, 0x12, 0x34 }, after.Skip(after.Length - 8).ToArray());

                // Typing into the hex pane goes the other way, from bytes to the field.
                HexBox hex = ControlsTests.AllControls(editor).OfType<HexBox>().First(h => h.ByteProvider.Length == after.Length);
                hex.ByteProvider.WriteByte(after.Length - 1, 0x35);
                Assert.Equal(0x1235u, ((SetOltRegisterRequest)editor.Message).Val);
            }
        }

        [Fact]
        public void ResponseShowsEachHeaderRowAndTakesOneFieldEditAfterAnother()
        {
            using (var form = new Form())
            {
                var editor = new MessageEditorWithBytes { Dock = DockStyle.Fill };
                form.Controls.Add(editor);
                form.Show();
                editor.MessageManagement = Management;
                editor.SetMessageBytes(MessagePacker.PackResponse(new GetPortResponse(), 6, ReturnCodes.Ok, null), false);
                editor.Repopulate();

                PropertyGrid grid = ControlsTests.AllControls(editor).OfType<PropertyGrid>().First();
                TypeIntoGrid(grid, "Port Number", "3");
                TypeIntoGrid(grid, "Duplex", "True");
                Assert.Equal(3, ((GetPortResponse)editor.Message).Port.PortNumber);
                Assert.True(((GetPortResponse)editor.Message).Duplex);

                // After the edits the grid still shows the header rows, each under its own name.
                GridItem root = grid.SelectedGridItem;
                while (root.Parent != null)
                    root = root.Parent;
                var rows = Descendants(root).ToDictionary(i => i.Label, i => i.Value);
                Assert.Equal((ushort)6, rows["Correlation Tag"]);
                Assert.Equal(ReturnCodes.Ok, rows["Return Code"]);
            }
        }

        [Fact]
        public void MultiPartReturnCodeTypedInIsPackedWithItsSequenceNumber()
        {
            using (var form = new Form())
            {
                var editor = new MessageEditorWithBytes { Dock = DockStyle.Fill };
                form.Controls.Add(editor);
                form.Show();
                editor.MessageManagement = Management;
                editor.SetMessageBytes(MessagePacker.PackResponse(new GetPortResponse(), 6, ReturnCodes.Ok, null), false);
                editor.Repopulate();

                TypeIntoGrid(ControlsTests.AllControls(editor).OfType<PropertyGrid>().First(), "Return Code", "MultiPart");
                Assert.Equal(MessagePacker.PackResponse(new GetPortResponse(), 6, ReturnCodes.MultiPart, 0), editor.MessageBytes);
            }
        }

        [Fact]
        public void ParseMenuListsTheHeaderAndFieldsOfPackedBytes()
        {
            byte[] bytes = MessagePacker.PackRequest(new SetOltRegisterRequest(0x10, 0x20), 9);
            var items = MessageParsingMenuHelper.GetMenuItems(Management, bytes, true);

            Assert.Equal(new[] { "Parsed Message Data", "Parsed Message Data: New Window" }, items.Select(i => i.Text));
            var texts = items[0].DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToList();
            Assert.Equal("Header", texts[0]);
            Assert.Equal(3, texts.Count);
            Assert.Equal(new[] { "Parse Failure: Can't Parse" }, MessageParsingMenuHelper.GetMenuItems(Management, new byte[] { 1 }, true).Select(i => i.Text));
        }
    }
}
