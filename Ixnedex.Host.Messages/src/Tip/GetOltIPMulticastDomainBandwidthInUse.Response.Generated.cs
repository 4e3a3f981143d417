/*
 * Holds the reply to message 346: a 16-bit count followed by that many OltFifoBandwidthPerDomain
 * entries. The count is never stored; it is always read from the PerDomain list, so Pack, Unpack
 * and GetByteLength all walk the same list. Pack writes the count and then each entry, Unpack
 * reads the count and then rebuilds the list entry by entry, and GetByteLength adds the two count
 * bytes to each entry's own length.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    #region // 
    // GetOltIPMulticastDomainBandwidthInUse Response // 
    // Get OLT IP Multicast Domain Bandwidth In Use // 
    // This message is a 'Response' message with
    // 2 fields:
    // UNSIGNED16 PerDomainCount;
    // OltFifoBandwidthPerDomain PerDomain[];
    #endregion

    public class GetOltIPMulticastDomainBandwidthInUseResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOltIPMulticastDomainBandwidthInUseResponse>
    {
        public GetOltIPMulticastDomainBandwidthInUseResponse()
        {
            this.perDomain = new BoundedList<OltFifoBandwidthPerDomain>();
        }

        /// <summary>
        /// Derived from the list on every read, so it cannot disagree with PerDomain; the ushort
        /// matches the UNSIGNED16 wire field.
        /// </summary>
        public ushort PerDomainCount { get { return (ushort)this.PerDomain.Count; } }

        private BoundedList<OltFifoBandwidthPerDomain> perDomain;
        public BoundedList<OltFifoBandwidthPerDomain> PerDomain
        {
            get { return this.perDomain; }
            set
            {
                // Setting the same list instance is a no-op and raises no PropertyChanged; a null
                // list or one whose MinimumEntries or MaximumEntries differ from the current list
                // is rejected, so a replacement keeps the limits set in the constructor.
                if (value == this.PerDomain) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != this.perDomain.MinimumEntries
                    || value.MaximumEntries != this.perDomain.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.perDomain = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("PerDomain"));
            }
        }

        ushort IMessagePart.MessageID { get { return 346; } }

        /// <summary>
        /// Only the entries are compared, since the count is derived from them.
        /// </summary>
        public bool Equals(GetOltIPMulticastDomainBandwidthInUseResponse other)
        {
            if ((object)other == null) return false;
            if (!PerDomain.EntriesEqual(other.PerDomain)) return false;
            return true;
        }

        /// <summary>
        /// Order matters and Unpack mirrors it: count first, then the entries in list order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.PerDomainCount);
            for (int i = 0; i < this.PerDomain.Count; i++)
            {
                this.PerDomain[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            ushort perDomainCount = 0;
            try
            {
                perDomainCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PerDomainCount");
            }

            try
            {
                // Clearing first keeps entries from an earlier unpack from being counted toward
                // perDomainCount; a count of zero leaves the list empty.
                this.PerDomain.Clear();
                while (this.PerDomain.Count < perDomainCount)
                {
                    var item = new OltFifoBandwidthPerDomain();
                    item.Unpack(reader);
                    this.PerDomain.Add(item);
                }
            }
            catch (MessageUnpackException e)
            {
                // Only unpack failures raised by an entry are wrapped here, with the entry's
                // FailurePath kept under "PerDomain"; other exception types pass through
                // unchanged.
                throw new MessageUnpackException("PerDomain", e.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            int length = 0;
            // Two bytes for the count. For example, three entries that each report 10 bytes give 2
            // + 30 = 32.
            length += 2;
            for (int i = 0; i < this.PerDomain.Count; i++)
            {
                length += ((IHasByteLength)this.PerDomain[i]).GetByteLength();
            }
            return length;
        }

        public GetOltIPMulticastDomainBandwidthInUseResponse Clone()
        {
            var result = new GetOltIPMulticastDomainBandwidthInUseResponse();
            // The list is cloned, and it goes through the setter, so its bounds must match those
            // of the fresh instance's list.
            result.PerDomain = this.PerDomain.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }


}
