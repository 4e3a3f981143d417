/*
 * Models a query that sends one VLAN tag to an OLT and gets back that tag together with a list of
 * MAC addresses. The request serializes only its tag. The response serializes the tag, a 16-bit
 * count and then each address in order, and its Unpack reads the same layout back. Send hands
 * olt.Send the request plus a new response object and wraps the outcome in SendResult, whose
 * constructor throws when a successful reply echoes a different tag than the one requested.
 */
using OltCommunicationLib;
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetLogicalLinksForVlanTagRequest : PackableBase, IMessageRequest, IEquatable<GetLogicalLinksForVlanTagRequest>
    {
        /// <summary>
        /// Never null: the constructor creates one and the property setter rejects null.
        /// </summary>
        private VlanTag networkVlan;

        public GetLogicalLinksForVlanTagRequest()
        {
            this.networkVlan = new VlanTag();
        }

        /// <summary>
        /// Chaining to this() first creates a default tag, which the setter then replaces, so a
        /// null argument throws ArgumentNullException.
        /// </summary>
        public GetLogicalLinksForVlanTagRequest(VlanTag networkVlan) : this()
        {
            this.NetworkVlan = networkVlan;
        }

        public VlanTag NetworkVlan
        {
            get
            {
                return this.networkVlan;
            }
            set
            {
                if (value == null) throw new ArgumentNullException();
                this.networkVlan = value;
            }
        }

        /// <summary>
        /// Request and response both report 0x51, so the pair shares one message ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x51;
            }
        }

        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetLogicalLinksForVlanTagResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetLogicalLinksForVlanTagResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetLogicalLinksForVlanTagResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The echo check runs only on success, so a failed send yields a result without
                // throwing here.
                if (this.IsSuccess)
                {
                    // A reply carrying another tag does not answer this query, and throwing keeps
                    // its links from being reported against this request.
                    if (!this.Request.NetworkVlan.Equals(this.Response.NetworkVlan)) throw new IDFieldMismatchException(string.Format("ID field mismatch! NetworkVlan value was {0}, is now {1}", this.Request.NetworkVlan, this.Response.NetworkVlan));
                }
            }

            public new GetLogicalLinksForVlanTagRequest Request
            {
                get
                {
                    return (GetLogicalLinksForVlanTagRequest)base.Request;
                }
            }

            public new GetLogicalLinksForVlanTagResponse Response
            {
                get
                {
                    return (GetLogicalLinksForVlanTagResponse)base.Response;
                }
            }
        }

        public bool Equals(GetLogicalLinksForVlanTagRequest other)
        {
            if (other == null) return false;
            return this.NetworkVlan.Equals(other.NetworkVlan);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.NetworkVlan.Pack(writer);
        }

        /// <summary>
        /// Unpack fills the existing tag object instead of assigning a new one.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.NetworkVlan.Unpack(reader);
        }

        /// <summary>
        /// Counts 2 bytes for the tag, so every request reports a length of 2.
        /// </summary>
        public int GetByteLength()
        {
            var result = 0;
            result += 2;
            // NetworkVlan
            return result;
        }

        /// <summary>
        /// Builds a fresh request and assigns a clone of the tag through the setter rather than
        /// this instance's tag object.
        /// </summary>
        public GetLogicalLinksForVlanTagRequest Clone()
        {
            var result = new GetLogicalLinksForVlanTagRequest();
            result.NetworkVlan = this.NetworkVlan.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }

    public sealed class GetLogicalLinksForVlanTagResponse : PackableBase, IMessageResponse, IEquatable<GetLogicalLinksForVlanTagResponse>
    {
        private VlanTag networkVlan;

        /// <summary>
        /// The bounds fixed at construction matter, because the Links setter accepts only lists
        /// with the same minimum and maximum entries.
        /// </summary>
        private BoundedList<MacAddress> links;

        public GetLogicalLinksForVlanTagResponse()
        {
            this.networkVlan = new VlanTag();
            this.links = new BoundedList<MacAddress>();
        }

        public VlanTag NetworkVlan
        {
            get
            {
                return this.networkVlan;
            }
            set
            {
                if (value == null) throw new ArgumentNullException();
                this.networkVlan = value;
            }
        }

        /// <summary>
        /// Narrows Count to the 16-bit width that Pack writes as the count field.
        /// </summary>
        public UInt16 LinksCount
        {
            get
            {
                return (UInt16)this.Links.Count;
            }
        }

        public BoundedList<MacAddress> Links
        {
            get
            {
                return this.links;
            }
            set
            {
                if (value == null) throw new ArgumentNullException();
                // A replacement list must carry identical MinimumEntries and MaximumEntries, so a
                // list that differs only in its maximum throws ArgumentException.
                if (value.MinimumEntries != this.links.MinimumEntries || value.MaximumEntries != this.links.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.links = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x51;
            }
        }

        public bool Equals(GetLogicalLinksForVlanTagResponse other)
        {
            if (other == null) return false;
            // Links are compared entry by entry with EntriesEqual, not by list reference.
            return this.NetworkVlan.Equals(other.NetworkVlan) && this.Links.EntriesEqual(other.Links);
        }

        /// <summary>
        /// The layout is tag, then 16-bit link count, then each address in list order, and Unpack
        /// reads back in exactly this order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.NetworkVlan.Pack(writer);
            writer.Write(this.LinksCount);
            for (var i = 0; i < this.Links.Count; i++)
            {
                this.Links[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            this.NetworkVlan.Unpack(reader);
            var numLinks = reader.ReadUInt16();
            // Clearing first means that unpacking into a reused response replaces the old links
            // instead of appending to them.
            this.Links.Clear();
            // Each pass adds one address until the list holds the count read above, so a count of
            // 0 leaves the list empty.
            while (this.Links.Count < numLinks)
            {
                var item = new MacAddress();
                item.Unpack(reader);
                this.Links.Add(item);
            }
        }

        /// <summary>
        /// Adds 2 bytes for the tag, 2 for the count and 6 per address; with 3 links that is 2 + 2
        /// + 18 = 22 bytes.
        /// </summary>
        public int GetByteLength()
        {
            var result = 0;
            result += 2;
            // NetworkVlan
            result += 2;
            // LinksCount
            result += 6 * this.Links.Count;// Links
            return result;
        }

        public GetLogicalLinksForVlanTagResponse Clone()
        {
            var result = new GetLogicalLinksForVlanTagResponse();
            result.NetworkVlan = this.NetworkVlan.Clone();
            // Assigning through the setter runs the bounds check on the cloned list.
            result.Links = this.Links.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
