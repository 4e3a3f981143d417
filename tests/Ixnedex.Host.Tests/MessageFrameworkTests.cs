using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.HostLibs;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Tests.Messages;
using Utilities;
using Xunit;

namespace Ixnedex.Host.Tests
{
    public class MessageFrameworkTests
    {
        private static SetSampleRequest MakeRequest()
        {
            SetSampleRequest req = new SetSampleRequest();
            req.Port = 0x0102;
            req.Link = new MacAddress(0x001122334455L);
            req.Count = 0x0A0B0C0D;
            req.Entries.Add(new SampleEntry(0x0064));
            req.Data.Add(0x0A);
            req.Data.Add(0xFF);
            return req;
        }

        [Fact]
        public void Pack_WritesFieldsBigEndian_AndUnpackReadsThemBack()
        {
            SetSampleRequest req = MakeRequest();

            byte[] bytes = req.Pack();

            Assert.Equal(new byte[]
            {
                0x01, 0x02,
                0x00, 0x11, 0x22, 0x33, 0x44, 0x55,
                0x0A, 0x0B, 0x0C, 0x0D,
                0x01, 0x00, 0x64,
                0x02, 0x0A, 0xFF,
            }, bytes);
            Assert.Equal(req.GetByteLength(), bytes.Length);

            SetSampleRequest back = new SetSampleRequest();
            back.Unpack(bytes);
            Assert.Equal(0x0102, back.Port);
            Assert.Equal(req.Link, back.Link);
            Assert.Equal(0x0A0B0C0Du, back.Count);
            Assert.Equal(0x0064, back.Entries.Single().Vid);
            Assert.Equal(new byte[] { 0x0A, 0xFF }, back.Data.ToArray());
        }

        [Fact]
        public void Unpack_ShortBuffer_NamesTheFieldThatRanOut()
        {
            byte[] bytes = MakeRequest().Pack().Take(10).ToArray();

            MessageUnpackException e = Assert.Throws<MessageUnpackException>(() => new SetSampleRequest().Unpack(bytes));

            Assert.Equal("Count", e.FailedFieldName);
        }

        [Fact]
        public void Unpack_MoreEntriesThanTheListAllows_Fails()
        {
            byte[] bytes = { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 3, 0, 1, 0, 2, 0, 3, 0 };

            MessageUnpackException e = Assert.Throws<MessageUnpackException>(() => new SetSampleRequest().Unpack(bytes));

            Assert.Equal("Entries", e.FailedFieldName);
        }

        [Fact]
        public void BoundedList_StartsAtItsMinimumAndCannotShrinkBelowIt()
        {
            BoundedList<SampleEntry> list = new BoundedList<SampleEntry>(2, 3);

            Assert.Equal(2, list.Count);
            list.Add(new SampleEntry(7));
            Assert.Throws<InvalidOperationException>(() => list.Add(new SampleEntry(8)));
            list.RemoveAt(2);
            Assert.Throws<InvalidOperationException>(() => list.RemoveAt(0));
            Assert.Throws<InvalidOperationException>(() => list.Clear());
            Assert.Throws<ArgumentNullException>(() => list[0] = null);
        }

        [Fact]
        public void BoundedList_Clone_CopiesLimitsAndClonesElements()
        {
            BoundedList<SampleEntry> list = new BoundedList<SampleEntry>(0, 4);
            list.Add(new SampleEntry(5));

            BoundedList<SampleEntry> copy = list.Clone();

            Assert.Equal(4, copy.MaximumEntries);
            Assert.NotSame(list[0], copy[0]);
            Assert.True(copy.EntriesEqual(list, (a, b) => a.Vid == b.Vid));
        }

        [Fact]
        public void ToString_PrintsEveryFieldThroughTheWalker()
        {
            SetSampleRequest req = MakeRequest();

            string text = req.ToString();

            string expected =
                "  Port: 0102" + Environment.NewLine +
                "  Link: " + req.Link + Environment.NewLine +
                "  Count: 168496141" + Environment.NewLine +
                "  Entries[]" + Environment.NewLine +
                "    Entries[0]" + Environment.NewLine +
                "      VID: 100" + Environment.NewLine +
                "  Data[]: 0A FF" + Environment.NewLine;
            Assert.Equal(expected, text);
        }

        [Fact]
        public void MessageManagement_IndexesMessagesCustomTypesAndWellKnownTypes()
        {
            MessageManagement mgmt = new MessageManagement(new TestMessageSet());

            Assert.Equal(typeof(SetSampleResponse), mgmt.GetMessageDescriptor(SetSampleRequest.ID).ResponseType);
            Assert.Null(mgmt.GetMessageDescriptor(0x0999));
            Assert.Equal("Set Sample", mgmt.GetMessageName(SetSampleRequest.ID));
            Assert.Equal("Unknown", mgmt.GetMessageName(0x0999));
            Assert.Equal("Sample Entry", mgmt.GetCustomTypeDescriptor(typeof(SampleEntry)).LongName);
            foreach (Type t in new[] { typeof(MacAddress), typeof(IpAddress), typeof(Ipv6Address), typeof(VlanTag), typeof(PortLabel), typeof(Utilities.Fields.ConditionalQueueSet) })
                Assert.IsAssignableFrom<IStructureDescriptor>(mgmt.GetCustomTypeDescriptor(t));
        }

        [Fact]
        public void Walker_UsesResponseFieldsForAResponse()
        {
            MessageManagement mgmt = new MessageManagement(new TestMessageSet());
            SetSampleResponse resp = new SetSampleResponse() { Port = 9 };

            string text = new MessagePrinter(mgmt).Print(resp);

            Assert.Equal("  Port: 9" + Environment.NewLine, text);
        }

        [Fact]
        public void MessageConverter_RefusesAnotherInputType()
        {
            MessageConverter<SetSampleRequest, SetSampleResponse> conv = new MessageConverter<SetSampleRequest, SetSampleResponse>(
                "Echo", SetSampleRequest.ID, r => new SetSampleResponse() { Port = r.Port });

            Assert.Equal(3, ((SetSampleResponse)conv.Convert(new SetSampleRequest() { Port = 3 })).Port);
            Assert.Throws<InvalidCastException>(() => conv.Convert(new SetSampleResponse()));
        }

        private class TwoParentField : FieldDescriptor<ushort, SampleEntry, SetSampleResponse>
        {
            public TwoParentField() : base("Value", "Value", "") { }
            public override ushort GetValue(SampleEntry parent) { return parent.Vid; }
            public override ushort GetValue(SetSampleResponse parent) { return parent.Port; }
        }

        [Fact]
        public void FieldDescriptorOfTwoParents_DispatchesByParentType()
        {
            IFieldDescriptor field = new TwoParentField();

            Assert.Equal((ushort)4, field.GetValue(new SampleEntry(4)));
            Assert.Equal((ushort)6, field.GetValue(new SetSampleResponse() { Port = 6 }));
            Assert.Throws<ArgumentException>(() => field.GetValue(new SetSampleRequest()));
        }
    }
}
