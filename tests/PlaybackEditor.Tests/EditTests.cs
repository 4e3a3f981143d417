using System.Linq;
using System.Windows.Forms;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using PlaybackEditor;
using Utilities;
using Xunit;

namespace PlaybackEditor.Tests
{
    public class EditTests
    {
        static MessageRecord OnuRequest(string mac, ushort tag)
        {
            return new MessageRecord(tag, MessagePacker.PackRequest(new GetOnuInformationRequest { LinkMac = new MacAddress(mac) }, tag), true);
        }

        // Tools › Replace MACs with only the first of two MACs changed in the dialog.
        [Fact]
        public void ReplaceMacsChangesOneMacAndKeepsTheOther()
        {
            var msgMgmt = new MessageManagement(new MessageSet());
            var list = new MessageRecordList(new[] { OnuRequest("0200-0000-0A01", 1), OnuRequest("0200-0000-0B01", 2) });
            using (var frm = new FrmMacAddressReplace(list.GetMacs(msgMgmt)))
            {
                frm.Controls.OfType<DataGridView>().Single().Rows[0].Cells[1].Value = "0200-0000-0C01";
                list.ReplaceMacs(msgMgmt, frm.GetMacPairs().ToArray());
            }
            Assert.Equal(new[] { new MacAddress("0200-0000-0C01"), new MacAddress("0200-0000-0B01") }, list.GetMacs(msgMgmt));
        }

        // Copy the request, Paste it twice (each paste adds a clone), Adjust Correlation Tags 50 step 5.
        [Fact]
        public void PastedRecordsKeepTheirOwnBytes()
        {
            var request = new MessageRecord(0m, new byte[] { 1, 2, 0, 7, 0, 0 }, true);
            var list = new MessageRecordList(new[] { request, new MessageRecord(5m, new byte[] { 1, 2, 0, 7, 0, 2, 0, 0 }, false) });
            list.Add(request.Clone());
            list.Add(request.Clone());
            list.AdjustCorrTags(50, 5);
            Assert.Equal(new byte[] { 50, 55, 60, 50 }, list.Select(m => m.Bytes[3]));
        }

        // Tools › Merge of an empty playback file in front of the list, start time 20.
        [Fact]
        public void PrependingAnEmptyListShiftsOnlyByTheOffset()
        {
            var list = new MessageRecordList(new[] { new MessageRecord(10m, new byte[] { 1, 2, 0, 7, 0, 0 }, true) });
            list.Merge(new MessageRecordList(), MergeMode.Prepend, 20m);
            Assert.Equal(new[] { 30m }, list.Select(m => m.Time));
        }
    }
}
