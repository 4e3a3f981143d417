/*
 * Models the reply to message 52, which carries a PortLabel and a counted list of MAC addresses.
 * Pack writes the port, then a 16-bit entry count, then each MAC in list order. Unpack reads them
 * back in that order and reports failures as MessageUnpackException naming the field that failed.
 * The descriptor pairs this reply with GetOnuStaticBridgingEntriesObsolete30Request under ID 52
 * and offers no converters. In that descriptor, Port is the only ID and request field, and the
 * count field is read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOnuStaticBridgingEntriesObsolete30Response :
        PackableNotifyBase,
        IMessageResponse,
        IEquatable<GetOnuStaticBridgingEntriesObsolete30Response>
    {
        private PortLabel port;
        private BoundedList<MacAddress> staticMacs;

        /// <summary>
        /// Both fields start non-null, and the setters reject null, so Pack, Unpack and Equals can
        /// dereference them without checks.
        /// </summary>
        public GetOnuStaticBridgingEntriesObsolete30Response()
        {
            port = new PortLabel();
            staticMacs = new BoundedList<MacAddress>();
        }

        /// <summary>
        /// Assigning a value that compares equal with == returns early, so no change notification
        /// fires.
        /// </summary>
        public PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == Port) return;
                if (value == null) throw new ArgumentNullException();
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// Derived from the list on every read rather than stored, so it cannot drift from the
        /// entries that Pack writes.
        /// </summary>
        public UInt16 StaticMacsCount { get { return (UInt16)StaticMacs.Count; } }

        /// <summary>
        /// A replacement list must have the same MinimumEntries and MaximumEntries as the current
        /// one, so the list's bounds can never change through this setter.
        /// </summary>
        public BoundedList<MacAddress> StaticMacs
        {
            get { return staticMacs; }
            set
            {
                if (value == StaticMacs) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != staticMacs.MinimumEntries || value.MaximumEntries != staticMacs.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                staticMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StaticMacs"));
            }
        }

        UInt16 IMessagePart.MessageID { get { return 52; } }

        /// <summary>
        /// Compares list contents with EntriesEqual rather than list references, so two replies
        /// with equal MACs in the same order compare equal.
        /// </summary>
        public bool Equals(GetOnuStaticBridgingEntriesObsolete30Response other)
        {
            if (other == null) return false;
            return Port.Equals(other.Port)
                && StaticMacs.EntriesEqual(other.StaticMacs);
        }

        /// <summary>
        /// The count goes out before the entries so that Unpack knows how many MACs to read.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            writer.Write(StaticMacsCount);

            for (int i = 0; i < StaticMacs.Count; i++)
            {
                StaticMacs[i].Pack(writer);
            }
        }

        /// <summary>
        /// Must read fields in the same order that Pack writes them.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // A Port failure is rethrown with "Port" plus the inner failure path, so the error
                // shows where inside Port the failure happened.
                Port.Unpack(reader);
            }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Port", ex.FailurePath); }

            UInt16 localStaticMacsCount = 0;
            try
            {
                localStaticMacsCount = reader.ReadUInt16();
            }
            catch (Exception) { throw new MessageUnpackException("StaticMacsCount"); }

            try
            {
                // Clearing first keeps reused instances from appending to old entries; a count of
                // 0 leaves the list empty.
                StaticMacs.Clear();
                // Loops until the list holds the announced number of entries. Any exception in the
                // loop, including one from Add, is reported only as "StaticMacs", without an inner
                // path.
                while (StaticMacs.Count < localStaticMacsCount)
                {
                    MacAddress tempStaticMacs = new MacAddress();
                    tempStaticMacs.Unpack(reader);
                    StaticMacs.Add(tempStaticMacs);
                }
            }
            catch (Exception) { throw new MessageUnpackException("StaticMacs"); }
        }

        /// <summary>
        /// Counts a fixed 8 bytes for Port, 2 for the count and 6 per MAC. For example, 3 entries
        /// give 8 + 2 + 18 = 28.
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 result = 0;
            result += 8;
            result += 2;
            result += 6 * StaticMacs.Count;
            return result;
        }

        /// <summary>
        /// Goes through the setters, so the cloned list must keep the original's bounds or the
        /// StaticMacs setter throws.
        /// </summary>
        public GetOnuStaticBridgingEntriesObsolete30Response Clone()
        {
            GetOnuStaticBridgingEntriesObsolete30Response result = new GetOnuStaticBridgingEntriesObsolete30Response();
            result.Port = Port.Clone();
            result.StaticMacs = StaticMacs.Clone();
            return result;
        }

        object ICloneable.Clone() { return this.Clone(); }
    }

    /// <summary>
    /// Pairs the request and response under ID 52 in the ClassificationObsolete category, with
    /// empty converter lists.
    /// </summary>
    class GetOnuStaticBridgingEntriesObsolete30Descriptor : MessageDescriptor
    {
        public GetOnuStaticBridgingEntriesObsolete30Descriptor()
            : base(typeof(GetOnuStaticBridgingEntriesObsolete30Request), typeof(GetOnuStaticBridgingEntriesObsolete30Response), 52, "GetOnuStaticBridgingEntriesObsolete30", "Get ONU Static Bridging Entries – Obsolete(3.0)", "Get ONU static bridging entries", Categories.ClassificationObsolete) { }

        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }

        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[3];
            fields[0] = new GetOnuStaticBridgingEntriesObsolete30_IDField_PortFieldDescriptor();
            fields[1] = new GetOnuStaticBridgingEntriesObsolete30_Response_StaticMacsCountFieldDescriptor();
            fields[2] = new GetOnuStaticBridgingEntriesObsolete30_Response_StaticMacsFieldDescriptor();
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[1];
            fields[0] = new GetOnuStaticBridgingEntriesObsolete30_IDField_PortFieldDescriptor();
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[1];
            fields[0] = new GetOnuStaticBridgingEntriesObsolete30_IDField_PortFieldDescriptor();
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[3];
            fields[0] = new GetOnuStaticBridgingEntriesObsolete30_IDField_PortFieldDescriptor();
            fields[1] = new GetOnuStaticBridgingEntriesObsolete30_Response_StaticMacsCountFieldDescriptor();
            fields[2] = new GetOnuStaticBridgingEntriesObsolete30_Response_StaticMacsFieldDescriptor();
            return fields;
        }
    }

    /// <summary>
    /// Shares the Port field between the request and this response.
    /// </summary>
    class GetOnuStaticBridgingEntriesObsolete30_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, GetOnuStaticBridgingEntriesObsolete30Request, GetOnuStaticBridgingEntriesObsolete30Response>
    {
        public GetOnuStaticBridgingEntriesObsolete30_IDField_PortFieldDescriptor()
            : base("Port", "Port", "Port to get entries for") { }

        public override PortLabel GetValue(GetOnuStaticBridgingEntriesObsolete30Request parent) { return parent.Port; }

        public override void SetValue(GetOnuStaticBridgingEntriesObsolete30Request parent, PortLabel value) { parent.Port = value; }

        public override PortLabel GetValue(GetOnuStaticBridgingEntriesObsolete30Response parent) { return parent.Port; }

        public override void SetValue(GetOnuStaticBridgingEntriesObsolete30Response parent, PortLabel value) { parent.Port = value; }
    }
    /// <summary>
    /// Read-only, because the value is always derived from the list's length.
    /// </summary>
    class GetOnuStaticBridgingEntriesObsolete30_Response_StaticMacsCountFieldDescriptor : FieldDescriptor<UInt16, GetOnuStaticBridgingEntriesObsolete30Response>
    {
        public GetOnuStaticBridgingEntriesObsolete30_Response_StaticMacsCountFieldDescriptor()
            : base("StaticMacsCount", "Static Macs Count", "Number of elements in Static Macs") { }

        public override Boolean CanSetValue { get { return false; } }

        public override UInt16 GetValue(GetOnuStaticBridgingEntriesObsolete30Response parent) { return parent.StaticMacsCount; }
    }
    class GetOnuStaticBridgingEntriesObsolete30_Response_StaticMacsFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>, GetOnuStaticBridgingEntriesObsolete30Response>
    {
        public GetOnuStaticBridgingEntriesObsolete30_Response_StaticMacsFieldDescriptor()
            : base("StaticMacs", "Static Macs", "Dynamic bridging entries for link") { }

        /// <summary>
        /// Links the list to its count descriptor so tools can show how many entries it holds; the
        /// other list-info arguments are left null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<MacAddress>(null, null, new GetOnuStaticBridgingEntriesObsolete30_Response_StaticMacsCountFieldDescriptor(), null);
        }

        public override BoundedList<MacAddress> GetValue(GetOnuStaticBridgingEntriesObsolete30Response parent) { return parent.StaticMacs; }

        public override void SetValue(GetOnuStaticBridgingEntriesObsolete30Response parent, BoundedList<MacAddress> value) { parent.StaticMacs = value; }
    }
}
