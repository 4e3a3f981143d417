/*
 * Holds and serializes the domain settings sent as message 380: an id, a selector type with its
 * selector values, flags, downstream and upstream rule lists, and legacy multicast links.
 * SetDomainVersion1RequestBase keeps the fields and raises PropertyChanged when they change. It
 * writes them in a fixed order in which each list follows a one-byte count, so Pack, Unpack and
 * GetByteLength must stay in step. SetDomainVersion1Request adds the message ID and send methods
 * that pair the request with a new SetDomainVersion1Response and check that the reply carries the
 * same Id. Clone and ToGetResponse copy every field, taking list contents through each list's
 * Clone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds the field values and the wire layout; the derived request adds only the message ID,
    /// sending and copying.
    /// </summary>
    public class SetDomainVersion1RequestBase : PackableNotifyBase, IEquatable<SetDomainVersion1RequestBase>
    {
        #region Private members

        private ushort id;

        private DomainSelector selectorType;

        private BoundedList<DomainSelectorValue> selectorValues;

        private DomainFlags flags;

        private BoundedList<OltRuleEntry> downstreamRules;

        private BoundedList<OltRuleEntry> upstreamRules;

        private BoundedList<DomainLegacyMulticastLink> multicastLinks;

        #endregion

        #region Constructors

        /// <summary>
        /// Starts from an empty message: Id 0, no selector, no flags and four empty lists.
        /// </summary>
        public SetDomainVersion1RequestBase()
        {
            this.id = 0;

            this.selectorType = DomainSelector.None;

            // Each list gets its bounds here, once; the list setters refuse any replacement whose
            // MinimumEntries or MaximumEntries differs, so these values also govern lists assigned
            // later, clones included.
            this.selectorValues = new BoundedList<DomainSelectorValue>(-1, 255);

            this.flags = DomainFlags.None;

            this.downstreamRules = new BoundedList<OltRuleEntry>(-1, 16);

            this.upstreamRules = new BoundedList<OltRuleEntry>(-1, 16);

            this.multicastLinks = new BoundedList<DomainLegacyMulticastLink>(-1, 4);

        }

        /// <summary>
        /// Runs the default constructor first so the bounded lists exist, then fills them with
        /// AddRange; scalars go through the setters, so a value equal to its default raises no
        /// PropertyChanged.
        /// </summary>
        public SetDomainVersion1RequestBase(ushort id, DomainSelector selectorType, IEnumerable<DomainSelectorValue> selectorValues, DomainFlags flags, IEnumerable<OltRuleEntry> downstreamRules, IEnumerable<OltRuleEntry> upstreamRules, IEnumerable<DomainLegacyMulticastLink> multicastLinks)
            : this()
        {
            this.Id = id;

            this.SelectorType = selectorType;

            this.SelectorValues.AddRange(selectorValues);

            this.Flags = flags;

            this.DownstreamRules.AddRange(downstreamRules);

            this.UpstreamRules.AddRange(upstreamRules);

            this.MulticastLinks.AddRange(multicastLinks);

        }

        /// <summary>
        /// Same as the previous overload, but the multicast links can be passed one by one as
        /// trailing arguments.
        /// </summary>
        public SetDomainVersion1RequestBase(ushort id, DomainSelector selectorType, IEnumerable<DomainSelectorValue> selectorValues, DomainFlags flags, IEnumerable<OltRuleEntry> downstreamRules, IEnumerable<OltRuleEntry> upstreamRules, params DomainLegacyMulticastLink[] multicastLinks)
            : this()
        {
            this.Id = id;

            this.SelectorType = selectorType;

            this.SelectorValues.AddRange(selectorValues);

            this.Flags = flags;

            this.DownstreamRules.AddRange(downstreamRules);

            this.UpstreamRules.AddRange(upstreamRules);

            this.MulticastLinks.AddRange(multicastLinks);

        }

        #endregion

        #region Public properties

        public ushort Id
        {
            get 
            { 
                return id; 
            }
            set
            {
                // Equal values return early, so PropertyChanged fires only on a real change; every
                // scalar setter in this class follows the same pattern.
                if(value == this.Id)
                    return;
                id = value;
            
                this.OnPropertyChanged(new PropertyChangedEventArgs("Id"));
            }
        }

        public DomainSelector SelectorType
        {
            get 
            { 
                return selectorType; 
            }
            set
            {
                if(value == this.SelectorType)
                    return;
                selectorType = value;
            
                this.OnPropertyChanged(new PropertyChangedEventArgs("SelectorType"));
            }
        }

        /// <summary>
        /// Derived from the list on each read and never raises PropertyChanged itself; the byte
        /// cast keeps only the low 8 bits of Count, and this is the value Pack writes as the count
        /// prefix.
        /// </summary>
        public byte SelectorValuesCount
        {
            get { return (byte)this.SelectorValues.Count; }
        }

        public BoundedList<DomainSelectorValue> SelectorValues
        {
            get
            {
                return selectorValues;
            }
            set
            {
                // Order of checks: the same instance is a no-op, null throws
                // ArgumentNullException, and a list with other bounds throws ArgumentException
                // before the field changes, so a failed set leaves the old list in place.
                if (object.ReferenceEquals(value, this.SelectorValues)) return;
                if (value == null) throw new ArgumentNullException();
                if ((value.MinimumEntries != selectorValues.MinimumEntries) || (value.MaximumEntries != selectorValues.MaximumEntries)) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                selectorValues = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SelectorValues"));
            }
        }

        public DomainFlags Flags
        {
            get 
            { 
                return flags; 
            }
            set
            {
                if(value == this.Flags)
                    return;
                flags = value;
            
                this.OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }

        public byte DownstreamRulesCount
        {
            get { return (byte)this.DownstreamRules.Count; }
        }

        public BoundedList<OltRuleEntry> DownstreamRules
        {
            get
            {
                return downstreamRules;
            }
            set
            {
                if (object.ReferenceEquals(value, this.DownstreamRules)) return;
                if (value == null) throw new ArgumentNullException();
                // Same checks as SelectorValues; downstream and upstream rules are created with
                // the same bounds, so a list from one passes the bound check of the other.
                if ((value.MinimumEntries != downstreamRules.MinimumEntries) || (value.MaximumEntries != downstreamRules.MaximumEntries)) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                downstreamRules = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DownstreamRules"));
            }
        }

        public byte UpstreamRulesCount
        {
            get { return (byte)this.UpstreamRules.Count; }
        }

        public BoundedList<OltRuleEntry> UpstreamRules
        {
            get
            {
                return upstreamRules;
            }
            set
            {
                if (object.ReferenceEquals(value, this.UpstreamRules)) return;
                if (value == null) throw new ArgumentNullException();
                if ((value.MinimumEntries != upstreamRules.MinimumEntries) || (value.MaximumEntries != upstreamRules.MaximumEntries)) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                upstreamRules = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("UpstreamRules"));
            }
        }

        public byte MulticastLinksCount
        {
            get { return (byte)this.MulticastLinks.Count; }
        }

        public BoundedList<DomainLegacyMulticastLink> MulticastLinks
        {
            get
            {
                return multicastLinks;
            }
            set
            {
                if (object.ReferenceEquals(value, this.MulticastLinks)) return;
                if (value == null) throw new ArgumentNullException();
                if ((value.MinimumEntries != multicastLinks.MinimumEntries) || (value.MaximumEntries != multicastLinks.MaximumEntries)) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                multicastLinks = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MulticastLinks"));
            }
        }

        #endregion

        #region IEquatable<SetDomainVersion1RequestBase> Members

        /// <summary>
        /// Compares the scalars by value and each list through EntriesEqual rather than the list's
        /// own Equals; a null argument gives false.
        /// </summary>
        public bool Equals(SetDomainVersion1RequestBase other)
        {
            if ((object)other == null) return false;
            return this.Id.Equals(other.Id) && this.SelectorType.Equals(other.SelectorType) && this.SelectorValues.EntriesEqual(other.SelectorValues) && this.Flags.Equals(other.Flags) && this.DownstreamRules.EntriesEqual(other.DownstreamRules) && this.UpstreamRules.EntriesEqual(other.UpstreamRules) && this.MulticastLinks.EntriesEqual(other.MulticastLinks);
        }

        #endregion

        /// <summary>
        /// Wire layout, with BinaryWriter's little-endian integers: Id as 2 bytes, SelectorType as
        /// 1 byte, a 1-byte count and the selector values, Flags as 2 bytes, then for downstream
        /// rules, upstream rules and multicast links in turn a 1-byte count followed by each
        /// entry's own Pack output. Unpack reads the same sequence, so any reordering here must be
        /// repeated there and in GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.Id);
            writer.Write((byte)this.SelectorType);
            writer.Write(this.SelectorValuesCount);
            // The loop runs to the real Count while the prefix is the byte-cast count, so the two
            // agree only while a list holds at most 255 entries.
            for (int i = 0; i < this.SelectorValues.Count; i++)
            {
                this.SelectorValues[i].Pack(writer);
            }
            // Written as 2 bytes, so only the low 16 bits of the flags reach the stream.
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
        /// Assigns through the property setters, so PropertyChanged fires for each value that
        /// differs from the current one. Every read is wrapped so a failure surfaces as
        /// MessageUnpackException naming the field; fields read before the failure keep their new
        /// values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Id = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                // The caught exception is not passed on; only the field name travels with the new
                // exception.
                throw new MessageUnpackException("Id");
            }

            try
            {
                this.SelectorType = (DomainSelector)reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("SelectorType");
            }

            // The count is read into a local first, so a stream that ends here is reported as
            // SelectorValuesCount, apart from a failure inside an entry.
            byte matchSelectorValues = 0;
            try
            {
                matchSelectorValues = reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("SelectorValuesCount");
            }
            // A nested failure is rethrown with this list's name plus the entry's FailurePath;
            // only MessageUnpackException is caught, so anything else raised in the loop, for
            // example by Add, passes out unchanged.
            try
            {
                DomainSelectorValue unpacked_DomainSelectorValues;
                // Clearing first makes Unpack replace the list on a reused object instead of
                // appending; with a count of 0 the loop never runs and the list ends empty.
                this.SelectorValues.Clear();
                while (this.SelectorValues.Count < matchSelectorValues)
                {
                    unpacked_DomainSelectorValues = new DomainSelectorValue();
                    unpacked_DomainSelectorValues.Unpack(reader);
                    this.SelectorValues.Add(unpacked_DomainSelectorValues);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("SelectorValues", e.FailurePath);
            }

            try
            {
                // Read as a 16-bit value to match the 2 bytes Pack writes for Flags.
                this.Flags = (DomainFlags)reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Flags");
            }

            byte matchDownstreamRules = 0;
            try
            {
                matchDownstreamRules = reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("DownstreamRulesCount");
            }
            try
            {
                OltRuleEntry unpacked_DownstreamRules;
                // Same clear-then-fill pattern as the selector values; downstream is read before
                // upstream, as Pack writes them.
                this.DownstreamRules.Clear();
                while (this.DownstreamRules.Count < matchDownstreamRules)
                {
                    unpacked_DownstreamRules = new OltRuleEntry();
                    unpacked_DownstreamRules.Unpack(reader);
                    this.DownstreamRules.Add(unpacked_DownstreamRules);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("DownstreamRules", e.FailurePath);
            }

            byte matchUpstreamRules = 0;
            try
            {
                matchUpstreamRules = reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("UpstreamRulesCount");
            }
            try
            {
                OltRuleEntry unpacked_UpstreamRules;
                this.UpstreamRules.Clear();
                while (this.UpstreamRules.Count < matchUpstreamRules)
                {
                    unpacked_UpstreamRules = new OltRuleEntry();
                    unpacked_UpstreamRules.Unpack(reader);
                    this.UpstreamRules.Add(unpacked_UpstreamRules);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("UpstreamRules", e.FailurePath);
            }

            byte matchMulticastLinks = 0;
            try
            {
                matchMulticastLinks = reader.ReadByte();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("MulticastLinksCount");
            }
            try
            {
                DomainLegacyMulticastLink unpacked_MulticastLinks;
                // Multicast links come last; any bytes left in the stream after them are not read
                // here.
                this.MulticastLinks.Clear();
                while (this.MulticastLinks.Count < matchMulticastLinks)
                {
                    unpacked_MulticastLinks = new DomainLegacyMulticastLink();
                    unpacked_MulticastLinks.Unpack(reader);
                    this.MulticastLinks.Add(unpacked_MulticastLinks);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("MulticastLinks", e.FailurePath);
            }
        }

        /// <summary>
        /// Adds the fixed parts (2 for Id, 1 for SelectorType, 2 for Flags and one count byte per
        /// list) to the entry sizes. Selector values count as 9 bytes each, while rules and links
        /// ask each entry for its length. Example: two selector values, one downstream rule of
        /// length 10 and nothing else gives 2+1+1+18+2+1+10+1+1 = 37.
        /// </summary>
        public virtual int GetByteLength()
        {
            int size = 0;
            size = size + 2;
            size = size + 1;
            size = size + 1;
            size = size + (9 * this.SelectorValues.Count);
            size = size + 2;
            size = size + 1;
            for (int i = 0; i < this.DownstreamRules.Count; i++)
            {
                size = size + (this.DownstreamRules[i]).GetByteLength();
            }
            size = size + 1;
            for (int i = 0; i < this.UpstreamRules.Count; i++)
            {
                size = size + (this.UpstreamRules[i]).GetByteLength();
            }
            size = size + 1;
            for (int i = 0; i < this.MulticastLinks.Count; i++)
            {
                size = size + (this.MulticastLinks[i]).GetByteLength();
            }
            return size;
        }


    }

    /// <summary>
    /// The sendable form of the message: it fixes the message ID, sends through an OltCommunication
    /// and builds copies, and it serializes exactly as the base class does.
    /// </summary>
    public class SetDomainVersion1Request : SetDomainVersion1RequestBase, IMessageRequest, ICloneable, IEquatable<SetDomainVersion1Request>
    {
        #region Constructors

        public SetDomainVersion1Request() : base()
        {
        }

        public SetDomainVersion1Request(ushort id, DomainSelector selectorType, IEnumerable<DomainSelectorValue> selectorValues, DomainFlags flags, IEnumerable<OltRuleEntry> downstreamRules, IEnumerable<OltRuleEntry> upstreamRules, IEnumerable<DomainLegacyMulticastLink> multicastLinks) : base(id, selectorType, selectorValues, flags, downstreamRules, upstreamRules, multicastLinks)
        {
        }

        public SetDomainVersion1Request( ushort id, DomainSelector selectorType, IEnumerable<DomainSelectorValue> selectorValues, DomainFlags flags, IEnumerable<OltRuleEntry> downstreamRules, IEnumerable<OltRuleEntry> upstreamRules, params DomainLegacyMulticastLink[] multicastLinks):base(id, selectorType, selectorValues, flags, downstreamRules, upstreamRules, multicastLinks)
        {
        }

        #endregion

        #region IMessageRequest Members

        /// <summary>
        /// Explicit implementation, so the ID is visible only through IMessagePart; the response
        /// reports the same 380.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 380;
            }
        }

        /// <summary>
        /// Hands olt this request and a fresh SetDomainVersion1Response to fill. No
        /// ThrowErrorExceptions call is made here, but the SendResult constructor still throws
        /// IDFieldMismatchException when a successful reply carries another Id.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetDomainVersion1Response()));
        }

        /// <summary>
        /// Same as TrySend, then ThrowErrorExceptions raises the errors held in the result; the
        /// result comes back only if that call returns.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The timeout overloads differ only in passing the timeout on to olt.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetDomainVersion1Response(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetDomainVersion1Response(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }


        public class SendResult : SendMessageResponse
        {

            /// <summary>
            /// After the base takes over the outcome, a successful exchange is checked for matching
            /// Id values: request Id 5 with response Id 6 throws with "ID field mismatch! Id value
            /// was 5, is now 6". A failed exchange skips the check.
            /// </summary>
            internal SendResult(SendMessageResponse result):base(result)
            {

                if (this.IsSuccess)
                {

                    if (this.Request.Id.Equals(this.Response.Id) == false) throw new IDFieldMismatchException(String.Format("ID field mismatch! Id value was {0}, is now {1}", this.Request.Id, this.Response.Id));

                }

            }

            /// <summary>
            /// Typed views over the base properties; the casts hold for results built by the
            /// TrySend methods here, since each one pairs this request with a
            /// SetDomainVersion1Response.
            /// </summary>
            public new SetDomainVersion1Request Request
            {
                get
                {
                    return (SetDomainVersion1Request)base.Request;
                }
            }

            public new SetDomainVersion1Response Response
            {
                get
                {
                    return (SetDomainVersion1Response)base.Response;
                }
            }

        }

        #endregion

        #region IEquatable<SetDomainVersion1Request> Members

        /// <summary>
        /// Adds only the null check to the base comparison.
        /// </summary>
        public bool Equals(SetDomainVersion1Request other)
        {
            if ((object)other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region PackableBase Members

        /// <summary>
        /// Pack, Unpack and GetByteLength only forward to the base, so the request adds no bytes of
        /// its own.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int size = base.GetByteLength();
            return size;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Builds a new request and assigns each field through the setters; the list clones pass
        /// the setters' bound check only if BoundedList.Clone keeps MinimumEntries and
        /// MaximumEntries.
        /// </summary>
        public new SetDomainVersion1Request Clone()
        {
            SetDomainVersion1Request clone = new SetDomainVersion1Request();
            clone.Id = this.Id;
            clone.SelectorType = this.SelectorType;
            clone.SelectorValues = this.SelectorValues.Clone();
            clone.Flags = this.Flags;
            clone.DownstreamRules = this.DownstreamRules.Clone();
            clone.UpstreamRules = this.UpstreamRules.Clone();
            clone.MulticastLinks = this.MulticastLinks.Clone();
            return clone;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Gives ICloneable callers the same typed copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Copies every field of this request into a GetDomainVersion1Response the way Clone does,
        /// with each list taken from that list's Clone.
        /// </summary>
        public GetDomainVersion1Response ToGetResponse()
        {
            GetDomainVersion1Response result = new GetDomainVersion1Response();
            result.Id = this.Id;
            result.SelectorType = this.SelectorType;
            result.SelectorValues = this.SelectorValues.Clone();
            result.Flags = this.Flags;
            result.DownstreamRules = this.DownstreamRules.Clone();
            result.UpstreamRules = this.UpstreamRules.Clone();
            result.MulticastLinks = this.MulticastLinks.Clone();
            return result;
        }
    }
}
