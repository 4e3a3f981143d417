using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Tests.Messages
{
    /// <summary>
    /// Request of message 0x0123: a port, a link, a count, up to two entries (byte count first)
    /// and a byte list (byte count first).
    /// </summary>
    public class SetSampleRequest : PackableNotifyBase, IMessageRequest, ICloneable
    {
        public const ushort ID = 0x0123;

        private ushort port;
        private MacAddress link = new MacAddress();
        private uint count;
        private BoundedList<SampleEntry> entries = new BoundedList<SampleEntry>(0, 2);
        private BoundedList<byte> data = new BoundedList<byte>();

        public ushort Port
        {
            get { return port; }
            set { if (value == port) return; port = value; OnPropertyChanged("Port"); }
        }

        public MacAddress Link
        {
            get { return link; }
            set { if (value == null) throw new ArgumentNullException(); link = value; OnPropertyChanged("Link"); }
        }

        public uint Count
        {
            get { return count; }
            set { if (value == count) return; count = value; OnPropertyChanged(new PropertyChangedEventArgs("Count")); }
        }

        public BoundedList<SampleEntry> Entries { get { return entries; } }

        public BoundedList<byte> Data { get { return data; } }

        ushort IMessagePart.MessageID { get { return ID; } }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.Port);
            this.Link.Pack(writer);
            writer.Write(this.Count);
            writer.Write((byte)this.Entries.Count);
            for (int i = 0; i < this.Entries.Count; i++)
                this.Entries[i].Pack(writer);
            writer.Write((byte)this.Data.Count);
            for (int i = 0; i < this.Data.Count; i++)
                writer.Write(this.Data[i]);
        }

        public override void Unpack(BinaryReader reader)
        {
            try { this.Port = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Port"); }

            try { this.Link.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Link"); }

            try { this.Count = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("Count"); }

            byte entriesCount;
            try { entriesCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("EntriesCount"); }

            try
            {
                this.Entries.Clear();
                while (this.Entries.Count < entriesCount)
                {
                    SampleEntry item = new SampleEntry();
                    item.Unpack(reader);
                    this.Entries.Add(item);
                }
            }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Entries", e.FailurePath); }
            catch (Exception) { throw new MessageUnpackException("Entries"); }

            byte dataCount;
            try { dataCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("DataCount"); }

            try
            {
                this.Data.Clear();
                while (this.Data.Count < dataCount)
                    this.Data.Add(reader.ReadByte());
            }
            catch (Exception) { throw new MessageUnpackException("Data"); }
        }

        public int GetByteLength()
        {
            return 2 + 6 + 4 + 1 + 2 * this.Entries.Count + 1 + this.Data.Count;
        }

        public SetSampleRequest Clone()
        {
            SetSampleRequest c = new SetSampleRequest();
            c.Port = this.Port;
            c.Link = this.Link.Clone();
            c.Count = this.Count;
            c.Entries.SetEntries(this.Entries.Clone());
            c.Data.SetEntries(this.Data.Clone());
            return c;
        }

        object ICloneable.Clone() { return Clone(); }
    }

    /// <summary>
    /// Response of message 0x0123: the port echoed back.
    /// </summary>
    public class SetSampleResponse : PackableNotifyBase, IMessageResponse, ICloneable
    {
        private ushort port;

        public ushort Port
        {
            get { return port; }
            set { if (value == port) return; port = value; OnPropertyChanged("Port"); }
        }

        ushort IMessagePart.MessageID { get { return SetSampleRequest.ID; } }

        public override void Pack(BinaryWriter writer) { writer.Write(this.Port); }

        public override void Unpack(BinaryReader reader)
        {
            try { this.Port = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Port"); }
        }

        public int GetByteLength() { return 2; }

        public SetSampleResponse Clone() { return new SetSampleResponse() { Port = this.Port }; }

        object ICloneable.Clone() { return Clone(); }
    }

    internal class SetSampleDescriptor : MessageDescriptor
    {
        public SetSampleDescriptor()
            : base(typeof(SetSampleRequest), typeof(SetSampleResponse), SetSampleRequest.ID,
                   "SetSample", "Set Sample", "Sets the sample values", TestCategory.Instance)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new SetSample_Request_PortFieldDescriptor(),
                new SetSample_Request_LinkFieldDescriptor(),
                new SetSample_Request_CountFieldDescriptor(),
                new SetSample_Request_EntriesFieldDescriptor(),
                new SetSample_Request_DataFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new SetSample_Response_PortFieldDescriptor() };
        }
    }

    internal class SetSample_Request_PortFieldDescriptor : FieldDescriptor<ushort, SetSampleRequest>
    {
        public SetSample_Request_PortFieldDescriptor() : base("Port", "Port", "Port number") { }
        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }
        public override ushort GetValue(SetSampleRequest parent) { return parent.Port; }
        public override void SetValue(SetSampleRequest parent, ushort value) { parent.Port = value; }
    }

    internal class SetSample_Request_LinkFieldDescriptor : FieldDescriptor<MacAddress, SetSampleRequest>
    {
        public SetSample_Request_LinkFieldDescriptor() : base("Link", "Link", "Link MAC address") { }
        public override MacAddress GetValue(SetSampleRequest parent) { return parent.Link; }
        public override void SetValue(SetSampleRequest parent, MacAddress value) { parent.Link = value; }
    }

    internal class SetSample_Request_CountFieldDescriptor : FieldDescriptor<uint, SetSampleRequest>
    {
        public SetSample_Request_CountFieldDescriptor() : base("Count", "Count", "A counter") { }
        public override uint GetValue(SetSampleRequest parent) { return parent.Count; }
        public override void SetValue(SetSampleRequest parent, uint value) { parent.Count = value; }
    }

    internal class SetSample_Request_EntriesFieldDescriptor : FieldDescriptor<BoundedList<SampleEntry>, SetSampleRequest>
    {
        public SetSample_Request_EntriesFieldDescriptor() : base("Entries", "Entries", "Up to two entries") { }
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<SampleEntry>(0, 2); }
        public override BoundedList<SampleEntry> GetValue(SetSampleRequest parent) { return parent.Entries; }
    }

    internal class SetSample_Request_DataFieldDescriptor : FieldDescriptor<BoundedList<byte>, SetSampleRequest>
    {
        public SetSample_Request_DataFieldDescriptor() : base("Data", "Data", "Raw bytes") { }
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(); }
        public override BoundedList<byte> GetValue(SetSampleRequest parent) { return parent.Data; }
    }

    internal class SetSample_Response_PortFieldDescriptor : FieldDescriptor<ushort, SetSampleResponse>
    {
        public SetSample_Response_PortFieldDescriptor() : base("Port", "Port", "Port number") { }
        public override ushort GetValue(SetSampleResponse parent) { return parent.Port; }
        public override void SetValue(SetSampleResponse parent, ushort value) { parent.Port = value; }
    }
}
