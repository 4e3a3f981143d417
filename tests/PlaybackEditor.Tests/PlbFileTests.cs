using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using PlaybackEditor;
using Xunit;

namespace PlaybackEditor.Tests
{
    public class PlbFileTests
    {
        // Load(string)/Save(string) report errors in a WPF MessageBox, which Mono cannot load: the
        // tests call the stream methods they wrap (the file reading and writing itself).
        internal static void Load(MessageRecordList list, string text)
        {
            using (var stream = new MemoryStream(Encoding.ASCII.GetBytes(text)))
                Invoke(list, "Load", stream);
            list.IsModified = false;
        }

        internal static string Save(MessageRecordList list)
        {
            using (var stream = new MemoryStream())
            {
                Invoke(list, "Save", stream);
                return Encoding.ASCII.GetString(stream.ToArray());
            }
        }

        static void Invoke(MessageRecordList list, string name, Stream stream)
        {
            typeof(MessageRecordList).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(Stream) }, null)
                .Invoke(list, new object[] { stream });
        }

        // A get request (ID 0x0102, tag 7, no body) and its response (return code Ok, 2-byte body).
        const string Plb =
            "# session start\n" +
            "100 T 0102 0007 0000\n" +
            "#answer\n" +
            "I 150.5 R 01020007 \\ # split line\n" +
            "0004 0000 ABCD\n" +
            "\n" +
            "300 A 8000 0000 0000\n";

        [Fact]
        public void LoadEditSaveAndLoadAgain()
        {
            var list = new MessageRecordList();
            Load(list, Plb);
            Assert.Equal(3, list.Count);
            Assert.False(list.IsModified);
            Assert.Equal(new[] { MessageTransactionType.Request, MessageTransactionType.Response, MessageTransactionType.Autonomous }, list.Select(m => m.Type).ToArray());
            Assert.Equal(new byte[] { 1, 2, 0, 7, 0, 4, 0, 0, 0xAB, 0xCD }, list[1].Bytes);
            Assert.True(list[1].Ignore);
            Assert.Equal(150.5m, list[1].Time);
            Assert.Equal(new[] { "answer", " split line" }, list[1].Comments);
            Assert.Equal(3, list.NonWpfListControl.Count);

            // Edit: move the autonomous message to the front, retag, add a request.
            list.AdjustStartTime(-250, m => m.Type == MessageTransactionType.Autonomous);
            list.AdjustCorrTags(40, 1);
            list.Add(400m, new byte[] { 1, 3, 0, 9, 0, 0 });
            Assert.True(list.IsModified);
            Assert.Equal("Untitled*", list.Name);
            Assert.Same(list[0], list.NonWpfListControl[0]);

            string saved = Save(list);
            string[] lines = saved.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal("50 A 800000280000", lines[0]);
            Assert.Equal("# session start", lines[1]);
            Assert.Equal("100 T 010200290000", lines[2]);
            Assert.Equal("#answer", lines[3]);
            Assert.Equal("I 150.5 R 0102002900040000ABCD", lines[5]);

            var again = new MessageRecordList();
            Load(again, saved);
            Assert.Equal(list.Select(m => m.Time), again.Select(m => m.Time));
            Assert.Equal(list.Select(m => BitConverter.ToString(m.Bytes)), again.Select(m => BitConverter.ToString(m.Bytes)));
            Assert.Equal(list.Select(m => m.Ignore), again.Select(m => m.Ignore));
            Assert.Equal(list.Select(m => m.Type), again.Select(m => m.Type));
            Assert.Equal(list.Select(m => string.Join("|", m.Comments)), again.Select(m => string.Join("|", m.Comments)));
        }

        [Fact]
        public void StepTimeKeepsEachResponseAtItsOffsetFromTheRequest()
        {
            var list = new MessageRecordList();
            Load(list, "10 T 0102 0001 0000\n15 R 0102 0001 0000 0000\n40 T 0103 0002 0000\n47 R 0103 0002 0000 0000\n");

            list.StepTime(0m, 100m, m => true);

            Assert.Equal(new[] { 0m, 5m, 100m, 107m }, list.Select(m => m.Time).ToArray());
        }

        [Fact]
        public void MessageTooShortForItsHeaderShowsAsAnErrorResponse()
        {
            var msg = new MessageRecord(0m, new byte[] { 1, 2, 0 }, false);

            Assert.Equal(MessageTransactionType.Response, msg.Type);
            Assert.Equal(System.Drawing.Color.DarkRed, msg.Color);
        }
    }
}
