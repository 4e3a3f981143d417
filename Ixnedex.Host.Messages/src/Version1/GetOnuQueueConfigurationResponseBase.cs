/*
 * Holds an ONU MAC address, a list of uplink queue groups, a list of downstream port queue groups
 * and a list of flooding queue sizes, and converts them to and from a binary form. Pack writes the
 * MAC and then, for each list, a one-byte count followed by its entries. Unpack reads the same
 * layout back, in the same order, into the existing fields, and GetByteLength adds up the same
 * pieces. The list setters keep each list's bounds fixed to those given at the field declarations,
 * and the Count properties supply the byte written before each list.
 */
using System;
using System.IO;
using Utilities;
using System.ComponentModel;
using Ixnedex.Host.OltCommunication;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {
    public class GetOnuQueueConfigurationResponseBase : PackableNotifyBase, IEquatable<GetOnuQueueConfigurationResponseBase> {
        private MacAddress onuMac = new MacAddress();
        /// <summary>
        /// Each list gets its bounds here. The setters below accept a replacement only if it has
        /// the same MinimumEntries and MaximumEntries, so these values remain the bounds for the
        /// life of the object.
        /// </summary>
        private BoundedList<OnuQueueConfigGroup> upLinks = new BoundedList<OnuQueueConfigGroup>(-1, 8);
        private BoundedList<OnuQueueConfigGroup> dnPorts = new BoundedList<OnuQueueConfigGroup>(-1, 4);
        private BoundedList<byte> floodingQueueSizes = new BoundedList<byte>(-1, 1);

        public GetOnuQueueConfigurationResponseBase() {
        }
        /// <summary>
        /// Fills the existing lists with AddRange rather than replacing them, so the bounds from
        /// the field declarations stay in place.
        /// </summary>
        public GetOnuQueueConfigurationResponseBase(MacAddress onuMac, 
            IEnumerable<OnuQueueConfigGroup> upLinks, 
            IEnumerable<OnuQueueConfigGroup> dnPorts, 
            IEnumerable<byte> floodingQueueSizes) : this() {
            OnuMac = onuMac;
            UpLinks.AddRange(upLinks);
            DnPorts.AddRange(dnPorts);
            FloodingQueueSizes.AddRange(floodingQueueSizes);
        }
        /// <summary>
        /// Same as the constructor above, but the params array lets the flooding queue sizes be
        /// given inline, for example (mac, ups, dns, 4, 8).
        /// </summary>
        public GetOnuQueueConfigurationResponseBase(MacAddress onuMac, 
            IEnumerable<OnuQueueConfigGroup> upLinks,
            IEnumerable<OnuQueueConfigGroup> dnPorts,
            params byte[] floodingQueueSizes) : this() {
            OnuMac = onuMac;
            UpLinks.AddRange(upLinks);
            DnPorts.AddRange(dnPorts);
            FloodingQueueSizes.AddRange(floodingQueueSizes);
        }

        #region Properties

        public MacAddress OnuMac {
            get { return onuMac; }
            set {
                if(value == OnuMac) { return; }
                if(value == null) { throw new ArgumentNullException(); }
                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }
        /// <summary>
        /// Pack writes this as the one-byte count before the uplink entries. The cast keeps only
        /// the low eight bits of Count, so a count of 256 would be written as 0.
        /// </summary>
        public byte UpLinksCount { 
            get { return (byte)UpLinks.Count; }
        }
        public BoundedList<OnuQueueConfigGroup> UpLinks {
            get { return upLinks; }
            set {
                if(value == UpLinks) { return; }
                if(value == null) { throw new ArgumentNullException(); }
                // A replacement must report the same bounds as the current list, so assigning a
                // new list cannot change the bounds set at construction.
                if((value.MinimumEntries != upLinks.MinimumEntries) ||
                    (value.MaximumEntries != upLinks.MaximumEntries)) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                upLinks = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpLinks"));
            }
        }
        public byte DnPortsCount { 
            get { return (byte)DnPorts.Count; }
        }
        public BoundedList<OnuQueueConfigGroup> DnPorts {
            get { return dnPorts; }
            set {
                if(value == DnPorts) { return; }
                if(value == null) { throw new ArgumentNullException(); }
                if((value.MinimumEntries != dnPorts.MinimumEntries) ||
                    (value.MaximumEntries != dnPorts.MaximumEntries)) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                dnPorts = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DnPorts"));
            }
        }
        public byte FloodingQueueSizesCount { 
            get { return (byte)FloodingQueueSizes.Count; }
        }
        public BoundedList<byte> FloodingQueueSizes {
            get { return floodingQueueSizes; }
            set {
                if(value == FloodingQueueSizes) { return; }
                if(value == null) { throw new ArgumentNullException(); }
                if((value.MinimumEntries != floodingQueueSizes.MinimumEntries) ||
                    (value.MaximumEntries != floodingQueueSizes.MaximumEntries)) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                floodingQueueSizes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FloodingQueueSizes"));
            }
        }
        #endregion

        #region Overrides of PackableNotifyBase

        public bool Equals(GetOnuQueueConfigurationResponseBase other) {
            if(other == null) { return false; }
            // The lists are compared with EntriesEqual rather than ==, and all four fields must
            // match for the result to be true.
            return (OnuMac.Equals(other.OnuMac) &&
                UpLinks.EntriesEqual(other.UpLinks) &&
                DnPorts.EntriesEqual(other.DnPorts) &&
                FloodingQueueSizes.EntriesEqual(other.FloodingQueueSizes));
        }

        public override void Pack(BinaryWriter writer) {
            OnuMac.Pack(writer);
            // Each list is preceded by its count byte, which tells Unpack how many entries to
            // read. The order MAC, uplinks, downstream ports, flooding sizes must match Unpack
            // exactly.
            writer.Write(UpLinksCount);
            for (int i = 0; i < UpLinks.Count; i++) {
                UpLinks[i].Pack(writer);
            }
            writer.Write(DnPortsCount);
            for (int i = 0; i < DnPorts.Count; i++) {
                DnPorts[i].Pack(writer);
            }
            writer.Write(FloodingQueueSizesCount);
            for (int i = 0; i < FloodingQueueSizes.Count; i++) {
                writer.Write(FloodingQueueSizes[i]);
            }
        }

        public override void Unpack(BinaryReader reader) {
            try { OnuMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("OnuMac"); }

            byte upLinksCount = 0;
            try { upLinksCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("UpLinksCount"); }
            // Only a MessageUnpackException from a group's Unpack is wrapped here, and its
            // FailurePath is kept beneath UpLinks; any other exception leaves the method
            // unwrapped. If reading fails partway, the groups read so far stay in the list.
            try {
                // Clearing first makes a repeat Unpack replace the entries instead of appending to
                // them. The loop then reads exactly the number of groups given by the count byte,
                // and reads none when that byte is 0.
                UpLinks.Clear();
                while (UpLinks.Count < upLinksCount) {
                    OnuQueueConfigGroup oqccg = new OnuQueueConfigGroup();
                    oqccg.Unpack(reader);
                    UpLinks.Add(oqccg);
                }
            }
            catch (MessageUnpackException e) { throw new MessageUnpackException("UpLinks", e.FailurePath); }

            byte dnPortsCount = 0;
            try { dnPortsCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("DnPortsCount"); }
            try {
                DnPorts.Clear();
                while (DnPorts.Count < dnPortsCount) {
                    OnuQueueConfigGroup oqccg = new OnuQueueConfigGroup();
                    oqccg.Unpack(reader);
                    DnPorts.Add(oqccg);
                }
            }
            catch (MessageUnpackException e) { throw new MessageUnpackException("DnPorts", e.FailurePath); }

            byte floodingQueueSizesCount = 0;
            try { floodingQueueSizesCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("FloodingQueueSizesCount"); }
            // Unlike the two group lists, any exception here is wrapped, for example the stream
            // ending before all the sizes are read, and the new exception names
            // FloodingQueueSizes.
            try {
                FloodingQueueSizes.Clear();
                while (FloodingQueueSizes.Count < floodingQueueSizesCount) {
                    FloodingQueueSizes.Add(reader.ReadByte());
                }
            }
            catch (Exception) {
                throw new MessageUnpackException("FloodingQueueSizes");
            }
        }

        #endregion
        #region Implementation of IHasByteLength

        /// <summary>
        /// Mirrors Pack: six MAC bytes, one count byte per list, each group's own length and one
        /// byte per flooding size. With all three lists empty the total is 6 + 1 + 1 + 1 = 9;
        /// adding two flooding sizes gives 11.
        /// </summary>
        public virtual int GetByteLength() {
            int len = 0;
            len += 6; // OnuMac Length 
            len += 1;
            for (int i = 0; i < UpLinks.Count; i++) {
                len += UpLinks[i].GetByteLength();
            }
            len += 1;
            for (int i = 0; i < DnPorts.Count; i++) {
                len += DnPorts[i].GetByteLength();
            }
            len += 1;
            len += FloodingQueueSizes.Count;
            return len;
        }
        #endregion
    }
}
