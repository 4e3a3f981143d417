/*
 * Response for message 506: it holds the echoed DestID and a bounded list of static IPv4 binding
 * structures. Pack writes DestID, a UInt16 element count and then each binding in order. Unpack
 * reads the same layout and rebuilds the list from the count it read, and GetByteLength computes
 * the size Pack emits. BindingsCount is never stored; it is always the current list's Count.
 * Equality and cloning cover DestID and the list entries.
 */
#pragma warning disable 0162, 219, 162, 0168

using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetIpv4StaticBindingsResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetIpv4StaticBindingsResponse>
    {
        private UInt16 destID;
        private BoundedList<Structures.IPv4DhcpStaticBinding> bindings;

        // Constructors
        public GetIpv4StaticBindingsResponse()
        {
            destID = 0;
            // The list made by BoundedList's default constructor fixes the entry bounds that every
            // list assigned later must match.
            bindings = new BoundedList<Structures.IPv4DhcpStaticBinding>();
        }

        // Properties
        public UInt16 DestID {
            get {
                return destID;
            }
            set {
                if (value == DestID) {
                    return;
                }

                destID = value;

                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }
        /// <summary>
        /// Derived from the list, so it has no setter and always agrees with the count Pack writes.
        /// </summary>
        public UInt16 BindingsCount { get { return (UInt16)Bindings.Count; } }
        public BoundedList<Structures.IPv4DhcpStaticBinding> Bindings {
            get {
                return bindings;
            }
            set {
                // Assigning the instance already held is a no-op and raises no event.
                if (value == Bindings) {
                    return;
                }
                if (value == null) {
                    throw new ArgumentNullException();
                }
                // For example, if the current list allows 0 to 10 entries, a list allowing 0 to 20
                // is rejected with ArgumentException.
                if (value.MinimumEntries != bindings.MinimumEntries || value.MaximumEntries != bindings.MaximumEntries) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                bindings = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Bindings"));
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return 506; }
        }

        public bool Equals(GetIpv4StaticBindingsResponse other)
        {
            if (other == null) {
                return false;
            }

            return
                DestID.Equals(other.DestID) &&
                Bindings.EntriesEqual(other.Bindings) &&
            true;
        }

        // IMessagePart Methods
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DestID);
            writer.Write(BindingsCount);
            // Writes exactly as many entries as the count written on the line before.
            for (int i = 0; i < Bindings.Count; i++) {
                Bindings[i].Pack(writer);
            }
        }
        public override void Unpack(BinaryReader reader)
        {
            try {
                DestID = reader.ReadUInt16();
            }
            catch (Exception ex) {
                throw new MessageUnpackException("DestID");
            }
            UInt16 localBindingsCount = (UInt16)0;
            try {
                // The count is held locally rather than stored, because BindingsCount is always
                // read from the list.
                localBindingsCount = reader.ReadUInt16();
            }
            catch (Exception ex) {
                throw new MessageUnpackException("BindingsCount");
            }
            try {
                // Clearing first makes Unpack replace the existing entries instead of appending to
                // them; a count of 3 reads three bindings in order.
                Bindings.Clear();
                while (Bindings.Count < localBindingsCount) {
                    Structures.IPv4DhcpStaticBinding newBindingsByte = new Structures.IPv4DhcpStaticBinding();
                    newBindingsByte.Unpack(reader);
                    Bindings.Add(newBindingsByte);
                }
            }
            catch (MessageUnpackException ex) {
                throw new MessageUnpackException("Bindings", ex.FailurePath);
            }
        }
        public virtual int GetByteLength()
        {
            Int32 retValue = 0;
            retValue += 2;
            retValue += 2;
            // Counts 22 bytes per binding, so 3 bindings give 2 + 2 + 66 = 70.
            retValue += 22 * Bindings.Count;
            return retValue;
        }

        public GetIpv4StaticBindingsResponse Clone()
        {
            GetIpv4StaticBindingsResponse clone = new GetIpv4StaticBindingsResponse();
            clone.DestID = DestID;
            // Goes through the Bindings setter, so the cloned list must carry the same entry
            // bounds as the new response's default list.
            clone.Bindings = Bindings.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
