/*
 * Holds the response to message 485: the echoed DestID plus a bounded list of
 * IPv6StaticBindingEntry values. The wire body is DestID, then a ushort count, then each entry
 * packed in turn. Unpack reads the same sequence back by refilling the existing Entries list, and
 * GetByteLength sizes it. EntriesCount has no storage of its own and is always taken from Entries,
 * so Pack writes a count that matches the list.
 */
using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    ///<summary>
    /// Get IPv6 Static Bindings
    ///</summary>
    public class GetIpv6StaticBindingsResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetIpv6StaticBindingsResponse>
    {
        private ushort destID;
        private BoundedList<IPv6StaticBindingEntry> entries;
        
        public GetIpv6StaticBindingsResponse()
        {
            destID = 0;
            // Every instance starts with an empty list, and the Entries setter later compares new
            // lists against this list's MinimumEntries and MaximumEntries.
            entries = new BoundedList<IPv6StaticBindingEntry>();
        }

        /// <summary>
        /// Destination ID
        /// </summary>
        public ushort DestID
        {
            get
            {
                return destID;
            }
            set
            {
                if (value == DestID)
                    return;
                destID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }
            
        /// <summary>
        /// Number of elements in Entries
        /// </summary>
        public ushort EntriesCount
        {
            get
            {
                // The list size is cast to ushort for the two-byte wire count.
                return (ushort) Entries.Count;
            }
        }

        /// <summary>
        /// IPv6 static binding entries
        /// </summary>
        public BoundedList<IPv6StaticBindingEntry> Entries
        {
            get
            {
                return entries;
            }
            set
            {
                // Reassigning the same list does nothing, and a null list throws
                // ArgumentNullException. A list whose MinimumEntries or MaximumEntries differ from
                // the current one throws ArgumentException, so the bounds set at construction stay
                // fixed.
                if (ReferenceEquals(value, Entries))
                    return;
                if (ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                if (value.MinimumEntries != entries.MinimumEntries ||
                    value.MaximumEntries != entries.MaximumEntries)
                                {
                                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                                }
                entries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }
        #region IMessagePart Members

        /// <summary>
        /// 485 (0x01E5)
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 485;
            }
        }

        #endregion
            
        // Equality and Packing
                
        public bool Equals(GetIpv6StaticBindingsResponse other)
        {
            if (ReferenceEquals(other, null))
                return false;
                if (!DestID.Equals(other.DestID)) return false;
                // Both DestID and Entries must match, and the lists are compared with EntriesEqual
                // rather than by reference.
                if (!Entries.EntriesEqual(other.Entries)) return false;
            return true;
        }
        
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DestID);
            // The count is written before the entries so Unpack knows how many to read; with an
            // empty list only the four header bytes are written.
            writer.Write(EntriesCount);
            for (int i = 0;i < Entries.Count;i++)
            {
                Entries[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
                try
                {
                    DestID = reader.ReadUInt16();
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("DestID");
                }
                ushort entriesCount = 0;
                        try
                        {
                            entriesCount = reader.ReadUInt16();
                        }
                        catch (Exception)
                        {
                            throw new MessageUnpackException("EntriesCount");
                        }
                        try
                        {
                            // The list is cleared and refilled in place rather than replaced, so
                            // any caller holding the Entries reference sees the unpacked data.
                            // Entries are read until the count is reached: a count of 2 reads two
                            // entries, and 0 leaves the list empty.
                            Entries.Clear();
                            while (Entries.Count < entriesCount)
                            {
                                IPv6StaticBindingEntry newEntries = new IPv6StaticBindingEntry();
                                newEntries.Unpack(reader);
                                Entries.Add(newEntries);
                            }
                        }
                        catch (MessageUnpackException exc)
                        {
                            // A failure inside an entry is rethrown with "Entries" prepended to
                            // the inner failure path; exceptions other than MessageUnpackException
                            // pass through unwrapped.
                            throw new MessageUnpackException("Entries", exc.FailurePath);
                        }
        }

        public virtual int GetByteLength()
        {
            int length = 0;
                                    length += 2;
                                    length += 2;
                                    // Each entry is counted as a fixed 39 bytes, so three entries
                                    // give 2 + 2 + 117 = 121 bytes.
                                    length += 39 * Entries.Count;
            return length;
        }

        public GetIpv6StaticBindingsResponse Clone()
        {
            GetIpv6StaticBindingsResponse result = new GetIpv6StaticBindingsResponse();
                result.DestID = DestID;
                // The cloned list must keep the same MinimumEntries and MaximumEntries as the new
                // instance's empty list, or the Entries setter throws.
                result.Entries = Entries.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
