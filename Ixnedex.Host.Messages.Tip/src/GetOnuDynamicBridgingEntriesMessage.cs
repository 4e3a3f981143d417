/*
 * Defines the request and response pair that queries the dynamically learned MAC entries of one
 * ONU port. The request carries only a PortLabel. Send hands the request to OltCommunication
 * together with a newly created, empty response and wraps the outcome in SendResult. On success,
 * SendResult checks that the reply names the same port as the request. Both classes report one
 * message ID and serialize through Pack, Unpack and GetByteLength, which must agree on field order
 * and sizes. The response body is the port followed by a count-prefixed list of MAC addresses.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Extensions;
using Utilities;

// details for get ONU bridging entries msg1,2
namespace Ixnedex.Host.Messages.Tip
{
    [CLSCompliant(true)]
    public sealed class GetOnuDynamicBridgingEntriesRequest : PackableBase, IMessageRequest, IEquatable<GetOnuDynamicBridgingEntriesRequest>
    {
        /// <summary>
        /// Never null: the constructor creates it and only the Port setter replaces it, and that
        /// setter rejects null, so Pack, Unpack, Equals and Clone dereference it without checks.
        /// </summary>
        private PortLabel port;

        public GetOnuDynamicBridgingEntriesRequest()
        {
            port = new PortLabel();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, then assigns through the property, so a
        /// null argument raises ArgumentNullException instead of being stored.
        /// </summary>
        public GetOnuDynamicBridgingEntriesRequest(PortLabel port):this()
        {
            Port = port;
        }

        public PortLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                port = value;
            }
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 0x0035; }
        }

        #endregion

        #region Send Methods

        // Send is a method that simply calles the sends in OltCommunication class.

        public SendResult Send(OltCommunication olt)
        {
            // Each overload passes a newly created response as the target for the reply; the three
            // overloads differ only in how the timeout is given.
            return new SendResult(olt.Send(this, new GetOnuDynamicBridgingEntriesResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuDynamicBridgingEntriesResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuDynamicBridgingEntriesResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Only successful exchanges are checked: if the port in the response differs from the
            /// port sent, the constructor throws IDFieldMismatchException, so a caller never
            /// receives a successful result whose reply names another port.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess && !Request.Port.Equals(Response.Port))
                {
                    throw new IDFieldMismatchException((string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port)));
                }
            }

            public new GetOnuDynamicBridgingEntriesRequest Request
            {
                get
                {
                    // The cast relies on the base result holding the request that Send passed in;
                    // any other type would raise InvalidCastException here.
                    return (GetOnuDynamicBridgingEntriesRequest)base.Request;
                }
            }

            public new GetOnuDynamicBridgingEntriesResponse Response
            {
                get
                {
                    return (GetOnuDynamicBridgingEntriesResponse)base.Response;
                }
            }
        }


        #endregion

        #region Object Methods

        public bool Equals(GetOnuDynamicBridgingEntriesRequest other)
        {

            if (other == null) { return false; }

            return this.Port.Equals(other.Port);
        }
        #endregion
        #region Pack/Unpack Methods

        public override void Pack(BinaryWriter writer)
        {

            // Port is the whole body of this request, so Pack and Unpack each touch only it and
            // GetByteLength equals Port's own length.
            Port.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {

            Port.Unpack(reader);
        }


        public int GetByteLength()
        {
            int length = 0;

            length += Port.GetByteLength();

            return length;
        }

        #endregion

        #region ICloneable Members

        public GetOnuDynamicBridgingEntriesRequest Clone()
        {
            // Builds through the default constructor, then assigns the result of Port.Clone()
            // instead of sharing this object's Port reference.
            GetOnuDynamicBridgingEntriesRequest clone = new GetOnuDynamicBridgingEntriesRequest();
            clone.Port = Port.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

    }

    [CLSCompliant(true)]
    public sealed class GetOnuDynamicBridgingEntriesResponse : PackableBase, IMessageResponse, IEquatable<GetOnuDynamicBridgingEntriesResponse>
    {
        private PortLabel port;
        /// <summary>
        /// Starts empty; the setter only accepts a replacement whose MinimumEntries and
        /// MaximumEntries match this list's, so those bounds stay as the constructor set them.
        /// </summary>
        private BoundedList<MacAddress> dynamicMacs;

        public GetOnuDynamicBridgingEntriesResponse()
        {
            port = new PortLabel();
            dynamicMacs = new BoundedList<MacAddress>();

        }

        public PortLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                port = value;
            }
        }


        public ushort DynamicMacsCount
        {
            get
            {
                // Narrowed to ushort because Pack writes the count as a 16-bit value ahead of the
                // entries.
                return (ushort)DynamicMacs.Count;
            }
        }


        public BoundedList<MacAddress> DynamicMacs
        {
            get
            {
                return dynamicMacs;
            }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != dynamicMacs.MinimumEntries || value.MaximumEntries != dynamicMacs.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                dynamicMacs = value;
            }
        }


        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 0x0035; }
        }

        #endregion


        #region Object Methods

        public bool Equals(GetOnuDynamicBridgingEntriesResponse other)
        {

            if (other == null) { return false; }

            return this.Port.Equals(other.Port) &&
                   this.DynamicMacs.EntriesEqual(other.DynamicMacs);
        }
        #endregion
        #region Pack/Unpack Methods

        public override void Pack(BinaryWriter writer)
        {

            Port.Pack(writer);
            // Wire layout is Port, a 16-bit entry count, then each MacAddress in list order;
            // Unpack reads in exactly this order, so the two must change together.
            writer.Write((UInt16)DynamicMacsCount);
            for (int i = 0; i < DynamicMacs.Count; i++)
            {
                DynamicMacs[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {

            Port.Unpack(reader);
            ushort count = (ushort)reader.ReadUInt16();
            // Cleared first, so unpacking into a reused response replaces earlier entries rather
            // than appending to them; the loop then reads exactly count addresses, and a count of
            // zero leaves the list empty.
            DynamicMacs.Clear();
            while (DynamicMacs.Count < count)
            {
                MacAddress item = new MacAddress();
                item.Unpack(reader);
                DynamicMacs.Add(item);
            }
        }


        public int GetByteLength()
        {
            int length = 0;

            length += Port.GetByteLength();
            length += sizeof(UInt16);
            // Each MacAddress is counted as six bytes, which must match what MacAddress.Pack
            // writes; for example, three entries give Port's length plus 2 plus 18.
            length += (sizeof(byte) * 6) * DynamicMacs.Count;

            return length;
        }

        #endregion

        #region ICloneable Members

        public GetOnuDynamicBridgingEntriesResponse Clone()
        {
            GetOnuDynamicBridgingEntriesResponse clone = new GetOnuDynamicBridgingEntriesResponse();
            clone.Port = Port.Clone();
            // Goes through the DynamicMacs setter, so this succeeds only if the cloned list keeps
            // the same MinimumEntries and MaximumEntries as the new response's empty list;
            // otherwise ArgumentException is thrown.
            clone.DynamicMacs = DynamicMacs.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
}
