/*
 * Defines the reply to the IPv6 binding query and the metadata that describes the whole exchange.
 * The response carries the queried ClientAddr, a 16-bit entry count and that many
 * IPv6AddressBasedBinding records. Pack and Unpack keep this order, and the count is derived from
 * Entries rather than stored. GetBindingByIpv6AddressDescriptor registers the request and response
 * types under the GetBindingByIpv6Address opcode. Three field descriptors give by-name get and set
 * access to ClientAddr, EntriesCount and Entries, with ClientAddr as the ID field shared by both
 * messages.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetBindingByIpv6AddressResponse
        : PackableNotifyBase,
        IMessageResponse, IBytePackable, IEquatable<GetBindingByIpv6AddressResponse>
    {
        #region PackableBase Implementation

        public override void Pack(BinaryWriter writer)
        {
            ClientAddr.Pack(writer);
            // EntriesCount is Entries.Count cast to ushort. It is written as two bytes ahead of
            // the records so that Unpack knows how many records to read.
            writer.Write(EntriesCount);
            for (int i = 0; i < Entries.Count; i++)
                Entries[i].Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                ClientAddr.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ClientAddr");
            }

            ushort entriesCount = 0;
            try
            {
                entriesCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EntriesCount");
            }
            // Only a MessageUnpackException from a record is rewrapped, with Entries placed in
            // front of the record's own failure path; any other exception type passes through
            // unwrapped.
            try
            {
                // Clearing first makes unpacking replace the list rather than append to it. If a
                // record fails midway, Entries keeps the records read before it, and a count of 0
                // leaves the list empty.
                this.Entries.Clear();
                while (this.Entries.Count < entriesCount)
                {
                    var localEntries = new IPv6AddressBasedBinding();
                    localEntries.Unpack(reader);
                    this.Entries.Add(localEntries);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Entries", e.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            var length = 0;
            // ClientAddr
            length += 16;
            length += 2;
            // Each binding record counts as 26 bytes. Example: 3 entries give 16 + 2 + 3 * 26 = 96
            // bytes.
            length += 26 * Entries.Count;

            return length;
        }
        #endregion

        #region Object implementation

        public new GetBindingByIpv6AddressResponse Clone()
        {
            var ret = new GetBindingByIpv6AddressResponse();

            ret.ClientAddr = this.ClientAddr.Clone();
            // Both fields are deep-copied. The cloned list is assigned through the Entries setter,
            // which requires its MinimumEntries and MaximumEntries to match the new response's
            // list.
            ret.Entries = this.Entries.Clone();

            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(GetBindingByIpv6AddressResponse other)
        {
            if ((object)other == null)
                return false;

            if (!this.ClientAddr.Equals(other.ClientAddr))
                return false;
            // Lists are compared by their entries, not by reference.
            if (!this.Entries.EntriesEqual(other.Entries))
                return false;

            return true;
        }

        #endregion // Object implementation

        public GetBindingByIpv6AddressResponse()
        {
            clientAddr = new Ipv6Address();
            // Both fields start non-null. The BoundedList bounds chosen here are the ones the
            // Entries setter later enforces on any replacement.
            entries = new BoundedList<IPv6AddressBasedBinding>();
        }

        #region Message Fields

        // GetBindingByIpv6Address_IDField_ClientAddr

        /// <summary>
        /// Client IPv6 address
        /// </summary>
        private Ipv6Address clientAddr;
        public Ipv6Address ClientAddr
        {
            get { return clientAddr; }
            set
            {
                if (value == this.ClientAddr)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                this.clientAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClientAddr"));
            }
        }
        // GetBindingByIpv6Address_Response_EntriesCount

        public ushort EntriesCount => (ushort)Entries.Count;

        // GetBindingByIpv6Address_Response_Entries
        private BoundedList<IPv6AddressBasedBinding> entries;
        public BoundedList<IPv6AddressBasedBinding> Entries
        {
            get { return entries; }
            set
            {
                if (value == this.Entries)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // A replacement list must carry the same minimum and maximum entry bounds, so the
                // bounds fixed at construction hold for the object's lifetime.
                if (value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.entries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }
        #endregion

        #region IMessagePart implementation

        ushort IMessagePart.MessageID { get { return (ushort)OpCode.GetBindingByIpv6Address; } }

        #endregion
    }

    internal class GetBindingByIpv6AddressDescriptor : MessageDescriptor
    {
        public GetBindingByIpv6AddressDescriptor()
            : base(typeof(GetBindingByIpv6AddressRequest), typeof(GetBindingByIpv6AddressResponse), (ushort)OpCode.GetBindingByIpv6Address, "GetBindingByIpv6Address", "Get Binding by IPv6 Address", "Get IPv6 binding information based on IPv6 address", Categories.Layer3)
        {
        }

        /// <summary>
        /// No converters are registered for either direction.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters => new IMessageConverter[] { }
            ;

        public override IEnumerable<IMessageConverter> ResponseConverters => new IMessageConverter[] { }
            ;

        /// <summary>
        /// Each call returns new descriptor instances, listed in wire order: ClientAddr,
        /// EntriesCount, Entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() =>
            new IFieldDescriptor[] { new GetBindingByIpv6Address_IDField_ClientAddrFieldDescriptor(),
                new GetBindingByIpv6Address_Response_EntriesCountFieldDescriptor(),
                new GetBindingByIpv6Address_Response_EntriesFieldDescriptor()
            }
            ;

        /// <summary>
        /// ClientAddr is the only ID field, matching the value that SendResult requires the
        /// response to echo.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() =>
            new IFieldDescriptor[] { new GetBindingByIpv6Address_IDField_ClientAddrFieldDescriptor()
            }
            ;

        /// <summary>
        /// A request carries only ClientAddr; the response fields repeat it and add the count and
        /// the list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() =>
            new IFieldDescriptor[] { new GetBindingByIpv6Address_IDField_ClientAddrFieldDescriptor()
            }
            ;

        public override IEnumerable<IFieldDescriptor> GetResponseFields() =>
            new IFieldDescriptor[] { new GetBindingByIpv6Address_IDField_ClientAddrFieldDescriptor(),
                new GetBindingByIpv6Address_Response_EntriesCountFieldDescriptor(),
                new GetBindingByIpv6Address_Response_EntriesFieldDescriptor()
            }
            ;

    }

    /// <summary>
    /// One descriptor serves both message types, since each has its own ClientAddr property with
    /// the same meaning.
    /// </summary>
    internal class GetBindingByIpv6Address_IDField_ClientAddrFieldDescriptor : FieldDescriptor<Ipv6Address, GetBindingByIpv6AddressRequest, GetBindingByIpv6AddressResponse>
    {
        public GetBindingByIpv6Address_IDField_ClientAddrFieldDescriptor()
            : base("ClientAddr", "Client Addr", "Client IPv6 address")
        {
        }

        public override Ipv6Address GetValue(GetBindingByIpv6AddressRequest parent) => parent.ClientAddr;

        public override void SetValue(GetBindingByIpv6AddressRequest parent, Ipv6Address value) => parent.ClientAddr = value;

        public override Ipv6Address GetValue(GetBindingByIpv6AddressResponse parent) => parent.ClientAddr;

        public override void SetValue(GetBindingByIpv6AddressResponse parent, Ipv6Address value) => parent.ClientAddr = value;
    }
    internal class GetBindingByIpv6Address_Response_EntriesCountFieldDescriptor : FieldDescriptor<UInt16, GetBindingByIpv6AddressResponse>
    {
        public GetBindingByIpv6Address_Response_EntriesCountFieldDescriptor()
            : base("EntriesCount", "Entries Count", "Number of elements in Entries")
        {
        }

        /// <summary>
        /// Read-only because the count is derived from Entries.Count and has no setter.
        /// </summary>
        public override bool CanSetValue => false;

        public override UInt16 GetValue(GetBindingByIpv6AddressResponse parent) => parent.EntriesCount;

    }
    internal class GetBindingByIpv6Address_Response_EntriesFieldDescriptor : FieldDescriptor<BoundedList<Ixnedex.Host.Messages.Tip.Structures.IPv6AddressBasedBinding>, GetBindingByIpv6AddressResponse>
    {
        public GetBindingByIpv6Address_Response_EntriesFieldDescriptor()
            : base("Entries", "Entries", "All matching binding entries")
        {
        }

        /// <summary>
        /// Links the list to the EntriesCount descriptor so that consumers can pair the list with
        /// the field that counts it.
        /// </summary>
        public override IListFieldInfo GetListInfo() => new ListFieldInfo<IPv6AddressBasedBinding>(null, null, new GetBindingByIpv6Address_Response_EntriesCountFieldDescriptor());

        public override BoundedList<Ixnedex.Host.Messages.Tip.Structures.IPv6AddressBasedBinding> GetValue(GetBindingByIpv6AddressResponse parent) => parent.Entries;

        public override void SetValue(GetBindingByIpv6AddressResponse parent, BoundedList<Ixnedex.Host.Messages.Tip.Structures.IPv6AddressBasedBinding> value) => parent.Entries = value;
    }
}
