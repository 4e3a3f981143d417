/*
 * Models request 499, which carries a domain ID and a list of selector values, and converts it to
 * and from bytes. Pack writes the ID, a 16-bit count and each value in list order, and Unpack
 * reads that layout back. GetByteLength adds up the same parts. Send hands the request and an
 * empty DeleteDomainSelectorsResponse to an OltCommunication, and SendResult checks that a
 * successful reply echoes the domain ID. Clone and the To... methods copy the ID and a cloned list
 * into new messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class DeleteDomainSelectorsRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, Utilities.IPackable, IHasByteLength, ICloneable, IEquatable<DeleteDomainSelectorsRequest>
    {
        private ushort domainID;
        /// <summary>
        /// Created once in the constructor. From then on its entry bounds stay fixed, because the
        /// setter accepts only lists with the same bounds.
        /// </summary>
        private BoundedList<DomainSelectorValue> selectorValues;

        public DeleteDomainSelectorsRequest()
        {
            domainID = 0;
            selectorValues = new BoundedList<DomainSelectorValue>();
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the list exists before AddRange fills
        /// it.
        /// </summary>
        public DeleteDomainSelectorsRequest(ushort domainID, IEnumerable<DomainSelectorValue> selectorValues)
            : this()
        {
            DomainID = domainID;
            SelectorValues.AddRange(selectorValues);
        }

        public ushort DomainID
        {
            get { return domainID; }
            set { domainID = value; }
        }
        /// <summary>
        /// Cast to ushort to match the two-byte count that Pack writes.
        /// </summary>
        public ushort SelectorValuesCount
        {
            get { return (ushort)SelectorValues.Count; }
        }
        public BoundedList<DomainSelectorValue> SelectorValues
        {
            get { return selectorValues; }
            set
            {
                // A null list throws. A replacement must also keep the current minimum and maximum
                // entry counts, so Clone and the To... methods depend on the cloned list carrying
                // the same bounds.
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != selectorValues.MinimumEntries || value.MaximumEntries != selectorValues.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                selectorValues = value;
            }
        }
        /// <summary>
        /// DeleteDomainSelectorsResponse reports the same ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 499; }
        }

        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteDomainSelectorsResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteDomainSelectorsResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteDomainSelectorsResponse(), timeoutMs));
        }
        public bool Equals(DeleteDomainSelectorsRequest other)
        {
            if (ReferenceEquals(other, null))
                return false;

            // The lists are compared entry by entry, not by reference, and a null argument gives
            // false.
            return DomainID.Equals(other.DomainID) && SelectorValues.EntriesEqual(other.SelectorValues);
        }
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DomainID);
            writer.Write(SelectorValuesCount);

            foreach (DomainSelectorValue selectorValue in SelectorValues)
                selectorValue.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            DomainID = reader.ReadUInt16();
            ushort count = reader.ReadUInt16();

            // Clearing first lets an existing instance be reused. With a count of 0 the list stays
            // empty.
            SelectorValues.Clear();

            // Reads exactly count values. For example, a count of 2 consumes two
            // DomainSelectorValue records after the four header bytes.
            while (SelectorValues.Count < count)
            {
                var selectorValue = new DomainSelectorValue();
                selectorValue.Unpack(reader);
                SelectorValues.Add(selectorValue);
            }
        }
        public int GetByteLength()
        {
            // Two bytes each for DomainID and the count. If each value reported 3 bytes, two
            // values would give 4 + 6 = 10.
            int length = 2 + 2;

            foreach (DomainSelectorValue selectorValue in SelectorValues)
                length += selectorValue.GetByteLength();

            return length;
        }
        public DeleteDomainSelectorsRequest Clone()
        {
            return new DeleteDomainSelectorsRequest { DomainID = DomainID, SelectorValues = SelectorValues.Clone() };
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        public GetDomainSelectorsResponse ToGetResponse()
        {
            return new GetDomainSelectorsResponse { DomainID = DomainID, SelectorValues = SelectorValues.Clone() };
        }
        public SetDomainSelectorsRequest ToSetRequest()
        {
            return new SetDomainSelectorsRequest { DomainID = DomainID, SelectorValues = SelectorValues.Clone() };
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only successful sends are checked. A reply naming a different domain ID makes
                // the constructor throw IDFieldMismatchException.
                if (IsSuccess && !Request.DomainID.Equals(Response.DomainID))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! DomainID value was {0}, is now {1}", Request.DomainID, Response.DomainID));
            }
            /// <summary>
            /// Hides the base property with a cast. The cast holds for results built by the Send
            /// methods here, which pass this request and a DeleteDomainSelectorsResponse.
            /// </summary>
            public new DeleteDomainSelectorsRequest Request
            {
                get { return (DeleteDomainSelectorsRequest)base.Request; }
            }
            public new DeleteDomainSelectorsResponse Response
            {
                get { return (DeleteDomainSelectorsResponse)base.Response; }
            }
        }
    }
}
