using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using OltCommunicationLib;
using SharedControls.MessageEditor;
using SharedControls.Panels;
using SharedControls.Panels.Graphical;
using SharedControls.SourceGridHelpers;
using Xunit;

namespace SharedControls.Tests
{
    public class MoreControlsTests
    {
        [Fact]
        public void FillScreenColumnsShareTheGridWidth()
        {
            var grid = new SourceGrid.Grid { Size = new Size(400, 100) };
            // Column 0 takes half of what the 100-pixel column 1 leaves; 2 and 3 share the rest.
            var cols = new FillScreenColumns(grid, 4, 0.5, 100);
            Assert.Equal(new[] { 150, 100, 75, 75 }, Enumerable.Range(0, 4).Select(cols.GetWidth));

            // Widening a ratio column takes the width from the next ratio column.
            cols.SetWidth(0, 180);
            Assert.Equal(new[] { 180, 100, 45, 75 }, Enumerable.Range(0, 4).Select(cols.GetWidth));
            cols.SetWidth(1, 10);
            Assert.Equal(100, cols.GetWidth(1));
            Assert.Throws<ArgumentException>(() => new FillScreenColumns(grid, 2, 0.5, 0.2));
        }

        [Fact]
        public void MessageSelectorFiltersAndSelectsMessages()
        {
            using (var sel = new MessageSelector())
            {
                int changes = 0;
                sel.SelectionChanged += (s, e) => changes++;
                sel.MessageManagement = new MessageManagement(new MessageSet());

                Assert.True(sel.SelectMessageID(71));
                Assert.Equal(71, sel.SelectedMessage.MessageID);
                Assert.Equal(1, changes);

                // Every word of the filter must appear in "<id> <name>".
                ControlsTests.AllControls(sel).OfType<Utilities.SelfLabelTextBox>().Single().Text = "olt register";
                Assert.False(sel.SelectMessageID(3));
                Assert.True(sel.SelectMessageID(70));

                sel.ClearSelection();
                Assert.Null(sel.SelectedMessage);
                Assert.True(sel.SelectMessageID(3));
            }
        }

        [Fact]
        public void MessageLogDisplayFormShowsTheLoggedMessage()
        {
            var conn = new OltCommunication();
            conn.RegisterMessageSet(new MessageSet());
            byte[] bytes = MessagePacker.PackRequest(new SetOltRegisterRequest(0x10, 0x20), 9);
            Assert.Throws<ArgumentNullException>(() => new MessageLogEntry(conn, null, DateTime.Now, bytes, true));

            using (var sent = new MessageLogDisplayForm(new MessageLogEntry(conn, "OLT", DateTime.Now, bytes, true)))
            {
                sent.Show();
                var editor = ControlsTests.AllControls(sent).OfType<MessageEditorWithBytes>().Single();
                Assert.Equal(0x20u, ((SetOltRegisterRequest)editor.Message).Val);
                Assert.True(editor.ReadOnly);
                Assert.True(ControlsTests.AllControls(sent).OfType<Button>().Single(b => b.Text == "Re-Send").Visible);
            }
            // A received message is shown as a response and cannot be sent again.
            using (var received = new MessageLogDisplayForm(conn, bytes, false))
            {
                received.Show();
                Assert.False(ControlsTests.AllControls(received).OfType<Button>().Single(b => b.Text == "Re-Send").Visible);
            }
        }

        private class QueueSet : IQueueSet
        {
            public IList<byte> Sizes { get; } = new List<byte>();
        }

        private class QueueSetList : List<IQueueSet>, IQueueSetList
        {
            public IQueueSet CreateQueueSet(IList<byte> list)
            {
                var set = new QueueSet();
                foreach (byte b in list) set.Sizes.Add(b);
                return set;
            }
        }

