/*
 * Models the request that deletes rules for a destination: a destination ID, a flags byte and a
 * bounded list of link rules, with binary packing, sizing, equality, cloning, conversion to
 * related messages, and sending. Pack, Unpack and GetByteLength must agree on one layout: a
 * two-byte DestID, a one-byte Flags value, a one-byte link count, then each link's own bytes. Send
 * hands the request and an empty DeleteDestinationRulesResponse to the communication object and
 * wraps the outcome in SendResult, which checks that the reply names the same DestID.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class DeleteDestinationRulesRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<DeleteDestinationRulesRequest>
    {
        /// <summary>
        /// Starts with no flags and an empty list, so Links is never null and the Links setter
        /// always has bounds to compare against.
        /// </summary>
        public DeleteDestinationRulesRequest()
        {
            this.flags = OltGlobalRulesFlags.None;
            this.links = new BoundedList<DestRulesLink>();
        }

        /// <summary>
        /// Runs the parameterless constructor first so that the list exists before AddRange appends
        /// the given links.
        /// </summary>
        public DeleteDestinationRulesRequest(
            ushort destID,
            OltGlobalRulesFlags flags,
            IEnumerable<DestRulesLink> links)
            : this()
        {
            this.DestID = destID;
            this.Flags = flags;
            this.Links.AddRange(links);
        }

        private ushort destID;
        public ushort DestID
        {
            get { return this.destID; }
            set { this.destID = value; }
        }

        private OltGlobalRulesFlags flags;
        public OltGlobalRulesFlags Flags
        {
            get { return this.flags; }
            set { this.flags = value; }
        }

        /// <summary>
        /// Derived from the list on each read; the byte cast keeps only the low eight bits, so a
        /// count of 256 would read as 0.
        /// </summary>
        public byte LinksCount
        {
            get { return (byte)this.Links.Count; }
        }

        private BoundedList<DestRulesLink> links;
        public BoundedList<DestRulesLink> Links
        {
            get { return this.links; }
            // Only a list with the same bounds can replace the current one, so the limits from
            // construction stay in force; Clone assigns through this setter, so the cloned list
            // must keep those bounds.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != this.links.MinimumEntries || value.MaximumEntries != this.links.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.links = value;
            }
        }

        /// <summary>
        /// Typed wrapper around the communication result. When IsSuccess is true, the constructor
        /// throws IDFieldMismatchException if the reply's DestID differs from the request's (for
        /// example, 7 sent and 9 returned); otherwise it skips the check.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess)
                {
                    if (!this.Request.DestID.Equals(this.Response.DestID))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", this.Request.DestID, this.Response.DestID));
                    }
                }
            }

            /// <summary>
            /// In the Send overloads below, the base result holds this request and a
            /// DeleteDestinationRulesResponse, which are the types these casts expect.
            /// </summary>
            public new DeleteDestinationRulesRequest Request
            {
                get { return (DeleteDestinationRulesRequest)base.Request; }
            }

            public new DeleteDestinationRulesResponse Response
            {
                get { return (DeleteDestinationRulesResponse)base.Response; }
            }
        }

        /// <summary>
        /// A new empty response is supplied for olt to fill; the three overloads differ only in how
        /// the timeout is given.
        /// </summary>
        public DeleteDestinationRulesRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new DeleteDestinationRulesRequest.SendResult(olt.Send(this, new DeleteDestinationRulesResponse()));
        }

        public DeleteDestinationRulesRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new DeleteDestinationRulesRequest.SendResult(olt.Send(this, new DeleteDestinationRulesResponse(), timeout));
        }

        public DeleteDestinationRulesRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new DeleteDestinationRulesRequest.SendResult(olt.Send(this, new DeleteDestinationRulesResponse(), timeoutMs));
        }

        /// <summary>
        /// Null gives false; Links are compared with EntriesEqual rather than by reference.
        /// </summary>
        public bool Equals(DeleteDestinationRulesRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return
                this.DestID.Equals(other.DestID)
                 && this.Flags.Equals(other.Flags)
                 && this.Links.EntriesEqual(other.Links)
            ;
        }

        ushort IMessagePart.MessageID
        {
            get { return 0x0206; }
        }

        /// <summary>
        /// Writes fields in the order Unpack reads them; LinksCount goes out before the entries so
        /// the reader knows how many entries follow.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.DestID);
            writer.Write((byte)this.Flags);
            writer.Write((byte)this.LinksCount);
            for (int i = 0; i < this.Links.Count; i++)
            {
                this.Links[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            this.DestID = reader.ReadUInt16();
            this.Flags = (OltGlobalRulesFlags)reader.ReadByte();
            System.Byte linksCount = reader.ReadByte();
            // Clearing first makes Unpack replace, rather than append to, links left from earlier
            // use of the object; the loop then reads exactly linksCount entries, none when the
            // count is 0.
            this.Links.Clear();
            while (this.Links.Count < linksCount)
            {
                DestRulesLink newLinks = new DestRulesLink();
                newLinks.Unpack(reader);
                this.Links.Add(newLinks);
            }
        }

        /// <summary>
        /// Example: two links of 6 bytes each give 2 + 1 + 1 + 12 = 16.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;
            result += 2;
            result += 1;
            result += 1;
            for (int i = 0; i < this.Links.Count; i++)
            {
                result += this.Links[i].GetByteLength();
            }
            return result;
        }

        /// <summary>
        /// Links is assigned through its setter, so the cloned list must keep the bounds of the
        /// fresh default list or the setter throws.
        /// </summary>
        public new DeleteDestinationRulesRequest Clone()
        {
            DeleteDestinationRulesRequest copy = new DeleteDestinationRulesRequest();
            copy.DestID = this.DestID;
            copy.Flags = this.Flags;
            copy.Links = this.Links.Clone();
            return copy;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds a get response carrying the same three values and gives it a cloned list rather
        /// than this request's list.
        /// </summary>
        public GetDestinationRulesResponse ToGetResponse()
        {
            GetDestinationRulesResponse result = new GetDestinationRulesResponse();
            result.DestID = this.DestID;
            result.Flags = this.Flags;
            result.Links = this.Links.Clone();
            return result;
        }

        public AddDestinationRulesRequest ToAddRequest()
        {
            AddDestinationRulesRequest result = new AddDestinationRulesRequest();
            result.DestID = this.DestID;
            result.Flags = this.Flags;
            result.Links = this.Links.Clone();
            return result;
        }
    }
}
