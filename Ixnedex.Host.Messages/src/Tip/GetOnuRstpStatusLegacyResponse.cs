/*
 * Holds the reply to a legacy ONU RSTP status query and converts it to and from a byte stream.
 * Pack writes the fields in a fixed order, ending with a one-byte port count and then each port
 * entry. Unpack reads them back in that same order through the property setters, and GetByteLength
 * adds up the same layout. Every settable property raises PropertyChanged only when its value
 * changes. The ONU MAC and the Ports list are never null: the constructor creates both and the
 * setters reject null. MessageID 196 ties the type to its descriptor.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
   /// <summary>
   /// Equals below satisfies IEquatable, the explicit MessageID satisfies IMessageResponse, and
   /// Pack and Unpack override the PackableNotifyBase members.
   /// </summary>
   public class GetOnuRstpStatusLegacyResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetOnuRstpStatusLegacyResponse>
    {
        /// <summary>
        /// Create a new GetOnuRstpStatusLegacyResponse
        /// </summary>
        public GetOnuRstpStatusLegacyResponse()
        {
            // Fields are assigned directly rather than through the setters, so construction raises
            // no PropertyChanged events; onuMac and ports must be non-null here because the
            // setters, Pack, Unpack, Equals and GetByteLength all dereference them.
            onuMac = new MacAddress();
            timeSinceTopologyChange = 0;
            topologyChangesSinceLastReset = 0;
            designatedRootId = 0;
            rootCost = 0;
            rootPortNumber = 0;
            maxAge = 0;
            helloTime = 0;
            forwardDelay = 0;
            holdTime = 0;
            // The list created here fixes the MinimumEntries and MaximumEntries that every later
            // Ports assignment has to match.
            ports = new BoundedList<Structures.OnuRstpStatusPort>();
        }


        #region Properties

        /// <summary> Target ONU MAC address </summary>
        public MacAddress OnuMac
        {
            get { return onuMac; }
            set
            {
                // An equal value returns without raising an event; null is rejected with
                // ArgumentNullException, which keeps onuMac non-null for Pack, Unpack, Equals and
                // Clone.
                if (value == OnuMac) return;
                if (value == null) throw new ArgumentNullException(); 
                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }
        private MacAddress onuMac;

        /// <summary> Time since topology change (x 10ms) </summary>
        public UInt32 TimeSinceTopologyChange
        {
            get { return timeSinceTopologyChange; }
            set
            {
                // Same-value assignments return early, so Unpack and Clone raise PropertyChanged
                // only for values that actually change; the other numeric properties follow this
                // same pattern.
                if (value == TimeSinceTopologyChange) return;
                timeSinceTopologyChange = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TimeSinceTopologyChange"));
            }
        }
        private UInt32 timeSinceTopologyChange;

        /// <summary> Topology changes since last reset </summary>
        public UInt32 TopologyChangesSinceLastReset
        {
            get { return topologyChangesSinceLastReset; }
            set
            {
                if (value == TopologyChangesSinceLastReset) return;
                topologyChangesSinceLastReset = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TopologyChangesSinceLastReset"));
            }
        }
        private UInt32 topologyChangesSinceLastReset;

        /// <summary> Designated root ID (priority + MAC address) </summary>
        public UInt64 DesignatedRootId
        {
            get { return designatedRootId; }
            set
            {
                if (value == DesignatedRootId) return;
                designatedRootId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DesignatedRootId"));
            }
        }
        private UInt64 designatedRootId;

        /// <summary> Root cost </summary>
        public UInt16 RootCost
        {
            get { return rootCost; }
            set
            {
                if (value == RootCost) return;
                rootCost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RootCost"));
            }
        }
        private UInt16 rootCost;

        /// <summary> Root port number </summary>
        public UInt16 RootPortNumber
        {
            get { return rootPortNumber; }
            set
            {
                if (value == RootPortNumber) return;
                rootPortNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RootPortNumber"));
            }
        }
        private UInt16 rootPortNumber;

        /// <summary> Maximum age (x 10ms) </summary>
        public UInt16 MaxAge
        {
            get { return maxAge; }
            set
            {
                if (value == MaxAge) return;
                maxAge = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxAge"));
            }
        }
        private UInt16 maxAge;

        /// <summary> Hello time (x 10ms) </summary>
        public UInt16 HelloTime
        {
            get { return helloTime; }
            set
            {
                if (value == HelloTime) return;
                helloTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HelloTime"));
            }
        }
        private UInt16 helloTime;

        /// <summary> Forward delay (x 10ms) </summary>
        public UInt16 ForwardDelay
        {
            get { return forwardDelay; }
            set
            {
                if (value == ForwardDelay) return;
                forwardDelay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ForwardDelay"));
            }
        }
        private UInt16 forwardDelay;

        /// <summary> Hold time </summary>
        public UInt16 HoldTime
        {
            get { return holdTime; }
            set
            {
                if (value == HoldTime) return;
                holdTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HoldTime"));
            }
        }
        private UInt16 holdTime;

        /// <summary> Number of elements in Ports </summary>
        public byte PortsCount
        {
            // Derived from Ports rather than stored, and written by Pack as the single byte before
            // the entries; with no setter, the count changes only by editing Ports.
            get { return (byte)Ports.Count; }
        }

        /// <summary> Port information </summary>
        public BoundedList<Structures.OnuRstpStatusPort> Ports
        {
            get { return ports; }
            set
            {
                if (value == Ports) return;
                if (value == null) throw new ArgumentNullException(); 
                // Requiring identical bounds keeps the limits chosen in the constructor for the
                // life of the object, so a replacement list must be built with the same
                // MinimumEntries and MaximumEntries or ArgumentException is thrown.
                if (value.MinimumEntries != ports.MinimumEntries || value.MaximumEntries != ports.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                ports = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ports"));
            }
        }
        private BoundedList<Structures.OnuRstpStatusPort> ports;

        ushort IMessagePart.MessageID
        {
            // The same 196 is passed to the GetOnuRstpStatusLegacyDescriptor base constructor.
            get { return 196; }
        }

        /// <summary>
        /// Check to see if another GetOnuRstpStatusLegacyResponse is equal to this one.
        /// </summary>
        public bool Equals(GetOnuRstpStatusLegacyResponse other)
        {
            // A null other gives false rather than throwing; otherwise every field is compared,
            // with Ports compared entry by entry through EntriesEqual.
            if (other == null) return false;
            return OnuMac.Equals(other.OnuMac) &&
               TimeSinceTopologyChange.Equals(other.TimeSinceTopologyChange) &&
               TopologyChangesSinceLastReset.Equals(other.TopologyChangesSinceLastReset) &&
               DesignatedRootId.Equals(other.DesignatedRootId) &&
               RootCost.Equals(other.RootCost) &&
               RootPortNumber.Equals(other.RootPortNumber) &&
               MaxAge.Equals(other.MaxAge) &&
               HelloTime.Equals(other.HelloTime) &&
               ForwardDelay.Equals(other.ForwardDelay) &&
               HoldTime.Equals(other.HoldTime) &&
               Ports.EntriesEqual(other.Ports);
        }
        #endregion

        #region IPackable Methods
        /// <summary>
        /// Pack this GetOnuRstpStatusLegacyResponse into a BinaryWriter.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Write order defines the wire layout and must stay in step with Unpack and
            // GetByteLength; BinaryWriter writes integers little-endian, so a RootCost of 0x0102
            // goes out as bytes 02 01.
            OnuMac.Pack(writer);
            writer.Write(TimeSinceTopologyChange);
            writer.Write(TopologyChangesSinceLastReset);
            writer.Write(DesignatedRootId);
            writer.Write(RootCost);
            writer.Write(RootPortNumber);
            writer.Write(MaxAge);
            writer.Write(HelloTime);
            writer.Write(ForwardDelay);
            writer.Write(HoldTime);
            // The count byte precedes the entries so Unpack knows how many OnuRstpStatusPort
            // records to read.
            writer.Write(PortsCount);
            for (int i = 0; i < Ports.Count; i++)
            {
                Ports[i].Pack(writer);
            }
        }

        /// <summary>
        /// Unpack the data in a BinaryReader into this GetOnuRstpStatusLegacyResponse.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // Each field has its own try, so any failure surfaces as a MessageUnpackException
            // naming that field; fields read before the failure keep their new values, so a failed
            // Unpack can leave the object partly updated.
            try
            {
                // OnuMac is unpacked into the existing instance instead of being assigned through
                // the setter, so no OnuMac PropertyChanged event is raised here.
                OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuMac");
            }

            try
            {
                // Assigning through the property raises PropertyChanged only when the incoming
                // value differs from the current one.
                TimeSinceTopologyChange = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TimeSinceTopologyChange");
            }

            try
            {
                TopologyChangesSinceLastReset = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TopologyChangesSinceLastReset");
            }

            try
            {
                DesignatedRootId = reader.ReadUInt64();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DesignatedRootId");
            }

            try
            {
                RootCost = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RootCost");
            }

            try
            {
                RootPortNumber = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RootPortNumber");
            }

            try
            {
                MaxAge = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxAge");
            }

            try
            {
                HelloTime = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HelloTime");
            }

            try
            {
                ForwardDelay = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ForwardDelay");
            }

            try
            {
                HoldTime = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HoldTime");
            }

            // The count is kept in a local because PortsCount has no setter; the loop below uses
            // it as its target size.
            byte portsElementCount = 0;
            try
            {
                portsElementCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PortsCount");
            }

            try
            {
                // Clearing first makes the list hold exactly portsElementCount entries: a count
                // byte of 3 yields three entries whatever the list held before, and a count of 0
                // leaves it empty.
                Ports.Clear();
                while (Ports.Count < portsElementCount)
                {
                   Structures.OnuRstpStatusPort ports = new Structures.OnuRstpStatusPort();
                   ports.Unpack(reader);
                   Ports.Add(ports);
                }
            }
            catch(MessageUnpackException e)
            {
                // Only a MessageUnpackException from an entry is rewrapped, with "Ports" placed
                // before that entry's FailurePath; other exceptions from the loop propagate
                // unchanged.
                throw new MessageUnpackException("Ports", e.FailurePath);
            }
        }
        #endregion

        #region ISizedObject Members
        /// <summary>
        /// Get the length of the packed GetOnuRstpStatusLegacyResponse in bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            // Sums the same layout Pack writes: 6 for OnuMac, 4 + 4 for the two UInt32 values, 8
            // for DesignatedRootId, six UInt16 values at 2 each and 1 for the count, giving 35
            // bytes with no ports.
            int ByteLength = 0;
            ByteLength += 6;
            ByteLength += 4;
            ByteLength += 4;
            ByteLength += 8;
            ByteLength += 2;
            ByteLength += 2;
            ByteLength += 2;
            ByteLength += 2;
            ByteLength += 2;
            ByteLength += 2;
            ByteLength += 1;
            // Each port entry is counted as 23 bytes, so two ports give 35 + 46 = 81; this figure
            // must match what OnuRstpStatusPort.Pack writes.
            ByteLength += 23 * Ports.Count;
            return ByteLength;
        }
        #endregion

        #region ICloneable Methods
        /// <summary>
        /// Create an identical GetOnuRstpStatusLegacyResponse.
        /// </summary>
        public GetOnuRstpStatusLegacyResponse Clone()
        {
            // The copy is filled through the setters of a fresh instance, so the cloned Ports must
            // carry the same bounds as the default list or the Ports setter throws.
            GetOnuRstpStatusLegacyResponse copy = new GetOnuRstpStatusLegacyResponse();
             // OnuMac and Ports are assigned from their own Clone methods, while the value-type
             // fields are copied directly.
             copy.OnuMac = OnuMac.Clone();
              copy.TimeSinceTopologyChange = TimeSinceTopologyChange;
              copy.TopologyChangesSinceLastReset = TopologyChangesSinceLastReset;
              copy.DesignatedRootId = DesignatedRootId;
              copy.RootCost = RootCost;
              copy.RootPortNumber = RootPortNumber;
              copy.MaxAge = MaxAge;
              copy.HelloTime = HelloTime;
              copy.ForwardDelay = ForwardDelay;
              copy.HoldTime = HoldTime;
              copy.Ports = Ports.Clone();
            return copy;
        }
        /// <summary>
        /// The explicit ICloneable implementation returns the typed Clone result as object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
}
