/*
 * Defines message 431, which removes a set of multicast domain IDs from one ONU identified by its
 * MAC address. The request packs a 6-byte MAC, a one-byte count, and then one byte per domain ID;
 * the response echoes only the MAC. Sending goes through OltCommunication with a blank response to
 * fill, and SendResult rejects a successful reply whose MAC differs from the request's. The
 * descriptor classes at the end expose the same fields generically by name, with Onu marked as the
 * ID field and the count as read-only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
    public class DeleteOnuIPMulticastDomainsRequest : PackableNotifyBase, IMessageRequest, IEquatable<DeleteOnuIPMulticastDomainsRequest>
    {
        /// <summary>
        /// Both fields are created in the constructor and their setters refuse null, so Pack,
        /// Unpack, Equals and Clone can use them without null checks.
        /// </summary>
        private MacAddress onu;
        /// <summary>
        /// The list's entry bounds are fixed by this default construction, and the DomainIDs setter
        /// only accepts replacement lists with the same bounds.
        /// </summary>
        private BoundedList<byte> domainIDs;
    
        public DeleteOnuIPMulticastDomainsRequest() : base()
        {
            this.onu = new MacAddress();
            domainIDs = new BoundedList<byte>();
        }
    
        /// <summary>
        /// Appends the given IDs to the empty list created by the parameterless constructor,
        /// keeping their order.
        /// </summary>
        public DeleteOnuIPMulticastDomainsRequest(MacAddress onu, IEnumerable<byte> domainIDs) : this()
        {
            this.Onu = onu;
            DomainIDs.AddRange(domainIDs);
        }
    
        public DeleteOnuIPMulticastDomainsRequest(MacAddress onu, params byte[] domainIDs) : this()
        {
            this.Onu = onu;
            DomainIDs.AddRange(domainIDs);
        }
    
        /// <summary>
        /// Target ONU
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return onu;
            }
            set
            {
                // Assigning an equal value returns before OnPropertyChanged, so listeners hear
                // only about real changes. This equality check runs before the null check.
                if (value == this.Onu) return;
                if (value == null) throw new ArgumentNullException();
                onu = value;
                OnPropertyChanged("Onu");
            }
        }
        /// <summary>
        /// Number of elements in Domain I Ds
        /// </summary>
        public byte DomainIDsCount
        {
            get
            {
                // Derived from the list size rather than stored, so it cannot fall out of step
                // with DomainIDs. It is narrowed to a byte because the wire format gives the count
                // one byte.
                return (byte)DomainIDs.Count;
            }
        }
        /// <summary>
        /// ONU multicast domain IDs
        /// </summary>
        public BoundedList<byte> DomainIDs
        {
            get
            {
                return domainIDs;
            }
            set
            {
                // Only a different list instance counts as a change; assigning the same object
                // raises no notification.
                if (object.ReferenceEquals(value, this.DomainIDs)) return;
                if (value == null) throw new ArgumentNullException();
                // Keeps the entry limits set at construction, so swapping in a new list cannot
                // change them.
                if (value.MinimumEntries != domainIDs.MinimumEntries ||
                    value.MaximumEntries != domainIDs.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                domainIDs = value;
                OnPropertyChanged("DomainIDs");
            }
        }
    
        #region IMessagePart Members
    
        /// <summary>
        /// 431 (0x01AF)
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 431;
            }
        }
    
        #endregion
    
        /// <summary>
        /// Each overload sends this request with a new, empty DeleteOnuIPMulticastDomainsResponse
        /// to be filled from the reply. The Send variants add ThrowErrorExceptions on top of
        /// TrySend.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteOnuIPMulticastDomainsResponse()));
        }
    
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
    
        /// <summary>
        /// Same as above, but the timeout is given as a TimeSpan; the next pair takes it in
        /// milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteOnuIPMulticastDomainsResponse(), timeout));
        }
    
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
    
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteOnuIPMulticastDomainsResponse(), timeoutMs));
        }
    
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
    
        public bool Equals(DeleteOnuIPMulticastDomainsRequest other)
        {
            if (object.ReferenceEquals(other, null)) return false;
            // Compares the MAC and the list entries, not the list instances, so two separately
            // built requests with the same IDs in the same order are equal.
            return (Onu.Equals(other.Onu)) && (DomainIDs.EntriesEqual(other.DomainIDs));
        }
    
        ///////////////////////////////////////////// IPackable Methods /////////////////////////////////////////////
    
        public override void Pack(BinaryWriter writer)
        {
            // The field order here must match Unpack and GetByteLength: MAC, count byte, then the
            // IDs. For example, a MAC with IDs {1, 7} writes 6 + 1 + 2 = 9 bytes.
            Onu.Pack(writer);
            writer.Write(DomainIDsCount);
            for (int i = 0; i < DomainIDs.Count; i++)
            {
                writer.Write(DomainIDs[i]);
            }
        }
    
        public override void Unpack(BinaryReader reader)
        {
            // Each field is read inside its own try block, so any read failure, such as the stream
            // ending early, becomes a MessageUnpackException naming that field.
            try
            {
                Onu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Onu");
            }
            byte domainIDsCountTmp = default(byte);
            try
            {
                domainIDsCountTmp = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DomainIDsCount");
            }
            try
            {
                // Clearing first means unpacking into a reused object replaces the old IDs instead
                // of appending to them. The loop then reads exactly the count just read, so a
                // count of 0 leaves the list empty.
                DomainIDs.Clear();
                while (DomainIDs.Count < domainIDsCountTmp)
                {
                    byte temp = reader.ReadByte();
                    DomainIDs.Add(temp);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DomainIDs");
            }
        }
    
        public virtual int GetByteLength()
        {
            // Mirrors Pack: 6 bytes for the MAC, 1 for the count, and 1 per ID.
            int length = 0;
            length += (int)6;
            length += (int)1;
            length += DomainIDs.Count;
            return length;
        }
    
        #region ICloneable Members
    
        public DeleteOnuIPMulticastDomainsRequest Clone()
        {
            DeleteOnuIPMulticastDomainsRequest tmp = new DeleteOnuIPMulticastDomainsRequest();
            // Clones both the MAC and the list, so edits to the copy do not reach this request.
            tmp.Onu = Onu.Clone();
            tmp.DomainIDs = DomainIDs.Clone();
            return tmp;
        }
    
        object ICloneable.Clone()
        {
            return Clone();
        }
    
        #endregion ICloneable Members
    
    
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Because this check throws inside the constructor, even TrySend raises
                // IDFieldMismatchException when a successful reply names a different ONU.
                if (IsSuccess && !Request.Onu.Equals(Response.Onu))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
                }
            }
            /// <summary>
            /// These casts rely on every TrySend above pairing this request with a
            /// DeleteOnuIPMulticastDomainsResponse.
            /// </summary>
            public new DeleteOnuIPMulticastDomainsRequest Request
            {
                get
                {
                    return (DeleteOnuIPMulticastDomainsRequest)base.Request;
                }
            }
            public new DeleteOnuIPMulticastDomainsResponse Response
            {
                get
                {
                    return (DeleteOnuIPMulticastDomainsResponse)base.Response;
                }
            }
        }
    }
    
    
    /// <summary>
    /// Carries only the ONU MAC, so its wire form is the 6-byte address and nothing else.
    /// </summary>
    public class DeleteOnuIPMulticastDomainsResponse : PackableNotifyBase, IMessageResponse, IEquatable<DeleteOnuIPMulticastDomainsResponse>
    {
        private MacAddress onu;
    
        public DeleteOnuIPMulticastDomainsResponse() : base()
        {
            this.onu = new MacAddress();
        }
    
        /// <summary>
        /// Target ONU
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return onu;
            }
            set
            {
                if (value == this.Onu) return;
                if (value == null) throw new ArgumentNullException();
                onu = value;
                OnPropertyChanged("Onu");
            }
        }
    
        #region IMessagePart Members
    
        /// <summary>
        /// 431 (0x01AF)
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 431;
            }
        }
    
        #endregion
    
        public bool Equals(DeleteOnuIPMulticastDomainsResponse other)
        {
            if (object.ReferenceEquals(other, null)) return false;
            return (Onu.Equals(other.Onu));
        }
    
        ///////////////////////////////////////////// IPackable Methods /////////////////////////////////////////////
    
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
        }
    
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Onu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Onu");
            }
        }
    
        public virtual int GetByteLength()
        {
            int length = 0;
            // A fixed 6 bytes: the MAC written by Pack.
            length += (int)6;
            return length;
        }
    
        #region ICloneable Members
    
        public DeleteOnuIPMulticastDomainsResponse Clone()
        {
            DeleteOnuIPMulticastDomainsResponse tmp = new DeleteOnuIPMulticastDomainsResponse();
            tmp.Onu = Onu.Clone();
            return tmp;
        }
    
        object ICloneable.Clone()
        {
            return Clone();
        }
    
        #endregion ICloneable Members
    
    }
    
    
    internal class DeleteOnuIPMulticastDomainsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers the request and response types under ID 431, with their names, descriptions
        /// and the Igmp category.
        /// </summary>
        public DeleteOnuIPMulticastDomainsDescriptor() : base(typeof(DeleteOnuIPMulticastDomainsRequest), typeof(DeleteOnuIPMulticastDomainsResponse), (ushort) 431, "DeleteOnuIPMulticastDomains", "Delete ONU IP Multicast Domains", "Delete ONU Multicast Domains", Categories.Igmp)
        {
        }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // No converters are offered in either direction; each call returns a new, empty
                // array.
                return new IMessageConverter[] {};
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {};
            }
        }
        /// <remarks>Includes fields marked obsolete</remarks>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists the same three fields as GetRequestFields, in wire order.
            return new IFieldDescriptor[] {
                    new DeleteOnuIPMulticastDomains_IDField_OnuFieldDescriptor(),
                    new DeleteOnuIPMulticastDomains_Request_DomainIDsCountFieldDescriptor(),
                    new DeleteOnuIPMulticastDomains_Request_DomainIDsFieldDescriptor()};
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Onu is the only ID field, which matches the MAC that SendResult checks.
            return new IFieldDescriptor[] {
                    new DeleteOnuIPMulticastDomains_IDField_OnuFieldDescriptor()};
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                    new DeleteOnuIPMulticastDomains_IDField_OnuFieldDescriptor(),
                    new DeleteOnuIPMulticastDomains_Request_DomainIDsCountFieldDescriptor(),
                    new DeleteOnuIPMulticastDomains_Request_DomainIDsFieldDescriptor()};
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response exposes only Onu, since that is its only data.
            return new IFieldDescriptor[] {
                    new DeleteOnuIPMulticastDomains_IDField_OnuFieldDescriptor()};
        }
    }
    
        /// <summary>
        /// A single descriptor serves both message types, reading and writing Onu on whichever
        /// object it is given.
        /// </summary>
        internal class DeleteOnuIPMulticastDomains_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, DeleteOnuIPMulticastDomainsRequest, DeleteOnuIPMulticastDomainsResponse>
        {
            public DeleteOnuIPMulticastDomains_IDField_OnuFieldDescriptor() : base ("Onu", "ONU", "Target ONU")
            { }
            public override MacAddress GetValue(DeleteOnuIPMulticastDomainsRequest parent) { return parent.Onu; }
            public override void SetValue(DeleteOnuIPMulticastDomainsRequest parent, MacAddress value) { parent.Onu = value; }
            public override MacAddress GetValue(DeleteOnuIPMulticastDomainsResponse parent) { return parent.Onu; }
            public override void SetValue(DeleteOnuIPMulticastDomainsResponse parent, MacAddress value) { parent.Onu = value; }
        }
        internal class DeleteOnuIPMulticastDomains_Request_DomainIDsCountFieldDescriptor : FieldDescriptor<byte, DeleteOnuIPMulticastDomainsRequest>
        {
            public DeleteOnuIPMulticastDomains_Request_DomainIDsCountFieldDescriptor() : base ("DomainIDsCount", "Domain I Ds Count", "Number of elements in Domain I Ds")
            { }
            /// <summary>
            /// Read-only because the count is derived from DomainIDs; to change the count, change
            /// the list.
            /// </summary>
            public override bool CanSetValue { get { return false; } }
            public override byte GetValue(DeleteOnuIPMulticastDomainsRequest parent) { return parent.DomainIDsCount; }
        }
        internal class DeleteOnuIPMulticastDomains_Request_DomainIDsFieldDescriptor : FieldDescriptor<BoundedList<byte>, DeleteOnuIPMulticastDomainsRequest>
        {
            public DeleteOnuIPMulticastDomains_Request_DomainIDsFieldDescriptor() : base ("DomainIDs", "Domain I Ds", "ONU multicast domain IDs")
            { }
            public override IListFieldInfo GetListInfo()
            {
                // Links the list field to the count descriptor that reports its length.
                return new ListFieldInfo<byte>(null, null, new DeleteOnuIPMulticastDomains_Request_DomainIDsCountFieldDescriptor());
            }
            public override BoundedList<byte> GetValue(DeleteOnuIPMulticastDomainsRequest parent) { return parent.DomainIDs; }
            public override void SetValue(DeleteOnuIPMulticastDomainsRequest parent, BoundedList<byte> value) { parent.DomainIDs = value; }
        }
}
