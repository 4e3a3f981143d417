/*
 * Defines a request with no payload and a response that carries a list of DomainUsage entries,
 * both under message code 381. A caller builds the request and calls a Send overload. Send passes
 * the request and a new empty response to the OltCommunication object, then wraps the result in a
 * SendResult with typed Request and Response views. The response's wire form is its entries packed
 * back to back, so the message length alone decides how many entries are unpacked.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    using Ixnedex.Host.Messages.Tip.Structures;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;

    public sealed class GetAllDomainsRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<GetAllDomainsRequest>
    {
        public GetAllDomainsRequest()
        {
        }

        /// <summary>
        /// Matches the response's MessageID of 381.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 381; } }

        /// <summary>
        /// The three overloads differ only in how a timeout is given, and each passes a new empty
        /// GetAllDomainsResponse alongside the request.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetAllDomainsResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetAllDomainsResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetAllDomainsResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                bool success = base.IsSuccess;
            }

            /// <summary>
            /// These casts assume the wrapped result holds the objects Send passed in; any other
            /// type throws InvalidCastException.
            /// </summary>
            public new GetAllDomainsRequest Request { get { return (GetAllDomainsRequest)base.Request; } }
            public new GetAllDomainsResponse Response { get { return (GetAllDomainsResponse)base.Response; } }
        }

        /// <summary>
        /// The request has no fields, so any non-null instance counts as equal to this one.
        /// </summary>
        public bool Equals(GetAllDomainsRequest other)
        {
            if(ReferenceEquals(other, null)) { return false; }
            return true;
        }

        /// <summary>
        /// Pack writes nothing and Unpack reads nothing, which agrees with GetByteLength returning
        /// 0.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public int GetByteLength()
        {
            int tempResult = 0;
            return tempResult;
        }

        public GetAllDomainsRequest Clone()
        {
            GetAllDomainsRequest result = new GetAllDomainsRequest();
            return result;
        }

        Object ICloneable.Clone()
        {
            return this.Clone();
        }
    }

    public sealed class GetAllDomainsResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<GetAllDomainsResponse>
    {
        private BoundedList<DomainUsage> domains;

        public GetAllDomainsResponse()
        {
            this.domains = new BoundedList<DomainUsage>();
        }

        public BoundedList<DomainUsage> Domains
        {
            get
            {
                return this.domains;
            }

            set
            {
                // The new list must have the same MinimumEntries and MaximumEntries as the current
                // one, so the bounds set in the constructor carry through every replacement.
                if(value==null) { throw new ArgumentNullException(); }
                if((value.MinimumEntries != domains.MinimumEntries) || (value.MaximumEntries != domains.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.domains = value;
            }
        }

        ushort IMessagePart.MessageID { get { return 381; } }

        public bool Equals(GetAllDomainsResponse other)
        {
            if(ReferenceEquals(other, null)) { return false; }
            if(this.Domains.EntriesEqual(other.Domains) != true) { return false; }
            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            // No count is written before the entries, so the reader depends on where the stream
            // ends.
            for(int i = 0; i < this.Domains.Count; i++) { this.Domains[i].Pack(writer); }
        }

        public override void Unpack(BinaryReader reader)
        {
            // Clearing first keeps a reused response from mixing old entries with new ones.
            this.Domains.Clear();
            // Entries are read until the stream position reaches its length, so the stream must
            // end exactly where this message ends; an empty stream gives an empty list.
            while(reader.BaseStream.Position < reader.BaseStream.Length)
            {
                DomainUsage value = new DomainUsage();
                value.Unpack(reader);
                this.Domains.Add(value);
            }
        }

        public int GetByteLength()
        {
            int tempResult = 0;
            // Sums each entry's own length; for example, three entries of 8 bytes each give 24.
            for(int i = 0; i < this.Domains.Count; tempResult += this.Domains[i++].GetByteLength()) {}
            return tempResult;
        }

        public GetAllDomainsResponse Clone()
        {
            GetAllDomainsResponse result = new GetAllDomainsResponse();
            // The assignment goes through the Domains setter, so the cloned list must keep the
            // same entry bounds or the setter throws.
            result.Domains = this.Domains.Clone();
            return result;
        }

        Object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
