using System;
using AutoPacker;
using MeldeRo;
using OltCommunicationLib;
using Utilities;
using VelvaLin;
using VelvaLin.OltManagement;
using OltMessages;
using Xunit;

namespace OltMessagesTests
{
    public class MessageCatalogueTests
    {
        [Fact]
        public void AutoPackMessage_PacksHeaderAndFieldsAndUnpacksTheReply()
        {
            var msg = new HostIfVlanStuffing();
            msg.SetToSetMessage();
            msg.InsertTags = 1;

            byte[] packed = msg.Pack(5);

            ushort id = (ushort)MessageIds.SetVlanStuffingOption;
            Assert.Equal(new byte[] { (byte)(id >> 8), (byte)id, 0, 5, 0, 3, 1, 0, 0 }, packed);

            msg.SetToGetMessage();
            id = (ushort)MessageIds.GetVlanStuffingOption;
            msg.Unpack(new byte[] { (byte)(id >> 8), (byte)id, 0, 6, 0, 5, 0, 0, 2, 0, 0 });
            Assert.Equal(2, msg.InsertTags);
        }

        [Fact]
        public void Message_FailedReturnCodeInTheReplyThrows()
        {
            var msg = new ResetOnuDefaults(new MacAddress("00:0D:B6:01:02:03"));
            ushort id = (ushort)MessageIds.ResetOnuDefaults;

            var ex = Assert.Throws<FailedReturnCodeException>(() => msg.Unpack(new byte[] { (byte)(id >> 8), (byte)id, 0, 1, 0, 2, 0, (byte)OltCommunicationLib.ReturnCodes.ParameterOutOfRange }));

            Assert.Equal(OltCommunicationLib.ReturnCodes.ParameterOutOfRange, ex.ReturnCode);
        }

        [Fact]
        public void TkMessage_PacksAndUnpacksItsCountedList()
        {
            var msg = new TkOltFieldSelectors();
            msg.fields.Add(new TkOltFieldSelector { refCount = 3, layerSelect = 2, dwordOffset = 1, lsb = 4, bitWidth = 8 });

            byte[] packed = TkMessagePacker.PackRequest(msg, MessageTypes.Request, 0x55);
            Assert.Equal(new byte[] { 0x01, 0xCB, 0x00, 0x55, 0x00, 0x07, 0x01, 0x00, 0x03, 0x02, 0x01, 0x04, 0x08 }, packed);

            var parsed = (TkOltFieldSelectors)TkMessagePacker.UnpackSent(packed).Message;
            Assert.Equal(1, parsed.fields.Count);
            Assert.Equal(8, parsed.fields[0].bitWidth);
        }

        [Fact]
        public void MeldeRoClassifier_FindsTheClassAndKindOfAMessageId()
        {
            Assert.Equal(typeof(TkOltFieldSelectors), TkMessageClassifierAttribute.GetMessageType(0x01CC));
            Assert.Equal(MessageTypes.Acknowledgement, TkMessageClassifierAttribute.GetAssocType(0x01CC));
            Assert.Null(TkMessageClassifierAttribute.GetMessageType(0x7FFF));
        }
    }
}