        private class QueueInfo : IOnuQueueInfo
        {
            public IQueueSetList Links { get; } = new QueueSetList();
            public IQueueSetList Ports { get; } = new QueueSetList();
            public ushort ProductId { get; set; }
            public uint NumPorts { get; set; }
            public uint MaxLinks { get { return 8; } }
            public uint MaxUpQueues { get { return 16; } }
            public uint MaxUpQueuesPerLink { get { return 4; } }
            public uint MaxDownQueues { get { return 16; } }
            public uint MaxDownQueuesPerPort { get { return 4; } }
            public uint MaxUpQueueSize { get { return 255; } }
            public uint MaxDownQueueSize { get { return 255; } }
            public uint UpIncrement { get { return 1; } }
            public uint DownIncrement { get { return 1; } }
            public uint MaxUpBufferSize { get { return 1000; } }
            public uint MaxDownBufferSize { get { return 1000; } }
            public uint GetUpstreamBufferUsed() { return 0; }
            public uint GetDownstreamBufferUsed() { return 0; }
            public uint GetDownstreamBufferUsed(int port) { return 0; }
            public int GetMaxRemainingUpstreamBuffer() { return 1000; }
            public int GetMaxRemainingDownstreamBuffer() { return 1000; }
            public int GetMaxRemainingDownstreamBuffer(int port) { return 1000; }
            public uint GetUpQueuesUsed() { return 0; }
            public uint GetUpQueuesUsed(int link) { return 0; }
            public uint GetDownQueuesUsed() { return 0; }
            public uint GetDownQueuesUsed(int port) { return 0; }
            public int GetUpQueuesAvailable() { return 16; }
            public int GetUpQueuesAvailable(int link) { return 4; }
            public int GetDownQueuesAvailable() { return 16; }
            public int GetDownQueuesAvailable(int port) { return 4; }
        }

        [Fact]
        public void PortMapShowsTheDirectionOfTheSelectedPort()
        {
            var info = new QueueInfo { NumPorts = 2 };
            info.Links.Add(info.Links.CreateQueueSet(new byte[] { 10, 20 }));
            info.Links.Add(info.Links.CreateQueueSet(new byte[] { 30 }));
            info.Ports.Add(info.Ports.CreateQueueSet(new byte[] { 5 }));
            info.Ports.Add(info.Ports.CreateQueueSet(new byte[] { 6, 7 }));

            using (var map = new OnuPortMapControl { SuggestedSize = new Size(400, 200) })
            {
                int changes = 0;
                map.SelectionChanged += (s, e) => changes++;
                map.OnuQueueInfo = info;
                // A new map starts upstream on the network port, link 0, queue 0.
                Assert.Equal(PortType.NetworkNodeInterface, map.SelectedPort.Key);
                Assert.Equal(0, map.SelectedQueueSet);
                Assert.True(map.ClientSize.Width > 0 && map.ClientSize.Height > 0);

                map.SelectedPort = new KeyValuePair<PortType, int>(PortType.Uni, 1);
                Assert.Equal(new KeyValuePair<PortType, int>(PortType.Uni, 1), map.SelectedPort);
                using (var bmp = new Bitmap(map.Width, map.Height))
                    map.DrawToBitmap(bmp, new Rectangle(Point.Empty, map.Size));

                map.OnuQueueInfo = null;
                Assert.Equal(-1, map.SelectedQueueSet);
                Assert.Equal(0, changes);
            }
        }

        [Fact]
        public void HelpButtonKeepsItsIconSizeAndLocalizesTitleAndText()
        {
            using (var help = new HelpButton { HelpText = "Sets the rate." })
            {
                help.Size = new Size(50, 40);
                Assert.Equal(new Size(16, 16), help.Size);
                ((ILocalizable)help).LocalizableValues = new[] { "Hilfe", "Setzt die Rate." };
                Assert.Equal("Setzt die Rate.", help.HelpText);
                Assert.Equal(new[] { "Hilfe", "Setzt die Rate." }, help.LocalizableValues);
                Assert.Throws<ArgumentNullException>(() => help.HelpText = null);
            }
        }
    }
}
