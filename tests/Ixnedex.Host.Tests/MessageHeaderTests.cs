using System.Collections.Generic;
using Ixnedex.Host.HostLibs;
using OltCommunicationLib;
using Xunit;

namespace Ixnedex.Host.Tests
{
    public class MessageHeaderTests
    {
        [Fact]
        public void RequestHeader_PacksSixBytesBigEndian_AndUnpacksAsSent()
        {
            MessageHeader header = new MessageHeader() { MessageID = 0x0123, CorrelationTag = 0x0405, MessageLength = 0x0010 };

            byte[] bytes = header.Pack();

            Assert.Equal(new byte[] { 0x01, 0x23, 0x04, 0x05, 0x00, 0x10 }, bytes);
            MessageHeader back = MessageHeader.Unpack(bytes, true);
            Assert.Equal(0x0123, back.MessageID);
            Assert.Equal(0x0405, back.CorrelationTag);
            Assert.False(back.HasReturnCode);
            Assert.Equal(0x16, back.GetMessageLengthWithHeader());
        }

        [Fact]
        public void MultiPartResponseHeader_CarriesReturnCodeAndSequenceNumber()
        {
            MessageHeader header = new MessageHeader() { MessageID = 0x0123, CorrelationTag = 1, MessageLength = 4, ReturnCode = ReturnCodes.MultiPart, SequenceNumber = 7 };

            byte[] bytes = header.Pack();
            MessageHeader back = MessageHeader.Unpack(bytes, false);

            Assert.Equal(10, bytes.Length);
            Assert.Equal(ReturnCodes.MultiPart, back.ReturnCode);
            Assert.Equal(7, back.SequenceNumber);
            Assert.True(back.IsReturnCodeValid);
            Assert.Equal(10, back.GetHeaderSize());
        }

        [Fact]
        public void ResponseHeader_WithErrorCode_HasNoSequenceNumberAndIsNotValid()
        {
            byte[] bytes = { 0x01, 0x23, 0x00, 0x01, 0x00, 0x02, 0x00, 0x03, 0xAA, 0xBB };

            MessageHeader back = MessageHeader.Unpack(bytes, false);

            Assert.Equal(ReturnCodes.ParameterOutOfRange, back.ReturnCode);
            Assert.False(back.HasSequenceNumber);
            Assert.False(back.IsReturnCodeValid);
            Assert.Equal("Parameter Out of Range", back.GetReturnCodeName());
        }

        [Fact]
        public void AutonomousHeader_HasNoReturnCode()
        {
            byte[] bytes = { 0x80, 0x01, 0x00, 0x00, 0x00, 0x02, 0x00, 0x00 };

            MessageHeader back = MessageHeader.Unpack(bytes, false);

            Assert.True(back.IsMessageIDAutonomous);
            Assert.False(back.HasReturnCode);
            Assert.Equal(6, back.GetHeaderSize());
        }

        [Fact]
        public void TruncatedHeader_UnpacksToNull()
        {
            Assert.Null(MessageHeader.Unpack(new byte[] { 0x01, 0x23, 0x00 }, true));
        }

        [Fact]
        public void HeaderWalker_ReportsThePresentPartsInWireOrder()
        {
            MessageHeader header = new MessageHeader() { MessageID = 5, CorrelationTag = 6, MessageLength = 2, ReturnCode = ReturnCodes.Ok };
            List<string> names = new List<string>();

            new HeaderWalker(header).Walk((value, name) => names.Add(name + "=" + value));

            Assert.Equal(new[] { "Message ID=5", "Correlation Tag=6", "Message Length=2", "Return Code=Ok" }, names);
        }
    }
}
