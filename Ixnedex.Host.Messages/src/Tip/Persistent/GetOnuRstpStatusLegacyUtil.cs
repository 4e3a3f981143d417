using System;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// This object can be used to communicate with the OLT.
    /// It holds the required fields for communication.
    /// After you Get() or TryGet(), the utility object will be updated.
    /// Call the Clone() method to get a copy of its current state.
    /// </summary>
    public class GetOnuRstpStatusLegacyUtil : PackableNotifyBase, ICloneable, IEquatable<GetOnuRstpStatusLegacyUtil>
    {
        /// <summary>
        /// The OLT reference is not part of the packed form, Equals or the deep copy; Clone shares
        /// it with the copy.
        /// </summary>
        private OltCommunication olt;
        private MacAddress onuMac;
        private uint timeSinceTopologyChange;
        private uint topologyChangesSinceLastReset;
        private ulong designatedRootId;
        private ushort rootCost;
        private ushort rootPortNumber;
        private ushort maxAge;
        private ushort helloTime;
        private ushort forwardDelay;
        private ushort holdTime;
        /// <summary>
        /// Replaced only through the Ports setter, which requires the new list's MinimumEntries and
        /// MaximumEntries to match this one's.
        /// </summary>
        private BoundedList<OnuRstpStatusPort> ports;

        /// <summary>
        /// Initializes a new GetOnuRstpStatusLegacyUtil object with default values and a reference to the specified OltCommunication.
        /// </summary>

        public GetOnuRstpStatusLegacyUtil(OltCommunication olt)
        {
            // A null reference is accepted here. Get and TryGet cannot be used until
            // ReInitializeOltConnection supplies a real one.
            this.ReInitializeOltConnection(olt);

            this.onuMac = new MacAddress();
            this.timeSinceTopologyChange = 0;
            this.topologyChangesSinceLastReset = 0;
            this.designatedRootId = 0;
            this.rootCost = 0;
            this.rootPortNumber = 0;
            this.maxAge = 0;
            this.helloTime = 0;
            this.forwardDelay = 0;
            this.holdTime = 0;
            this.ports = new BoundedList<OnuRstpStatusPort>();
        }

        /// <summary>
        /// Initializes a new GetOnuRstpStatusLegacyUtil object with default values.
        /// This may be used to deserialize a GetOnuRstpStatusLegacyUtil object from binary data.
        /// Before sending or getting messages it must have an OltCommunication object associated with it with a call to ReInitializeOltConnection().
        /// </summary>
        public GetOnuRstpStatusLegacyUtil()
            : this(null)
        {
        }


        /// <summary>
        /// ONU (Logical Link) MAC Address.
        /// </summary>
        public MacAddress OnuMac
        {
            get
            {
                return this.onuMac;
            }

            set
            {
                // This check runs before the null check, so assigning a value that already
                // compares equal raises no change event.
                if (value == this.OnuMac)
                {
                    return;
                }

                // A null value is rejected so that Pack, Clone and Equals can always dereference
                // OnuMac.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.onuMac = value;
                // This event fires only when the value actually changes. The same holds for every
                // setter below.
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuMac"));
            }
        }


        /// <summary>
        /// Timeticks since Spanning tree has had any topology change.
        /// A timetick is 1/100 of 1 second.
        /// </summary>
        public uint TimeSinceTopologyChange
        {
            get
            {
                return this.timeSinceTopologyChange;
            }

            set
            {
                if (value == this.TimeSinceTopologyChange)
                {
                    return;
                }

                this.timeSinceTopologyChange = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TimeSinceTopologyChange"));
            }
        }


        /// <summary>
        /// Count of topology changes since last reset.
        /// This value represents the total number of topology changes detected by Spanning tree.
        /// </summary>
        public uint TopologyChangesSinceLastReset
        {
            get
            {
                return this.topologyChangesSinceLastReset;
            }

            set
            {
                if (value == this.TopologyChangesSinceLastReset)
                {
                    return;
                }

                this.topologyChangesSinceLastReset = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TopologyChangesSinceLastReset"));
            }
        }


        /// <summary>
        /// ID of the designated root.
        /// </summary>
        public ulong DesignatedRootId
        {
            get
            {
                return this.designatedRootId;
            }

            set
            {
                if (value == this.DesignatedRootId)
                {
                    return;
                }

                this.designatedRootId = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DesignatedRootId"));
            }
        }


        /// <summary>
        /// Cost of the best path to reach the STP root switch.
        /// </summary>
        public ushort RootCost
        {
            get
            {
                return this.rootCost;
            }

            set
            {
                if (value == this.RootCost)
                {
                    return;
                }

                this.rootCost = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RootCost"));
            }
        }

        /// <summary>
        /// Logical Port of the ONU with the best path to reach the STP root switch.
        /// </summary>
        public ushort RootPortNumber
        {
            get
            {
                return this.rootPortNumber;
            }

            set
            {
                if (value == this.RootPortNumber)
                {
                    return;
                }

                this.rootPortNumber = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RootPortNumber"));
            }
        }


        /// <summary>
        /// Indicates stale STP updates.
        /// </summary>
        public ushort MaxAge
        {
            get
            {
                return this.maxAge;
            }

            set
            {
                if (value == this.MaxAge)
                {
                    return;
                }

                this.maxAge = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MaxAge"));
            }
        }


        /// <summary>
        /// Hello time.
        /// </summary>
        public ushort HelloTime
        {
            get
            {
                return this.helloTime;
            }

            set
            {
                if (value == this.HelloTime)
                {
                    return;
                }

                this.helloTime = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("HelloTime"));
            }
        }


        /// <summary>
        /// Designate the amount of time bridge port has to wait when transitioning from either a blocked or listening state.
        /// To an active state (learning, forwarding) when the topology changes.
        /// </summary>
        public ushort ForwardDelay
        {
            get
            {
                return this.forwardDelay;
            }

            set
            {
                if (value == this.ForwardDelay)
                {
                    return;
                }

                this.forwardDelay = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ForwardDelay"));
            }
        }


        /// <summary>
        /// Hold time.
        /// </summary>
        public ushort HoldTime
        {
            get
            {
                return this.holdTime;
            }

            set
            {
                if (value == this.HoldTime)
                {
                    return;
                }

                this.holdTime = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("HoldTime"));
            }
        }


        /// <summary>
        /// Number of ports in the Ports collection.
        /// </summary>
        public byte PortsCount
        {
            get
            {
                // The wire count is a single byte. The value written by Pack matches Ports.Count
                // only while the list holds at most 255 entries.
                return (byte)this.Ports.Count;
            }
        }

        /// <summary>
        /// Ports
        /// </summary>
        public BoundedList<OnuRstpStatusPort> Ports
        {
            get
            {
                return this.ports;
            }

            set
            {
                if (value == this.Ports)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Swapping in a list with different bounds would change how many entries this
                // object accepts. Only lists with identical bounds are allowed, so callers
                // (TryGet, Clone) must supply lists created with the same limits.
                if (value.MinimumEntries != this.ports.MinimumEntries ||
                    value.MaximumEntries != this.ports.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.ports = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ports"));
            }
        }


        /// <summary>
        /// Changes the OltCommunication reference that this object uses to communicate with an OLT.
        /// The OltCommunication this object was created with in the first place may be modified, but this changes the reference to a possibly different object.
        /// Note that GetOnuRstpStatusLegacyUtil objects unpacked from binary data will initially have a null reference.
        /// </summary>
        /// <param name="olt">The OltCommunication object that will be used to send TrySend() and Send() messages.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }


        /// <summary>
        /// Sends a GetOnuRstpStatusLegacyRequest to the OLT and loads the response into this utility object, throwing an exception if it fails.
        /// </summary>
        /// <exception cref="InvalidOperationException">OltCommunication reference that is not set. It must be set before calling this method.</exception>
        public void Get()
        {
            // A failed result is turned into an exception here. The fields stay as they were,
            // because TryGet only copies on success.
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a GetOnuRstpStatusLegacyRequest to the OLT and loads the response into this utility object.
        /// </summary>
        /// <returns>Object describing the result of the call.</returns>
        /// <exception cref="InvalidOperationException">OltCommunication reference that is not set. It must be set before calling this method.</exception>
        public GetOnuRstpStatusLegacyRequest.SendResult TryGet()
        {
            var request = new GetOnuRstpStatusLegacyRequest();

            // The request carries only the ONU MAC. All other fields come back in the response.
            request.OnuMac = this.OnuMac;
            var result = request.TrySend(this.olt);

            // On failure nothing is copied, so this object keeps its previous state.
            if (result.IsSuccess)
            {
                // Each assignment goes through its property setter, so listeners are notified only
                // for values that differ from the current ones.
                this.OnuMac = result.Response.OnuMac;
                this.TimeSinceTopologyChange = result.Response.TimeSinceTopologyChange;
                this.TopologyChangesSinceLastReset = result.Response.TopologyChangesSinceLastReset;
                this.DesignatedRootId = result.Response.DesignatedRootId;
                this.RootCost = result.Response.RootCost;
                this.RootPortNumber = result.Response.RootPortNumber;
                this.MaxAge = result.Response.MaxAge;
                this.HelloTime = result.Response.HelloTime;
                this.ForwardDelay = result.Response.ForwardDelay;
                this.HoldTime = result.Response.HoldTime;
                // The list object from the response is taken as is, not copied. It must have the
                // same bounds as the current list, or the setter throws.
                this.Ports = result.Response.Ports;
            }

            return result;
        }

        /// <summary>
        /// Gets a new GetOnuRstpStatusLegacyUtil object that holds a deep copy of the state of this object.
        /// If the OltCommunication reference has been changed in the clone using ReInitializeOltConnection() then the clone refers to a new object.
        /// </summary>
        /// <returns>A GetOnuRstpStatusLegacyUtil object that holds a deep copy of the state of this object.</returns>
        public GetOnuRstpStatusLegacyUtil Clone()
        {
            // The clone reuses the same OltCommunication reference. Only the message fields are
            // deep-copied.
            var ret = new GetOnuRstpStatusLegacyUtil(this.olt);

            // OnuMac and Ports are cloned so that later changes to the copy do not reach this
            // object.
            ret.OnuMac = this.OnuMac.Clone();
            ret.TimeSinceTopologyChange = this.TimeSinceTopologyChange;
            ret.TopologyChangesSinceLastReset = this.TopologyChangesSinceLastReset;
            ret.DesignatedRootId = this.DesignatedRootId;
            ret.RootCost = this.RootCost;
            ret.RootPortNumber = this.RootPortNumber;
            ret.MaxAge = this.MaxAge;
            ret.HelloTime = this.HelloTime;
            ret.ForwardDelay = this.ForwardDelay;
            ret.HoldTime = this.HoldTime;
            // This relies on BoundedList.Clone keeping the same MinimumEntries and MaximumEntries.
            // Otherwise the Ports setter throws.
            ret.Ports = this.Ports.Clone();

            return ret;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary>
        /// Checks equality of two GetOnuRstpStatusLegacyUtil fields.
        /// </summary>
        /// <param name="other">The GetOnuRstpStatusLegacyUtil to compare with.</param>
        /// <returns>True if the objects are of equal value.</returns>
        public bool Equals(GetOnuRstpStatusLegacyUtil other)
        {
            if (other == null)
            {
                return false;
            }

            // Fields are compared by value and the ports entry by entry. The OLT reference is
            // ignored.
            if (this.OnuMac.Equals(other.OnuMac) &&
                this.TimeSinceTopologyChange.Equals(other.TimeSinceTopologyChange) &&
                this.TopologyChangesSinceLastReset.Equals(other.TopologyChangesSinceLastReset) &&
                this.DesignatedRootId.Equals(other.DesignatedRootId) &&
                this.RootCost.Equals(other.RootCost) &&
                this.RootPortNumber.Equals(other.RootPortNumber) &&
                this.MaxAge.Equals(other.MaxAge) &&
                this.HelloTime.Equals(other.HelloTime) &&
                this.ForwardDelay.Equals(other.ForwardDelay) &&
                this.HoldTime.Equals(other.HoldTime) &&
                this.Ports.EntriesEqual(other.Ports))
            {
                return true;
            }

            return false;
        }


        #region IBytePackable Members


        /// <summary>
        /// Serializes this GetOnuRstpStatusLegacyUtil binary data and writes it to a BinaryWriter.
        /// </summary>
        /// <param name="writer">BinaryWriter object to serialize this message to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The field order here defines the wire layout and must stay in step with Unpack. The
            // fixed part after the MAC is 4+4+8+2*6 = 28 bytes, followed by a 1-byte count and
            // then the packed ports.
            this.OnuMac.Pack(writer);
            writer.Write(this.TimeSinceTopologyChange);
            writer.Write(this.TopologyChangesSinceLastReset);
            writer.Write(this.DesignatedRootId);
            writer.Write(this.RootCost);
            writer.Write(this.RootPortNumber);
            writer.Write(this.MaxAge);
            writer.Write(this.HelloTime);
            writer.Write(this.ForwardDelay);
            writer.Write(this.HoldTime);
            // The count precedes the entries so that Unpack knows how many ports to read.
            writer.Write(this.PortsCount);
            for (int i = 0; i < this.Ports.Count; ++i)
            {
                this.Ports[i].Pack(writer);
            }


        }

        /// <summary>
        /// Deserializes a GetOnuRstpStatusLegacyUtil from binary data read from the specified BinaryReader.
        /// </summary>
        /// <param name="reader">BinaryReader to read message binary data from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Each field is read in its own try block, so a short or bad buffer is reported under
            // the name of the field that failed. The fields read before it keep their new values.
            try
            {
                this.OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuMac");
            }

            try
            {
                this.TimeSinceTopologyChange = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TimeSinceTopologyChange");
            }

            try
            {
                this.TopologyChangesSinceLastReset = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TopologyChangesSinceLastReset");
            }

            try
            {
                this.DesignatedRootId = reader.ReadUInt64();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DesignatedRootId");
            }

            try
            {
                this.RootCost = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RootCost");
            }

            try
            {
                this.RootPortNumber = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RootPortNumber");
            }

            try
            {
                this.MaxAge = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxAge");
            }

            try
            {
                this.HelloTime = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HelloTime");
            }

            try
            {
                this.ForwardDelay = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ForwardDelay");
            }

            try
            {
                this.HoldTime = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HoldTime");
            }

            // This count is not stored. It only controls how many port entries are read below.
            byte portsCount = 0;
            try
            {
                portsCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PortsCount");
            }

            try
            {
                // The list is cleared first, so unpacking into a reused object replaces the ports
                // instead of appending to them.
                this.Ports.Clear();
                // A count of zero leaves Ports empty. Adding past the list's bounds is left to
                // BoundedList.
                while (this.Ports.Count < portsCount)
                {
                    OnuRstpStatusPort tmp;
                    tmp = new OnuRstpStatusPort();
                    tmp.Unpack(reader);
                    this.Ports.Add(tmp);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Ports", e.FailurePath);
            }
        }

        #endregion
    }
}
