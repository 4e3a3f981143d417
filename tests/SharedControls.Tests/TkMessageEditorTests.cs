using System.ComponentModel;
using System.Linq;
using AutoPacker;
using SharedControls.TkMessageEditor;
using VelvaLin;
using VelvaLin.Security;
using Xunit;

namespace SharedControls.Tests
{
    public class TkMessageEditorTests
    {
        [Fact]
        public void LegacyEditorShowsHeaderAndTheFieldsOfTheMessageKind()
        {
            var msg = new TkOltDefaultEncryptionMode { keyExchangeTimeout = 5 };
            var header = new TkMessageHeader { MessageID = 393, CorrelationTag = 4 };
            var info = new TkMessageEditorInfo
            {
                MessageInstance = msg,
                MessageType = MessageTypes.SetMessage,
                ShownFieldsMask = PackAttributes.AlwaysPackAndUnpack,
                EditableFieldsMask = PackAttributes.AlwaysPackAndUnpack,
                MessageHeader = header,
            };
            var descriptor = new TkMessageTypeDescriptor(info, false);
            PropertyDescriptorCollection props = descriptor.GetProperties();

            Assert.Equal(new[] { "Message ID", "Correlation Tag", "Target Port", "Mode", "Key Exchange Timeout" },
                props.Cast<PropertyDescriptor>().Select(p => p.DisplayName));
            PropertyDescriptor timeout = props.Cast<PropertyDescriptor>().Single(p => p.DisplayName == "Key Exchange Timeout");
            Assert.Equal((ushort)5, timeout.GetValue(descriptor.GetPropertyOwner(timeout)));
            timeout.SetValue(msg, timeout.Converter.ConvertFromString("30"));
            Assert.Equal(30, msg.keyExchangeTimeout);
            Assert.True(props.Cast<PropertyDescriptor>().First().IsReadOnly);
        }
    }
}
