using System;
using System.Collections.Generic;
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
    public class DiffTests
    {
        static MessageRecord Request(IMessageRequest request, ushort tag)
        {
            return new MessageRecord(0m, MessagePacker.PackRequest(request, tag), true);
        }

        static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in AllNodes(node.Nodes))
                    yield return child;
            }
        }

        [Fact]
        public void DiffOfTwoListsLinesUpMessagesAndMarksChangedFields()
        {
            var oltInfo = Request(new GetOltInformationRequest(), 1);
            var onuA = Request(new GetOnuInformationRequest { LinkMac = new MacAddress("0200-0000-0A01") }, 2);
            var left = new MessageRecordList(new[] { oltInfo, onuA, Request(new GetOltInformationRequest(), 3) });
            var onuB = Request(new GetOnuInformationRequest { LinkMac = new MacAddress("0200-0000-0B01") }, 9);
            var right = new MessageRecordList(new[] { Request(new GetOltInformationRequest(), 7), onuB, Request(new GetListOfDiscoveredLinksRequest(), 10) });

            var diff = new MessageSetDiff(left, right);

            Assert.Equal(new[] { MessageSetDiff.DiffType.Same, MessageSetDiff.DiffType.Changed, MessageSetDiff.DiffType.LeftOnly, MessageSetDiff.DiffType.RightOnly },
                diff.Entries.Select(e => e.Type).ToArray());
            Assert.Same(onuA, diff.Entries[1].Left);
            Assert.Same(onuB, diff.Entries[1].Right);

            // Field level: the changed pair differs in its correlation tag and its link MAC only.
            var treeDiff = new MessageTreeDiff();
            treeDiff.DiffMessages(new MessageManagement(new MessageSet()), onuA, onuB);
            var marked = AllNodes(treeDiff.Controls.OfType<TreeView>().Single().Nodes).Where(n => n.BackColor == System.Drawing.Color.Red).Select(n => n.Text).ToList();
            Assert.Equal(new[] { "Correlation Tag: 2 / 9", "Link MAC: 020000000A01 / 020000000B01" }, marked);
        }
    }
}
