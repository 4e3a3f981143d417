using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Retrieve spanning tree status and configuration for an ONU.
    /// </summary>
    public class GetOnuRstpStatusResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetOnuRstpStatusResponse>
    {
        #region Ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOnuRstpStatusResponse"/> class.
        /// </summary>
        public GetOnuRstpStatusResponse()
        {
            // Every field starts at zero and the port list starts empty, so a fresh response packs
            // as 33 bytes with no ports.
            this.onuMac = new Utilities.MacAddress();
            this.timeSinceTopologyChange = 0U;
            this.topologyChangesSinceLastReset = 0U;
            this.designatedRootId = 0UL;
            this.rootCost = 0;
            this.rootPortNumber = 0;
            this.maxAge = 0;
            this.helloTime = 0;
            this.forwardDelay = 0;
            this.holdTime = 0;
            // The port list is created with the default BoundedList bounds, and the Ports setter
            // later insists on those same bounds.
            this.ports = new BoundedList<OnuRstpStatusPort>();
        }
        #endregion Ctors


        #region Public Properties

        private MacAddress onuMac;

        /// <summary>
        /// Onu MAC address.
        /// </summary>
        public MacAddress OnuMac 
        {
            get { return this.onuMac; }
            set
            {
                if (value == this.OnuMac) { return; }
                if (value == null) throw new ArgumentNullException();
                
                this.onuMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        private UInt32 timeSinceTopologyChange;

        /// <summary>
        /// Seconds that have elapsed since the last topology change.
        /// </summary>
        public UInt32 TimeSinceTopologyChange 
        {
            get { return this.timeSinceTopologyChange; }
            set
            {
                if (value == this.TimeSinceTopologyChange) { return; }
                
                this.timeSinceTopologyChange = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TimeSinceTopologyChange"));
            }
        }

        private UInt32 topologyChangesSinceLastReset;

        /// <summary>
        /// Total number of topology changes since the last reset.
        /// </summary>
        public UInt32 TopologyChangesSinceLastReset 
        {
            get { return this.topologyChangesSinceLastReset; }
            set
            {
                if (value == this.TopologyChangesSinceLastReset) { return; }
                
                this.topologyChangesSinceLastReset = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TopologyChangesSinceLastReset"));
            }
        }

        private UInt64 designatedRootId;

        /// <summary>
        /// Bridge Identifier of the root of the spanning tree, as determined by the STP algorithm.
        /// </summary>
        public UInt64 DesignatedRootId 
        {
            get { return this.designatedRootId; }
            set
            {
                if (value == this.DesignatedRootId) { return; }
                
                this.designatedRootId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DesignatedRootId"));
            }
        }

        private UInt16 rootCost;

        /// <summary>
        /// Cost of the path to the root as seen from this bridge
        /// </summary>
        public UInt16 RootCost 
        {
            get { return this.rootCost; }
            set
            {
                if (value == this.RootCost) { return; }
                
                this.rootCost = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("RootCost"));
            }
        }

        private UInt16 rootPortNumber;

        /// <summary>
        /// Port number of the port to reach the root.
        /// </summary>
        public UInt16 RootPortNumber 
        {
            get { return this.rootPortNumber; }
            set
            {
                if (value == this.RootPortNumber) { return; }
                
                this.rootPortNumber = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("RootPortNumber"));
            }
        }

        private UInt16 maxAge;

        /// <summary>
        /// Maximum times (in 1/256ths of a second) before BPDU aged (from root bridge).
        /// </summary>
        public UInt16 MaxAge 
        {
            get { return this.maxAge; }
            set
            {
                if (value == this.MaxAge) { return; }
                
                this.maxAge = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxAge"));
            }
        }

        private UInt16 helloTime;

        /// <summary>
        /// The time (in 1/256ths of a second) between BPDU's.
        /// </summary>
        public UInt16 HelloTime 
        {
            get { return this.helloTime; }
            set
            {
                if (value == this.HelloTime) { return; }
                
                this.helloTime = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("HelloTime"));
            }
        }

        private UInt16 forwardDelay;

        /// <summary>
        /// Length of time (in 1/256ths of a second) to pass before determining to change state to listen or forward.
        /// </summary>
        public UInt16 ForwardDelay 
        {
            get { return this.forwardDelay; }
            set
            {
                if (value == this.ForwardDelay) { return; }
                
                this.forwardDelay = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ForwardDelay"));
            }
        }

        private UInt16 holdTime;

        /// <summary>
        /// This time (in 1/256ths of a second) is used to limit how often BPDU's are transmitted.
        /// </summary>
        public UInt16 HoldTime 
        {
            get { return this.holdTime; }
            set
            {
                if (value == this.HoldTime) { return; }
                
                this.holdTime = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("HoldTime"));
            }
        }

        private BoundedList<OnuRstpStatusPort> ports;

        /// <summary>
        /// List of bridge port - message pairs.
        /// This field is a list. PortsCount sets the size of this list.
        /// </summary>
        public byte PortsCount { get { return (byte)Ports.Count; } }

        /// <summary>
        /// <see cref="PortsCount" />
        /// </summary>
        public BoundedList<OnuRstpStatusPort> Ports 
        {
            get { return this.ports; }
            set
            {
                if (value == this.Ports) { return; }
                if (value == null) throw new ArgumentNullException();
                // A replacement list must keep the bounds the constructor set.
                if(value.MinimumEntries != this.ports.MinimumEntries ||
                    value.MaximumEntries != this.ports.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries " +
                        "must match current value");
                }
                this.ports = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Ports"));
            }
        }
        #endregion Public Properties


        /// <summary>
        /// <see cref="IMessagePart.MessageID"/>
        /// </summary>
        ushort IMessagePart.MessageID { get { return 196; } }

        #region IEquatable<GetOnuRstpStatusResponse> Members

        /// <summary>
        /// Test this object and another object for equivalency.
        /// 
        /// This method tests whether or not the calling object and the provided object have the same values for all fields.
        /// </summary>
        /// <param name="other">Object to be compared to this object</param>
        /// <returns>true if the objects are equal, false otherwise</returns>
        public bool Equals(GetOnuRstpStatusResponse other)
        {
            if(other == null) { return false; }
            if(!this.OnuMac.Equals(other.OnuMac)) { return false; }
            if(!this.TimeSinceTopologyChange.Equals(other.TimeSinceTopologyChange)) { return false; }
            if(!this.TopologyChangesSinceLastReset.Equals(other.TopologyChangesSinceLastReset)) { return false; }
            if(!this.DesignatedRootId.Equals(other.DesignatedRootId)) { return false; }
            if(!this.RootCost.Equals(other.RootCost)) { return false; }
            if(!this.RootPortNumber.Equals(other.RootPortNumber)) { return false; }
            if(!this.MaxAge.Equals(other.MaxAge)) { return false; }
            if(!this.HelloTime.Equals(other.HelloTime)) { return false; }
            if(!this.ForwardDelay.Equals(other.ForwardDelay)) { return false; }
            if(!this.HoldTime.Equals(other.HoldTime)) { return false; }
            // Compares the ports entry by entry, so distinct but equal lists count as equal.
            if(!this.Ports.EntriesEqual(other.Ports)) { return false; }

            return true;
        }

        #endregion

        #region Pack Members

        /// <summary>
        /// Serialize this object so that it can be sent to the OLT.
        /// </summary>
        /// <param name="writer">BinaryWriter object to use to write raw data</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is fixed and must match Unpack: MAC, two UInt32 counters, UInt64 root ID,
            // six UInt16 values, a port count byte, then the ports.
            this.OnuMac.Pack(writer);
            writer.Write((uint) this.TimeSinceTopologyChange);
            writer.Write((uint) this.TopologyChangesSinceLastReset);
            writer.Write((ulong) this.DesignatedRootId);
            writer.Write((ushort) this.RootCost);
            writer.Write((ushort) this.RootPortNumber);
            writer.Write((ushort) this.MaxAge);
            writer.Write((ushort) this.HelloTime);
            writer.Write((ushort) this.ForwardDelay);
            writer.Write((ushort) this.HoldTime);
            // The count byte comes before the ports so Unpack knows how many port records follow.
            writer.Write((byte) this.PortsCount);
            for(int i=0; i<this.Ports.Count; i++)
            {
        		this.Ports[i].Pack(writer);
            }
        }

        #endregion

        #region Unpack Members

        /// <summary>
        /// Deserialize this object so that it can be used.
        /// </summary>
        /// <param name="reader">BinaryReader object to use to read raw data</param>
        public override void Unpack(BinaryReader reader)
        {
            try {
                this.OnuMac.Unpack(reader);
            }
            catch(Exception) {
                throw new MessageUnpackException("OnuMac");
            }
            try {
                this.TimeSinceTopologyChange = (UInt32) reader.ReadUInt32();
            }
            catch(Exception) {
                throw new MessageUnpackException("TimeSinceTopologyChange");
            }
            try {
                this.TopologyChangesSinceLastReset = (UInt32) reader.ReadUInt32();
            }
            catch(Exception) {
                throw new MessageUnpackException("TopologyChangesSinceLastReset");
            }
            try {
                this.DesignatedRootId = (UInt64) reader.ReadUInt64();
            }
            catch(Exception) {
                throw new MessageUnpackException("DesignatedRootId");
            }
            try {
                this.RootCost = (UInt16) reader.ReadUInt16();
            }
            catch(Exception) {
                throw new MessageUnpackException("RootCost");
            }
            try {
                this.RootPortNumber = (UInt16) reader.ReadUInt16();
            }
            catch(Exception) {
                throw new MessageUnpackException("RootPortNumber");
            }
            try {
                this.MaxAge = (UInt16) reader.ReadUInt16();
            }
            catch(Exception) {
                throw new MessageUnpackException("MaxAge");
            }
            try {
                this.HelloTime = (UInt16) reader.ReadUInt16();
            }
            catch(Exception) {
                throw new MessageUnpackException("HelloTime");
            }
            try {
                this.ForwardDelay = (UInt16) reader.ReadUInt16();
            }
            catch(Exception) {
                throw new MessageUnpackException("ForwardDelay");
            }
            try {
                this.HoldTime = (UInt16) reader.ReadUInt16();
            }
            catch(Exception) {
                throw new MessageUnpackException("HoldTime");
            }
            // A local copy of the count; the PortsCount property always derives its value from the
            // list.
            byte PortsCount = 0;
            try {
        		PortsCount = (byte) reader.ReadByte();
            }
            catch(Exception) {
                throw new MessageUnpackException("PortsCount");
            }
            try {
                // The list is emptied first so unpacking into a reused object does not append to
                // old ports.
                this.Ports.Clear();
                // Reads exactly the announced number of ports; a count of zero leaves the list
                // empty.
                while(this.Ports.Count < PortsCount)
                {
                    OnuRstpStatusPort portPart = new OnuRstpStatusPort();
                    portPart.Unpack(reader);
                    this.Ports.Add(portPart);
                }
            } catch(MessageUnpackException e) {
                throw new MessageUnpackException("Ports", e.FailurePath);
            }
        	
        }

        #endregion

        #region Get Size Members

        /// <summary>
        /// <see cref="IHasByteLength.GetByteLength"/>
        /// </summary>
        public virtual int GetByteLength()
        {
            int ret = 0;
            // Fixed header: 6 + 4 + 4 + 8 + 6 * 2 + 1 = 33 bytes.
            ret += 6;
            ret += 4;
            ret += 4;
            ret += 8;
            ret += 2;
            ret += 2;
            ret += 2;
            ret += 2;
            ret += 2;
            ret += 2;
            ret += 1;
            // Each port takes 23 bytes, so three ports give 33 + 69 = 102 bytes.
            ret += 23 * this.Ports.Count;
            return ret;
        }

        #endregion

        /// <summary>
        /// Clone this object so that it is a separate but identical copy.
        /// </summary>
        public GetOnuRstpStatusResponse Clone()
        {
            GetOnuRstpStatusResponse ret = new GetOnuRstpStatusResponse();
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
            // The ports are cloned so the copy does not share its list, and the setter keeps the
            // list bounds unchanged.
            ret.Ports = this.Ports.Clone();
            return ret;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
