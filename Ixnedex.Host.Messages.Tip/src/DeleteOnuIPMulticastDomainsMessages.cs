/*
 * Defines message 431, which asks an OLT to delete multicast domains from one ONU by listing their
 * one-byte IDs, together with the reply that echoes the ONU address. The request is packed as the
 * 6-byte ONU, a count byte and one byte per ID. Unpack reads that layout back into the existing
 * objects. Send pairs the request with a fresh response, and SendResult throws when a successful
 * reply names a different ONU.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Request
    public sealed class DeleteOnuIPMulticastDomainsRequest : PackableBase, IMessageRequest, IEquatable<DeleteOnuIPMulticastDomainsRequest>
    {
        MacAddress onu;
        /// <summary>
        /// Each ID is a single byte on the wire, unlike the structured entries of message 430.
        /// </summary>
        BoundedList<Byte> domainIDs;

        public DeleteOnuIPMulticastDomainsRequest()
        {
            onu = new MacAddress();
            // Created with the parameterless BoundedList constructor; the DomainIDs setter later
            // only accepts lists with these same bounds.
            domainIDs = new BoundedList<Byte>();
        }

        /// <summary>
        /// Chains to this() so both fields exist before the address is set and the IDs are
        /// appended; the MacAddress is kept by reference.
        /// </summary>
        public DeleteOnuIPMulticastDomainsRequest(MacAddress onu, IEnumerable<Byte> domainIDs)
            :this()
        {
            Onu = onu;
            DomainIDs.AddRange(domainIDs);
        }

        #region Properties
        public MacAddress Onu {
            get { return onu; }
            set {
                if (value == null) {
                    throw new ArgumentNullException();
                }
                onu = value;
            }
        }
        
        /// <summary>
        /// Returns the number of elements in DomainIDs
        /// </summary>
        public Byte DomainIDsCount
        {
            // Cast to a byte because Pack writes the count in one byte; five IDs give 5.
            get { return ((Byte)(DomainIDs.Count)); }
        }
        
        public BoundedList<Byte> DomainIDs {
            get { return domainIDs; }
            set {
                if (value == null) throw new System.ArgumentNullException();
                // Bounds must equal the current list's, which Clone depends on when it assigns the
                // cloned list.
                if (value.MinimumEntries != domainIDs.MinimumEntries || value.MaximumEntries != domainIDs.MaximumEntries) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                domainIDs = value;
            }
        }
        ushort IMessagePart.MessageID {
            get { return 431; }
        }
        #endregion
        
        #region Sends
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteOnuIPMulticastDomainsResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteOnuIPMulticastDomainsResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteOnuIPMulticastDomainsResponse(), timeoutMs));
        }
        /// <summary>
        /// Represents the result of sending a DeleteOnuIPMulticastDomainsRequest
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // On success, a reply whose ONU differs from the request's raises
                // IDFieldMismatchException out of this constructor and so out of Send.
                if ((this.IsSuccess) && (!Request.Onu.Equals(Response.Onu))) {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
                }
            }
            
            public new DeleteOnuIPMulticastDomainsRequest Request
            {
                get { return (DeleteOnuIPMulticastDomainsRequest)(base.Request); }
            }
            
            public new DeleteOnuIPMulticastDomainsResponse Response
            {
                get { return (DeleteOnuIPMulticastDomainsResponse)(base.Response); }
            }
        }
        #endregion

        #region Equals and GetHashCode Implementation
        public bool Equals(DeleteOnuIPMulticastDomainsRequest other)
        {
            if(other == null) return false;
            return true
                && Onu.Equals(other.Onu)
                && DomainIDs.EntriesEqual(other.DomainIDs)
                ;
        }

        #endregion


        /// <summary>
        /// Layout is ONU, count, then each ID byte in list order. Deleting IDs 1 and 4 gives 6 + 1
        /// + 2 = 9 bytes, which GetByteLength reproduces.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
            writer.Write(this.DomainIDsCount);
            for (int i = 0; i < DomainIDs.Count; ++i) {
                writer.Write(DomainIDs[i]);
            }
        }
        public override void Unpack(BinaryReader reader)
        {
            Onu.Unpack(reader);
            Byte _DomainIDsCount = reader.ReadByte();
            // Clearing first makes unpacking into a reused request replace earlier IDs; the loop
            // then reads exactly the stated number of bytes.
            DomainIDs.Clear();
            while (DomainIDs.Count < _DomainIDsCount) {
                Byte element = reader.ReadByte();
                DomainIDs.Add(element);
            }
        }

        #region IHasByteLength Members

        public int GetByteLength()
        {
            int size = 0;
            size += 6; // Onu
            size += 1; //  DomainIDsCount
            // Each ID adds one byte, so the list count is added directly.
            size += DomainIDs.Count;
            return size;
        }

        #endregion
        #region ICloneable Members
        public DeleteOnuIPMulticastDomainsRequest Clone()
        {
            DeleteOnuIPMulticastDomainsRequest copy = new DeleteOnuIPMulticastDomainsRequest();
            // Clones the address and list into the new request; the DomainIDs setter requires the
            // clone to keep the original bounds.
            copy.Onu = this.Onu.Clone();
            copy.DomainIDs = this.DomainIDs.Clone();

            return copy;
        }
        object ICloneable.Clone() { return Clone(); }
        #endregion

    }
    #endregion
    #region Response
    public sealed class DeleteOnuIPMulticastDomainsResponse : PackableBase, IMessageResponse, IEquatable<DeleteOnuIPMulticastDomainsResponse>
    {
        MacAddress onu;

        public DeleteOnuIPMulticastDomainsResponse()
        {
            onu = new MacAddress();
        }

        #region Properties
        public MacAddress Onu {
            get { return onu; }
            set {
                if (value == null) {
                    throw new ArgumentNullException();
                }
                onu = value;
            }
        }
        ushort IMessagePart.MessageID {
            get { return 431; }
        }
        #endregion
        #region Equals and GetHashCode Implementation
        public bool Equals(DeleteOnuIPMulticastDomainsResponse other)
        {
            if (other == null) return false;
            return true
                && Onu.Equals(other.Onu)
                ;
        }

        #endregion


        /// <summary>
        /// Only the 6-byte ONU is sent back, matching GetByteLength below.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            Onu.Unpack(reader);
        }

        #region IHasByteLength Members

        public int GetByteLength()
        {
            int size = 0;
            size += 6; // Onu
            return size;
        }

        #endregion
        #region ICloneable Members
        public DeleteOnuIPMulticastDomainsResponse Clone()
        {
            DeleteOnuIPMulticastDomainsResponse copy = new DeleteOnuIPMulticastDomainsResponse();
            copy.Onu = this.Onu.Clone();

            return copy;
        }
        object ICloneable.Clone() { return Clone(); }
        #endregion

    }
    #endregion
}
