using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace OltMessagesTests
{
    /// <summary>
    /// A one-field message (a 16-bit value each way) for driving OltCommunication; 0x8003 is its
    /// autonomous form.
    /// </summary>
    public class EchoRequest : PackableBase, IMessageRequest
    {
        public const ushort ID = 0x0042;
        public ushort Value;
        public ushort MessageID { get { return ID; } }
        public override void Pack(BinaryWriter writer) { writer.Write(Value); }
        public override void Unpack(BinaryReader reader) { Value = reader.ReadUInt16(); }
        public int GetByteLength() { return 2; }
        public object Clone() { return new EchoRequest { Value = Value }; }
    }

    public class EchoResponse : PackableBase, IMessageResponse
    {
        public ushort Value;
        public virtual ushort MessageID { get { return EchoRequest.ID; } }
        public override void Pack(BinaryWriter writer) { writer.Write(Value); }
        public override void Unpack(BinaryReader reader) { Value = reader.ReadUInt16(); }
        public int GetByteLength() { return 2; }
        public object Clone() { return new EchoResponse { Value = Value }; }
    }

    public class AlertResponse : EchoResponse
    {
        public const ushort ID = 0x8003;
        public override ushort MessageID { get { return ID; } }
    }

    public class TestMessageSet : IMessageSet
    {
        public string ShortName { get { return "Test"; } }
        public string LongName { get { return "Test"; } }
        public string Description { get { return ""; } }

        public IEnumerable<IMessageDescriptor> GetMessages()
        {
            return new IMessageDescriptor[] { new EchoDescriptor(), new AlertDescriptor() };
        }

        public IEnumerable<ICustomTypeDescriptor> GetCustomTypes() { yield break; }

        public IEnumerable<ICategory> GetCategories() { yield break; }

        private class EchoDescriptor : MessageDescriptor
        {
            public EchoDescriptor() : base(typeof(EchoRequest), typeof(EchoResponse), EchoRequest.ID, "Echo", "Echo", "", null) { }
        }

        private class AlertDescriptor : MessageDescriptor
        {
            public AlertDescriptor() : base(typeof(EchoRequest), typeof(AlertResponse), AlertResponse.ID, "Alert", "Alert", "", null) { }
        }
    }
}
