/*
 * Keeps one IPv6 DHCP relay agent destination in memory (DestID, LinkAddress and a bounded list of
 * insertion entries) and syncs it with the OLT held in the olt field. Get sends message 480 for
 * the current DestID and replaces the local fields from the reply. Set sends all local fields and,
 * on success, takes back only the DestID. Property setters raise PropertyChanged only on a real
 * change, and Pack and Unpack handle the fields in one fixed order. A connection must be supplied,
 * through the constructor or ReInitializeOltConnection, before Get or Set is called.
 */
using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using Utilities;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    public class Ipv6DhcpRelayAgentDestinationParametersUtil : PackableNotifyBase, ICloneable, IEquatable<Ipv6DhcpRelayAgentDestinationParametersUtil>
    {
        /// <summary>
        /// This field is null after the parameterless constructor; Get and Set then fail with
        /// NullReferenceException when the request calls Send on it.
        /// </summary>
        private OltCommunication olt;
        private UInt16 destID;
        private Ipv6Address linkAddress;
        private BoundedList<Structures.DhcpV6RelayAgentInsertionEntry> insertionEntries;

        public Ipv6DhcpRelayAgentDestinationParametersUtil(
            OltCommunication olt
            )
        {
            ReInitializeOltConnection(olt);
            this.destID = (UInt16)0;
            this.linkAddress = new Ipv6Address();
            // The bounds -1 and 64 set here become fixed, because the InsertionEntries setter
            // rejects any list whose MinimumEntries or MaximumEntries differ from this list's.
            this.insertionEntries = new BoundedList<Ixnedex.Host.Messages.Tip.Structures.DhcpV6RelayAgentInsertionEntry>(-1, 64);
        }

        public Ipv6DhcpRelayAgentDestinationParametersUtil()
            : this(null)
        { }

        public UInt16 DestID
        {
            get
            {
                return this.destID;
            }
            set 
            {
                // An equal value returns early, so assigning the same value raises no
                // PropertyChanged event.
                if (value == this.DestID)
                    return;
                this.destID = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }

        public Ipv6Address LinkAddress
        {
            get
            {
                return this.linkAddress;
            }
            set 
            {
                // An equal value returns without raising an event. Because the field starts
                // non-null and null is refused, the field never holds null.
                if (value == this.LinkAddress)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.linkAddress = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("LinkAddress"));
            }
        }

        public UInt16 InsertionEntriesCount
        {
            get
            {
                // The count is computed from the list rather than stored, so it always matches the
                // entries that Pack writes. The cast to UInt16 matches the two-byte count that
                // Pack writes.
                return (UInt16)this.InsertionEntries.Count;
            }
        }

        public BoundedList<Ixnedex.Host.Messages.Tip.Structures.DhcpV6RelayAgentInsertionEntry> InsertionEntries
        {
            get
            {
                return this.insertionEntries;
            }
            set 
            {
                // Identity, not content, decides the early return: a different list with equal
                // entries still replaces the field and raises the event.
                if (object.ReferenceEquals(value, this.InsertionEntries))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if ((value.MinimumEntries != this.insertionEntries.MinimumEntries) || (value.MaximumEntries != this.insertionEntries.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.insertionEntries = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("InsertionEntries"));
            }
        }

        public void ReInitializeOltConnection(
            OltCommunication olt
            )
        {
            this.olt = olt;
        }

        #region GetIpv6DhcpRelayAgentDestinationParameters

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetIpv6DhcpRelayAgentDestinationParametersRequest.SendResult TryGet()
        {
            GetIpv6DhcpRelayAgentDestinationParametersRequest request = new GetIpv6DhcpRelayAgentDestinationParametersRequest();
            // Only DestID is sent; the remaining fields are overwritten from the reply.
            request.DestID = this.DestID;

            GetIpv6DhcpRelayAgentDestinationParametersRequest.SendResult ret = request.TrySend(this.olt);
            if (ret.IsSuccess)
            {
                this.DestID = ret.Response.DestID;
                // The response's LinkAddress and list are taken without Clone, so this object then
                // shares them with ret.Response. The list assignment also passes through the
                // bounds check and throws ArgumentException if the reply's list has different
                // bounds.
                this.LinkAddress = ret.Response.LinkAddress;
                this.InsertionEntries = ret.Response.InsertionEntries;
            }
            return ret;
        }
        #endregion GetIpv6DhcpRelayAgentDestinationParameters

        #region SetIpv6DhcpRelayAgentDestinationParameters

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public SetIpv6DhcpRelayAgentDestinationParametersRequest.SendResult TrySet()
        {
            SetIpv6DhcpRelayAgentDestinationParametersRequest request = new SetIpv6DhcpRelayAgentDestinationParametersRequest();
            request.DestID = this.DestID;
            // The local address and list are handed to the request by reference, not cloned.
            request.LinkAddress = this.LinkAddress;
            request.InsertionEntries = this.InsertionEntries;

            SetIpv6DhcpRelayAgentDestinationParametersRequest.SendResult ret = request.TrySend(this.olt);
            if (ret.IsSuccess)
            {
                // Only DestID is read back; LinkAddress and the entries stay as they were sent.
                this.DestID = ret.Response.DestID;
            }
            return ret;
        }
        #endregion SetIpv6DhcpRelayAgentDestinationParameters

        #region ICloneable Implementation

        public Ipv6DhcpRelayAgentDestinationParametersUtil Clone()
        {
            // The new instance shares the same OltCommunication but gets its own copies of the
            // address and the list.
            Ipv6DhcpRelayAgentDestinationParametersUtil ret = new Ipv6DhcpRelayAgentDestinationParametersUtil(this.olt);
            ret.DestID = this.DestID;
            ret.LinkAddress = this.LinkAddress.Clone();
            ret.InsertionEntries = this.InsertionEntries.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion ICloneable Implementation

        #region IEquatable<Ipv6DhcpRelayAgentDestinationParametersUtil> Members

        public bool Equals(Ipv6DhcpRelayAgentDestinationParametersUtil other)
        {
            if (object.ReferenceEquals(other, null))
                return false;

            // The connection is not compared, so two utils for different OLTs with equal fields
            // count as equal.
            return this.DestID.Equals(other.DestID) &&
                object.Equals(this.LinkAddress, other.LinkAddress) &&
                this.InsertionEntries.EntriesEqual(other.InsertionEntries);
        }
        #endregion

        #region IBytePackable Members

        public override void Pack(BinaryWriter writer)
        {
            // Layout: DestID as two bytes, then the address, then a two-byte count, then each
            // entry in turn. With 2 entries, the count is written as 2 and followed by the two
            // packed entries.
            writer.Write(this.DestID);
            this.LinkAddress.Pack(writer);
            writer.Write(this.InsertionEntriesCount);
            for (int i = 0; i < this.InsertionEntries.Count; i++)
            {
                this.InsertionEntries[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // DestID is set through the property, so a changed value raises PropertyChanged
                // during unpacking. Each read is wrapped so that a failure names the field that
                // could not be read.
                this.DestID = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("DestID");
            }
            try
            {
                // The existing address object is filled in place, so no PropertyChanged event
                // fires for it.
                this.LinkAddress.Unpack(reader);
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("LinkAddress");
            }
        // Length of insertionEntries is determined by insertionEntriesCount
            UInt16 insertionEntriesCount = 0;
            try
            {
                insertionEntriesCount = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("InsertionEntriesCount");
            }
            try
            {
                // Clearing first means the list ends with exactly the count that was read; with a
                // count of 0 the loop is skipped and the list stays empty.
                this.InsertionEntries.Clear();
                while (this.InsertionEntries.Count < insertionEntriesCount)
                {
                    Ixnedex.Host.Messages.Tip.Structures.DhcpV6RelayAgentInsertionEntry listElement = new Ixnedex.Host.Messages.Tip.Structures.DhcpV6RelayAgentInsertionEntry();
                    listElement.Unpack(reader);
                    this.InsertionEntries.Add(listElement);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Rewraps an entry failure with the list name and the inner FailurePath, so the
                // report leads to the failing element.
                throw new MessageUnpackException("InsertionEntries", ex.FailurePath);
            }
        }

        #endregion
    }

}
