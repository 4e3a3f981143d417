/*
 * Holds one set of RSTP status values and moves them to and from a binary stream in a fixed field
 * order, followed by a one-byte port count and that many port entries. Pack and Unpack walk the
 * fields in the same sequence, and GetByteLength must add up the same sizes. Every setter raises
 * PropertyChanged only when the value really changes. Unpack assigns through those setters, so
 * listeners see each field as it is read. The descriptor classes at the end expose each property
 * to the framework by name through GetValue and SetValue. PortsCount is read-only because it is
 * derived from the port list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// RSTP status parameters
    /// </summary>
    public class OnuRstpStatusParam : PackableNotifyBase, ICustomType, IEquatable<OnuRstpStatusParam>
    {
        #region Private Fields
        /// <summary>
        /// Pack writes these fields in declaration order and Unpack reads them back in that order,
        /// taking 4, 4, 8 and then six times 2 bytes.
        /// </summary>
        private uint timeSinceTopologyChange;    // Time since topology change (x 10ms)
        private uint topologyChangesSinceLastReset;     // Topology changes since last reset
        private ulong designatedRootId;   // Designated root ID (priority + MAC address)
        private ushort rootCost;    // Root cost
        private ushort rootPortNumber;    // Root port number
        private ushort maxAge;    // Maximum age (x 10ms)
        private ushort helloTime;    // Hello time (x 10ms)
        private ushort forwardDelay;    // Forward delay (x 10ms)
        private ushort holdTime;    // Hold time
        /// <summary>
        /// The list's minimum and maximum entry counts are fixed by the default constructor; the
        /// Ports setter refuses any replacement whose bounds differ.
        /// </summary>
        private BoundedList<OnuRstpStatusPort> ports;    // Port information




        #endregion Private Fields

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public OnuRstpStatusParam()
        {
            timeSinceTopologyChange = 0;
            topologyChangesSinceLastReset = 0;
            designatedRootId = 0;
            rootCost = 0;
            rootPortNumber = 0;
            maxAge = 0;
            helloTime = 0;
            forwardDelay = 0;
            holdTime = 0;
            // Ports starts empty with BoundedList's default bounds, and these bounds become the
            // ones every later replacement list must match.
            ports = new BoundedList<OnuRstpStatusPort>();
        }

        /// <summary>
        /// OnuRstpStatusParam constructor.
        /// </summary>
        public OnuRstpStatusParam(uint timeSinceTopologyChange, uint topologyChangesSinceLastReset, ulong designatedRootId, ushort rootCost, ushort rootPortNumber, ushort maxAge, ushort helloTime, ushort forwardDelay, ushort holdTime, IEnumerable<OnuRstpStatusPort> ports)
            : this()
        {
            // The assignments go through the property setters after this() has zeroed every field,
            // so a zero argument returns early and raises no change event.
            TimeSinceTopologyChange = timeSinceTopologyChange;
            TopologyChangesSinceLastReset = topologyChangesSinceLastReset;
            DesignatedRootId = designatedRootId;
            RootCost = rootCost;
            RootPortNumber = rootPortNumber;
            MaxAge = maxAge;
            HelloTime = helloTime;
            ForwardDelay = forwardDelay;
            HoldTime = holdTime;
            // The ports are appended to the empty list made by this() rather than replacing it, so
            // the list keeps its default bounds.
            this.Ports.AddRange(ports);
        }

        /// <summary>
        /// OnuRstpStatusParam constructor.
        /// </summary>
        public OnuRstpStatusParam(uint timeSinceTopologyChange, uint topologyChangesSinceLastReset, ulong designatedRootId, ushort rootCost, ushort rootPortNumber, ushort maxAge, ushort helloTime, ushort forwardDelay, ushort holdTime, params OnuRstpStatusPort[] ports)
            : this()
        {
            TimeSinceTopologyChange = timeSinceTopologyChange;
            TopologyChangesSinceLastReset = topologyChangesSinceLastReset;
            DesignatedRootId = designatedRootId;
            RootCost = rootCost;
            RootPortNumber = rootPortNumber;
            MaxAge = maxAge;
            HelloTime = helloTime;
            ForwardDelay = forwardDelay;
            HoldTime = holdTime;
            // With no trailing arguments, the params array is empty and Ports stays empty.
            this.Ports.AddRange(ports);
        }
        #endregion Constructors
        #region Properties
        /// <summary>
        /// Time since topology change (x 10ms)
        /// </summary>
        public uint TimeSinceTopologyChange
        {
            get
            {
                return timeSinceTopologyChange;
            }

            set
            {
                // An equal value returns early, so PropertyChanged fires only on a real change;
                // every setter in this class follows the same pattern.
                if (value == TimeSinceTopologyChange)
                {
                    return;
                }

                timeSinceTopologyChange = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TimeSinceTopologyChange"));
            }
        }

        /// <summary>
        /// Topology changes since last reset
        /// </summary>
        public uint TopologyChangesSinceLastReset
        {
            get
            {
                return topologyChangesSinceLastReset;
            }

            set
            {
                if (value == TopologyChangesSinceLastReset)
                {
                    return;
                }

                topologyChangesSinceLastReset = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TopologyChangesSinceLastReset"));
            }
        }

        /// <summary>
        /// Designated root ID (priority + MAC address)
        /// </summary>
        public ulong DesignatedRootId
        {
            get
            {
                return designatedRootId;
            }

            set
            {
                if (value == DesignatedRootId)
                {
                    return;
                }

                designatedRootId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DesignatedRootId"));
            }
        }

        /// <summary>
        /// Root cost
        /// </summary>
        public ushort RootCost
        {
            get
            {
                return rootCost;
            }

            set
            {
                if (value == RootCost)
                {
                    return;
                }

                rootCost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RootCost"));
            }
        }

        /// <summary>
        /// Root port number
        /// </summary>
        public ushort RootPortNumber
        {
            get
            {
                return rootPortNumber;
            }

            set
            {
                if (value == RootPortNumber)
                {
                    return;
                }

                rootPortNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RootPortNumber"));
            }
        }

        /// <summary>
        /// Maximum age (x 10ms)
        /// </summary>
        public ushort MaxAge
        {
            get
            {
                return maxAge;
            }

            set
            {
                if (value == MaxAge)
                {
                    return;
                }

                maxAge = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxAge"));
            }
        }

        /// <summary>
        /// Hello time (x 10ms)
        /// </summary>
        public ushort HelloTime
        {
            get
            {
                return helloTime;
            }

            set
            {
                if (value == HelloTime)
                {
                    return;
                }

                helloTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HelloTime"));
            }
        }

        /// <summary>
        /// Forward delay (x 10ms)
        /// </summary>
        public ushort ForwardDelay
        {
            get
            {
                return forwardDelay;
            }

            set
            {
                if (value == ForwardDelay)
                {
                    return;
                }

                forwardDelay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ForwardDelay"));
            }
        }

        /// <summary>
        /// Hold time
        /// </summary>
        public ushort HoldTime
        {
            get
            {
                return holdTime;
            }

            set
            {
                if (value == HoldTime)
                {
                    return;
                }

                holdTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HoldTime"));
            }
        }

        /// <summary>
        /// Number of elements in Ports
        /// </summary>
        public byte PortsCount
        {
            get
            {
                // The count is narrowed to one byte to match the single count byte that Pack
                // writes and Unpack reads, so it can only represent lists of up to 255 entries.
                return (byte)Ports.Count;
            }

            
        }

        /// <summary>
        /// Port information
        /// </summary>
        public BoundedList<OnuRstpStatusPort> Ports
        {
            get
            {
                return ports;
            }

            set
            {
                // Assigning the current list returns before the null and bounds checks run and
                // raises no event.
                if (value == Ports)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // The replacement must keep the same MinimumEntries and MaximumEntries as the
                // current list. Clone relies on this when it assigns Ports.Clone() to a fresh
                // object whose list carries the default bounds.
                if (value.MinimumEntries != ports.MinimumEntries || value.MaximumEntries != ports.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                ports = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ports"));
            }
        }



        #endregion Properties

        #region Operators
        #endregion Operators

        #region Methods
        #region Overrides

        /// <summary>
        /// Checks for equality between this and another OnuRstpStatusParam
        /// </summary>
        /// <param name="other">The other OnuRstpStatusParam to test</param>
        /// <returns>True if this and other are equal</returns>
        public bool Equals(OnuRstpStatusParam other)
        {
            if (other == null)
            {
                return false;
            }

            // The scalars are compared first, with && short-circuiting at the first mismatch. The
            // port lists are compared entry by entry through EntriesEqual rather than by
            // reference.
            return TimeSinceTopologyChange.Equals(other.TimeSinceTopologyChange) &&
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

        /// <summary>
        /// Writes an ONU/OLT RSTP Status Parameters to binary
        /// </summary>
        /// <param name="writer">The writer to send the binary output to</param>
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes each integer little-endian in its own width, so the scalar
            // fields take 4 + 4 + 8 + 2×6 = 28 bytes before the count byte.
            writer.Write(TimeSinceTopologyChange);
            writer.Write(TopologyChangesSinceLastReset);
            writer.Write(DesignatedRootId);
            writer.Write(RootCost);
            writer.Write(RootPortNumber);
            writer.Write(MaxAge);
            writer.Write(HelloTime);
            writer.Write(ForwardDelay);
            writer.Write(HoldTime);
            // The count byte goes before the entries because Unpack reads it first to learn how
            // many port entries follow.
            writer.Write(PortsCount);
            for (int i = 0; i < Ports.Count; i++)
            {
                // Each port writes its own bytes; GetByteLength assumes this comes to 23 bytes per
                // port.
                Ports[i].Pack(writer);
            }
        }

        /// <summary>
        /// Creates a copy of the current OnuRstpStatusParam object
        /// </summary>
        /// <returns>A copy of this OnuRstpStatusParam</returns>
        public OnuRstpStatusParam Clone()
        {
            // The copy starts from a zeroed instance, and each value is assigned through its
            // setter, like the constructors.
            OnuRstpStatusParam temp = new OnuRstpStatusParam();
            temp.TimeSinceTopologyChange = TimeSinceTopologyChange;
            temp.TopologyChangesSinceLastReset = TopologyChangesSinceLastReset;
            temp.DesignatedRootId = DesignatedRootId;
            temp.RootCost = RootCost;
            temp.RootPortNumber = RootPortNumber;
            temp.MaxAge = MaxAge;
            temp.HelloTime = HelloTime;
            temp.ForwardDelay = ForwardDelay;
            temp.HoldTime = HoldTime;
            // The cloned list is assigned through the Ports setter, so it has to carry the same
            // bounds as the fresh instance's default list, or the setter throws.
            temp.Ports = Ports.Clone();
            return temp;
        }

        /// <summary>
        /// Get byte length for an ONU/OLT RSTP Status Parameters
        /// </summary>
        /// <returns>The length integer</returns>
        public int GetByteLength()
        {
            // For two ports the total is 29 fixed bytes (4 + 4 + 8 + 2×6 + 1) plus 2 × 23 = 75
            // bytes.
            int result = 0;
            result += 4; //TimeSinceTopologyChange
            result += 4; //TopologyChangesSinceLastReset
            result += 8; //DesignatedRootId
            result += 2; //RootCost
            result += 2; //RootPortNumber
            result += 2; //MaxAge
            result += 2; //HelloTime
            result += 2; //ForwardDelay
            result += 2; //HoldTime
            result += 1; //PortsCount
            // The 23 is a fixed per-port size and must stay in step with what
            // OnuRstpStatusPort.Pack writes.
            result += 23 * Ports.Count; //Ports

            return result;
        }

        /// <summary>
        /// Reads in an OnuRstpStatusParam from a binary stream
        /// </summary>
        /// <param name="reader">The reader to pull the OnuRstpStatusParam from</param>
            public override void Unpack(BinaryReader reader)
        {
            
            // Each read is wrapped on its own, so a short stream (for example an
            // EndOfStreamException) surfaces as a MessageUnpackException naming the field that
            // failed. Fields read before the failure keep their new values.
            try
            {
                TimeSinceTopologyChange = reader.ReadUInt32();
            }
            catch(Exception) {
                throw new MessageUnpackException("TimeSinceTopologyChange");
            }

            try
            {
                TopologyChangesSinceLastReset = reader.ReadUInt32();
            }
            catch(Exception) {
                throw new MessageUnpackException("TopologyChangesSinceLastReset");
            }

            try
            {
                DesignatedRootId = reader.ReadUInt64();
            }
            catch(Exception) {
                throw new MessageUnpackException("DesignatedRootId");
            }

            try
            {
                RootCost = reader.ReadUInt16();
            }
            catch(Exception) {
                throw new MessageUnpackException("RootCost");
            }

            try
            {
                RootPortNumber = reader.ReadUInt16();
            }
            catch(Exception) {
                throw new MessageUnpackException("RootPortNumber");
            }

            try
            {
                MaxAge = reader.ReadUInt16();
            }
            catch(Exception) {
                throw new MessageUnpackException("MaxAge");
            }

            try
            {
                HelloTime = reader.ReadUInt16();
            }
            catch(Exception) {
                throw new MessageUnpackException("HelloTime");
            }

            try
            {
                ForwardDelay = reader.ReadUInt16();
            }
            catch(Exception) {
                throw new MessageUnpackException("ForwardDelay");
            }

            try
            {
                HoldTime = reader.ReadUInt16();
            }
            catch(Exception) {
                throw new MessageUnpackException("HoldTime");
            }

            // The count is held locally rather than read from PortsCount, which is derived from
            // the list and has no setter.
            byte portsCount = 0;
            try
            {
                portsCount = reader.ReadByte();
            }
            catch(Exception)
            {
                
                    throw new MessageUnpackException("PortsCount");
            }

            try
            {
                // The list is cleared first so entries from an earlier state do not add to the new
                // ones. A count of zero leaves it empty.
                Ports.Clear();
                // The loop runs until the list holds portsCount entries, reading one port per pass
                // in wire order.
                while (Ports.Count < portsCount)
                {
                    OnuRstpStatusPort itemOnuRstpStatusPort = new OnuRstpStatusPort();
                    itemOnuRstpStatusPort.Unpack(reader);
                    Ports.Add(itemOnuRstpStatusPort);
                }
            }
            catch (MessageUnpackException mue)
            {
                // Only MessageUnpackException is caught here; "Ports" is prefixed to the inner
                // failure path. Any other exception, such as one thrown by Ports.Add, passes
                // through unchanged.
                throw new MessageUnpackException("Ports", mue.FailurePath);
            }
        }

        /// <summary>
        /// The explicit interface method hands back the typed Clone result as an object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion Overrides
        #endregion Methods

    }

    /// <summary>
    /// Registers the structure with its name, display name, description and the RSTP category; the
    /// last base argument is null.
    /// </summary>
    internal class OnuRstpStatusParamDescriptor : StructureDescriptor<OnuRstpStatusParam>
    {
        public OnuRstpStatusParamDescriptor()
            : base("OnuRstpStatusParam",
                    "ONU Rstp Status Param",
                    "RSTP status parameters",
                    Categories.Rstp,
                    null)
        {
        }

        /// <summary>
        /// The field descriptors are listed in the same order as Pack writes the fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                 new OnuRstpStatusParam_TimeSinceTopologyChangeFieldDescriptor(),
                 new OnuRstpStatusParam_TopologyChangesSinceLastResetFieldDescriptor(),
                 new OnuRstpStatusParam_DesignatedRootIdFieldDescriptor(),
                 new OnuRstpStatusParam_RootCostFieldDescriptor(),
                 new OnuRstpStatusParam_RootPortNumberFieldDescriptor(),
                 new OnuRstpStatusParam_MaxAgeFieldDescriptor(),
                 new OnuRstpStatusParam_HelloTimeFieldDescriptor(),
                 new OnuRstpStatusParam_ForwardDelayFieldDescriptor(),
                 new OnuRstpStatusParam_HoldTimeFieldDescriptor(),
                 new OnuRstpStatusParam_PortsCountFieldDescriptor(),
                 new OnuRstpStatusParam_PortsFieldDescriptor()
            };
        }


    }

    /// <summary>
    /// Each field descriptor forwards GetValue and SetValue to the matching property, so a
    /// framework-side set goes through that property's change check and raises PropertyChanged.
    /// </summary>
    internal class OnuRstpStatusParam_TimeSinceTopologyChangeFieldDescriptor : FieldDescriptor<uint, OnuRstpStatusParam>
    {
        public OnuRstpStatusParam_TimeSinceTopologyChangeFieldDescriptor()
            : base("TimeSinceTopologyChange", "Time Since Topology Change", "Time since topology change (x 10ms)")
        {
        }

        public override uint GetValue(OnuRstpStatusParam parent)
        {
            return parent.TimeSinceTopologyChange;
        }

        public override void SetValue(OnuRstpStatusParam parent, uint value)
        {
            parent.TimeSinceTopologyChange = value;
        }
    }

    internal class OnuRstpStatusParam_TopologyChangesSinceLastResetFieldDescriptor : FieldDescriptor<uint, OnuRstpStatusParam>
    {
        public OnuRstpStatusParam_TopologyChangesSinceLastResetFieldDescriptor()
            : base("TopologyChangesSinceLastReset", "Topology Changes Since Last Reset", "Topology changes since last reset")
        {
        }

        public override uint GetValue(OnuRstpStatusParam parent)
        {
            return parent.TopologyChangesSinceLastReset;
        }

        public override void SetValue(OnuRstpStatusParam parent, uint value)
        {
            parent.TopologyChangesSinceLastReset = value;
        }
    }

    internal class OnuRstpStatusParam_DesignatedRootIdFieldDescriptor : FieldDescriptor<ulong, OnuRstpStatusParam>
    {
        public OnuRstpStatusParam_DesignatedRootIdFieldDescriptor()
            : base("DesignatedRootId", "Designated Root ID", "Designated root ID (priority + MAC address)")
        {
        }

        public override ulong GetValue(OnuRstpStatusParam parent)
        {
            return parent.DesignatedRootId;
        }

        public override void SetValue(OnuRstpStatusParam parent, ulong value)
        {
            parent.DesignatedRootId = value;
        }
    }

    internal class OnuRstpStatusParam_RootCostFieldDescriptor : FieldDescriptor<ushort, OnuRstpStatusParam>
    {
        public OnuRstpStatusParam_RootCostFieldDescriptor()
            : base("RootCost", "Root Cost", "Root cost")
        {
        }

        public override ushort GetValue(OnuRstpStatusParam parent)
        {
            return parent.RootCost;
        }

        public override void SetValue(OnuRstpStatusParam parent, ushort value)
        {
            parent.RootCost = value;
        }
    }

    internal class OnuRstpStatusParam_RootPortNumberFieldDescriptor : FieldDescriptor<ushort, OnuRstpStatusParam>
    {
        public OnuRstpStatusParam_RootPortNumberFieldDescriptor()
            : base("RootPortNumber", "Root Port Number", "Root port number")
        {
        }

        public override ushort GetValue(OnuRstpStatusParam parent)
        {
            return parent.RootPortNumber;
        }

        public override void SetValue(OnuRstpStatusParam parent, ushort value)
        {
            parent.RootPortNumber = value;
        }
    }

    internal class OnuRstpStatusParam_MaxAgeFieldDescriptor : FieldDescriptor<ushort, OnuRstpStatusParam>
    {
        public OnuRstpStatusParam_MaxAgeFieldDescriptor()
            : base("MaxAge", "Max Age", "Maximum age (x 10ms)")
        {
        }

        public override ushort GetValue(OnuRstpStatusParam parent)
        {
            return parent.MaxAge;
        }

        public override void SetValue(OnuRstpStatusParam parent, ushort value)
        {
            parent.MaxAge = value;
        }
    }

    internal class OnuRstpStatusParam_HelloTimeFieldDescriptor : FieldDescriptor<ushort, OnuRstpStatusParam>
    {
        public OnuRstpStatusParam_HelloTimeFieldDescriptor()
            : base("HelloTime", "Hello Time", "Hello time (x 10ms)")
        {
        }

        public override ushort GetValue(OnuRstpStatusParam parent)
        {
            return parent.HelloTime;
        }

        public override void SetValue(OnuRstpStatusParam parent, ushort value)
        {
            parent.HelloTime = value;
        }
    }

    internal class OnuRstpStatusParam_ForwardDelayFieldDescriptor : FieldDescriptor<ushort, OnuRstpStatusParam>
    {
        public OnuRstpStatusParam_ForwardDelayFieldDescriptor()
            : base("ForwardDelay", "Forward Delay", "Forward delay (x 10ms)")
        {
        }

        public override ushort GetValue(OnuRstpStatusParam parent)
        {
            return parent.ForwardDelay;
        }

        public override void SetValue(OnuRstpStatusParam parent, ushort value)
        {
            parent.ForwardDelay = value;
        }
    }

    internal class OnuRstpStatusParam_HoldTimeFieldDescriptor : FieldDescriptor<ushort, OnuRstpStatusParam>
    {
        public OnuRstpStatusParam_HoldTimeFieldDescriptor()
            : base("HoldTime", "Hold Time", "Hold time")
        {
        }

        public override ushort GetValue(OnuRstpStatusParam parent)
        {
            return parent.HoldTime;
        }

        public override void SetValue(OnuRstpStatusParam parent, ushort value)
        {
            parent.HoldTime = value;
        }
    }

    /// <summary>
    /// The count has no SetValue override, and CanSetValue reports false, because the value always
    /// comes from Ports.Count.
    /// </summary>
    internal class OnuRstpStatusParam_PortsCountFieldDescriptor : FieldDescriptor<byte, OnuRstpStatusParam>
    {
        public OnuRstpStatusParam_PortsCountFieldDescriptor()
            : base("PortsCount", "Ports Count", "Number of elements in Ports")
        {
        }

        public override bool CanSetValue
        {
            get { return false; }
        }
        
        public override byte GetValue(OnuRstpStatusParam parent)
        {
            return parent.PortsCount;
        }
    }

    internal class OnuRstpStatusParam_PortsFieldDescriptor : FieldDescriptor<BoundedList<OnuRstpStatusPort>, OnuRstpStatusParam>
    {
        public OnuRstpStatusParam_PortsFieldDescriptor()
            : base("Ports", "Ports", "Port information")
        {
        }

        public override IListFieldInfo GetListInfo()
        {

            // The only non-null argument is a new PortsCount descriptor, the field whose value is
            // derived from this list.
            return new ListFieldInfo<OnuRstpStatusPort>(null, null, new OnuRstpStatusParam_PortsCountFieldDescriptor(), null);
        }

        public override BoundedList<OnuRstpStatusPort> GetValue(OnuRstpStatusParam parent)
        {
            return parent.Ports;
        }

        public override void SetValue(OnuRstpStatusParam parent, BoundedList<OnuRstpStatusPort> value)
        {
            // This assignment goes through the Ports setter, so a null list throws
            // ArgumentNullException and a list with different bounds throws ArgumentException.
            parent.Ports = value;
        }
    }

}
