namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Specifies handling rules for a domain.
    /// </summary>
    public sealed class SetDomainVersion1Request : PackableBase, IMessageRequest, IEquatable<SetDomainVersion1Request>
    {
        /// <summary>
        /// Backing field for Id.
        /// </summary>
        private ushort id;

        /// <summary>
        /// Backing field for SelectorType.
        /// </summary>
        private DomainSelector selectorType;

        /// <summary>
        /// Backing field for SelectorValues.
        /// </summary>
        private BoundedList<DomainSelectorValue> selectorValues;

        /// <summary>
        /// Backing field for Flags.
        /// </summary>
        private DomainFlags flags;

        /// <summary>
        /// Backing field for DownstreamRules.
        /// </summary>
        private BoundedList<OltRuleEntry> downstreamRules;

        /// <summary>
        /// Backing field for UpstreamRules.
        /// </summary>
        private BoundedList<OltRuleEntry> upstreamRules;

        /// <summary>
        /// Backing field for MulticastLinks.
        /// </summary>
        private BoundedList<DomainLegacyMulticastLink> multicastLinks;

        /// <summary>
        /// Initializes a new instance of the SetDomainVersion1Request class.
        /// </summary>
        public SetDomainVersion1Request()
        {
            this.id = 0;
            this.selectorType = DomainSelector.None;
            // The first argument of each BoundedList is taken to be the minimum and the second the
            // maximum, as the setters compare them; selector values allow up to 255 entries, which
            // still fits the single count byte.
            this.selectorValues = new BoundedList<DomainSelectorValue>(-1, 255);
            this.flags = DomainFlags.None;
            // Downstream and upstream rules each allow up to 16 entries.
            this.downstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
            this.upstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
            // At most 4 multicast links can be held.
            this.multicastLinks = new BoundedList<DomainLegacyMulticastLink>(-1, 4);
        }

        /// <summary>
        /// Gets or sets Id
        /// </summary>
        public ushort Id
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Gets or sets SelectorType
        /// </summary>
        public DomainSelector SelectorType
        {
            get
            {
                return this.selectorType;
            }

            set
            {
                this.selectorType = value;
            }
        }

        /// <summary>
        /// Gets the number of selector values to follow.
        /// </summary>
        public byte SelectorValuesCount
        {
            get
            {
                // The cast to byte keeps only the low eight bits; any count above 255 would wrap,
                // and the byte written would then disagree with the entries that follow it.
                return (byte)this.SelectorValues.Count;
            }
        }

        /// <summary>
        /// Gets or sets the selector values.
        /// </summary>
        /// <remarks>Not all selector types are valid for use with this message.  
        /// Please see the ONT documentation for this message to determine which selector types are valid.</remarks>
        public BoundedList<DomainSelectorValue> SelectorValues
        {
            get 
            { 
                return this.selectorValues; 
            }
            
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must carry the same bounds as the one built in the
                // constructor, so the limits behind the single count byte cannot be widened by
                // swapping in a new list.
                if (value.MinimumEntries != this.selectorValues.MinimumEntries || value.MaximumEntries != this.selectorValues.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.selectorValues = value;
            }
        }

        /// <summary>
        /// Gets or sets Flags
        /// </summary>
        public DomainFlags Flags
        {
            get
            {
                return this.flags;
            }

            set
            {
                this.flags = value;
            }
        }

        /// <summary>
        /// Gets the number of downstream rules to follow.
        /// </summary>
        public byte DownstreamRulesCount
        {
            get
            {
                return (byte)this.DownstreamRules.Count;
            }
        }

        /// <summary>
        /// Gets or sets the downstream rules.
        /// </summary>
        public BoundedList<OltRuleEntry> DownstreamRules
        {
            get 
            { 
                return this.downstreamRules; 
            }
            
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if (value.MinimumEntries != this.downstreamRules.MinimumEntries || value.MaximumEntries != this.downstreamRules.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.downstreamRules = value;
            }
        }

        /// <summary>
        /// Gets the number of upstream rules to follow.
        /// </summary>
        public byte UpstreamRulesCount
        {
            get
            {
                return (byte)this.UpstreamRules.Count;
            }
        }

        /// <summary>
        /// Gets or sets the upstream rules.
        /// </summary>
        public BoundedList<OltRuleEntry> UpstreamRules
        {
            get 
            { 
                return this.upstreamRules; 
            }
            
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if (value.MinimumEntries != this.upstreamRules.MinimumEntries || value.MaximumEntries != this.upstreamRules.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.upstreamRules = value;
            }
        }

        /// <summary>
        /// Gets the number of multicast link definitions to follow.
        /// </summary>
        public byte MulticastLinksCount
        {
            get
            {
                return (byte)this.MulticastLinks.Count;
            }
        }

        /// <summary>
        /// Gets or sets the multicast links.
        /// </summary>
        /// <remarks>If the list is empty, no legacy multicast links are created. </remarks>
        public BoundedList<DomainLegacyMulticastLink> MulticastLinks
        {
            get 
            { 
                return this.multicastLinks; 
            }
            
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if (value.MinimumEntries != this.multicastLinks.MinimumEntries || value.MaximumEntries != this.multicastLinks.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.multicastLinks = value;
            }
        }

        /// <summary>
        /// Gets the Message ID of this message.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // Request and response share the message ID 0x017c, so the pair is matched by this
                // number.
                return 0x017c;
            }
        }

        /// <summary>
        /// Sends this request message via an OLT communications handle and returns the response.
        /// </summary>
        /// <param name="olt">The OLT communications handle.</param>
        /// <returns>An instance of the SendResult class, which contains a Request and Response property with the results encapsulated.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is passed in to receive the reply, and SendResult checks its
            // Id against this request.
            return new SendResult(olt.Send(this, new SetDomainVersion1Response()));
        }

        /// <summary>
        /// Sends this request message via an OLT communications handle with a specified timeout, and returns the response.
        /// </summary>
        /// <param name="olt">The OLT communications handle.</param>
        /// <param name="timeout">The maximum time to wait for the response.</param>
        /// <returns>An instance of the SendResult class, which contains a Request and Response property with the results encapsulated.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetDomainVersion1Response(), timeout));
        }

        /// <summary>
        /// Sends this request message via an OLT communications handle with a specified timeout, in milliseconds,  and returns the response.
        /// </summary>
        /// <param name="olt">The OLT communications handle.</param>
        /// <param name="timeoutMs">The maximum time to wait for the response, in milliseconds.</param>
        /// <returns>An instance of the SendResult class, which contains a Request and Response property with the results encapsulated.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetDomainVersion1Response(), timeoutMs));
        }

        /// <summary>
        /// Determines whether the specified SetDomainVersion1Request is equal to the current SetDomainVersion1Request.
        /// </summary>
        /// <param name="other">The SetDomainVersion1Request to compare with the current SetDomainVersion1Request.</param>
        /// <returns>true if the specified SetDomainVersion1Request is equal to the current SetDomainVersion1Request; otherwise, false.</returns>
        public bool Equals(SetDomainVersion1Request other)
        {
            if (other == null)
            {
                return false;
            }

            // Lists are compared entry by entry with EntriesEqual rather than by reference, so two
            // separately built requests with the same content are equal.
            return this.Id.Equals(other.Id) 
            	&& this.SelectorType.Equals(other.SelectorType) 
            	&& this.SelectorValues.EntriesEqual(other.SelectorValues) 
            	&& this.Flags.Equals(other.Flags) 
            	&& this.DownstreamRules.EntriesEqual(other.DownstreamRules) 
            	&& this.UpstreamRules.EntriesEqual(other.UpstreamRules) 
            	&& this.MulticastLinks.EntriesEqual(other.MulticastLinks);
        }

        #region IBytePackable and IPackable

        /// <summary>
        /// Serializes the current message part to a binary data stream.
        /// </summary>
        /// <param name="writer">A BinaryWriter instance, which uses a stream and Encoding class instance.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The field order here must match Unpack and GetByteLength exactly, because the format
            // has no tags: Id, selector type, selector values, flags, downstream rules, upstream
            // rules, then multicast links.
            writer.Write(this.Id);

            writer.Write((byte)this.SelectorType);
            // Each list is preceded by a one-byte count, so a reader knows how many entries
            // follow.
            writer.Write(this.SelectorValuesCount);
            for (int i = 0; i < this.SelectorValues.Count; i++)
            {
                this.SelectorValues[i].Pack(writer);
            }

            // Flags go out as two bytes, which matches the two counted in GetByteLength.
            writer.Write((ushort)this.Flags);

            writer.Write(this.DownstreamRulesCount);
            for (int i = 0; i < this.DownstreamRules.Count; i++)
            {
                this.DownstreamRules[i].Pack(writer);
            }

            writer.Write(this.UpstreamRulesCount);
            for (int i = 0; i < this.UpstreamRules.Count; i++)
            {
                this.UpstreamRules[i].Pack(writer);
            }

            writer.Write(this.MulticastLinksCount);
            for (int i = 0; i < this.MulticastLinks.Count; i++)
            {
                this.MulticastLinks[i].Pack(writer);
            }
        }

        /// <summary>
        /// Deserializes the current message part from a binary data stream.
        /// </summary>
        /// <param name="reader">A BinaryReader instance, which uses a stream and Encoding class instance.</param>
        public override void Unpack(BinaryReader reader)
        {
            this.Id = reader.ReadUInt16();

            this.SelectorType = (DomainSelector)reader.ReadByte();
            byte selectorValuesCount = reader.ReadByte();
            // The list is cleared first so that unpacking into an existing instance replaces its
            // entries instead of adding to them.
            this.SelectorValues.Clear();
            // The loop runs until the list holds as many entries as the count byte states; with a
            // count of zero no entries are read.
            while (this.SelectorValues.Count < selectorValuesCount)
            {
                    var val = new DomainSelectorValue();
                    val.Unpack(reader);

                    this.SelectorValues.Add(val);
            }

            // Flags come after the selector values, so every selector value has to be read before
            // the two flag bytes.
            this.Flags = (DomainFlags)reader.ReadUInt16();

            byte downstreamRulesCount = reader.ReadByte();
            this.DownstreamRules.Clear();
            while (this.DownstreamRules.Count < downstreamRulesCount)
            {
                    var rule = new OltRuleEntry();
                    rule.Unpack(reader);

                    this.DownstreamRules.Add(rule);
            }

            byte upstreamRulesCount = reader.ReadByte();
            this.UpstreamRules.Clear();
            while (this.UpstreamRules.Count < upstreamRulesCount)
            {
                    var rule = new OltRuleEntry();
                    rule.Unpack(reader);

                    this.UpstreamRules.Add(rule);
            }

            byte multicastLinksCount = reader.ReadByte();
            this.MulticastLinks.Clear();
            while (this.MulticastLinks.Count < multicastLinksCount)
            {
                var link = new DomainLegacyMulticastLink();
                link.Unpack(reader);

                this.MulticastLinks.Add(link);
            }
        }

        /// <summary>
        /// Returns the length of the current message part if it was to be packed out.
        /// </summary>
        /// <returns>The integer length (in bytes).</returns>
        public int GetByteLength()
        {
            // The total has to equal the bytes written by Pack. For example, with one 3-byte
            // selector value and every other list empty, the length is 2 + 1 + 1 + 3 + 2 + 1 + 1 +
            // 1 = 12.
            int len = 0;

            len += 2; // count Id 

            len += 1; // count SelectorType 

            len += 1; // count SelectorValuesCount 
            for (int i = 0; i < this.SelectorValues.Count; i++)
            {
                len += this.SelectorValues[i].GetByteLength();
            }

            len += 2; // count Flags 

            len += 1; // count DownstreamRulesCount 
            for (int i = 0; i < this.DownstreamRules.Count; i++)
            {
                len += this.DownstreamRules[i].GetByteLength();
            }

            len += 1; // count UpstreamRulesCount 
            for (int i = 0; i < this.UpstreamRules.Count; i++)
            {
                len += this.UpstreamRules[i].GetByteLength();
            }

            len += 1; // count MulticastLinksCount 
            for (int i = 0; i < this.MulticastLinks.Count; i++)
            {
                len += this.MulticastLinks[i].GetByteLength();
            }

            return len;
        }
        #endregion

        #region ICloneable

        /// <summary>
        /// Creates a new SetDomainVersion1Request instance as a copy of the current SetDomainVersion1Request.
        /// </summary>
        /// <returns>The new SetDomainVersion1Request instance.</returns>
        public SetDomainVersion1Request Clone()
        {
            // The copy starts from a new instance, so its lists already carry the default bounds
            // that the setters check the clones against.
            var ret = new SetDomainVersion1Request();
            
            ret.Id = this.Id;
            ret.SelectorType = this.SelectorType;
            // The lists are cloned instead of shared, so changes made to the copy's lists do not
            // reach this instance.
            ret.SelectorValues = this.SelectorValues.Clone();
            ret.Flags = this.Flags;
            ret.DownstreamRules = this.DownstreamRules.Clone();
            ret.UpstreamRules = this.UpstreamRules.Clone();
            ret.MulticastLinks = this.MulticastLinks.Clone();
            return ret;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        /// <filterpriority>2</filterpriority>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Generates a new GetDomainVersion1Response message with the same content as the current SetDomainVersion1Request.
        /// </summary>
        /// <returns>The new GetDomainVersion1Response instance.</returns>
        public GetDomainVersion1Response ToGetResponse()
        {
            // The same fields are copied into the matching get response, with cloned lists, so the
            // result can be compared against what the equipment later reports.
            var ret = new GetDomainVersion1Response();

	        ret.Id = this.Id;
	        ret.SelectorType = this.SelectorType;
	        ret.SelectorValues = this.SelectorValues.Clone();
	        ret.Flags = this.Flags;
	        ret.DownstreamRules = this.DownstreamRules.Clone();
	        ret.UpstreamRules = this.UpstreamRules.Clone();
	        ret.MulticastLinks = this.MulticastLinks.Clone();

	        return ret;
        }

        /// <summary>
        /// Encapsulates the result of the Send extension method for this message pair.
        /// Contains the Request, wrapped in this type, and the parsed Response from the SendMessage method that this class was built from.
        /// Not to be confused with SendMessageResponse class, which contains the unwrapped response from the OLT.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Initializes a new instance of the SendResult class.
            /// </summary>
            /// <param name="result">The SendMessageResponse class instance to build this typed wrapper from.</param>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // check ID field on request and response match
                if (base.IsSuccess)
                {
                    // The Id is checked only when the send succeeded; a reply that carries a
                    // different Id raises IDFieldMismatchException from the constructor, so no
                    // SendResult is returned for it.
                    if (!this.Request.Id.Equals(this.Response.Id))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Id value was {0}, is now {1}", this.Request.Id, this.Response.Id));
                    }
                }
            }

            /// <summary>
            /// Gets the actual message sent in the request, of type SetDomainVersion1Request.
            /// </summary>
            public SetDomainVersion1Request Request
            {
                get
                {
                    // The cast holds because the Send methods on the request class always pass
                    // this request in as the request.
                    return (SetDomainVersion1Request)base.Request;
                }
            }

            /// <summary>
            /// Gets the response from the ONT, of type SetDomainVersion1Response.
            /// </summary>
            public SetDomainVersion1Response Response
            {
                get
                {
                    // The cast holds because the Send methods always pass a
                    // SetDomainVersion1Response in to receive the reply.
                    return (SetDomainVersion1Response)base.Response;
                }
            }
        }
    }
}
