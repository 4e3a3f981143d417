/*
 * Models the RSTP control settings of one ONU as a packable, change-notifying record. It holds the
 * ONU MAC, bridge priority, bridge mode, a reserved byte, three UInt16 timers used when root, and
 * a bounded list of per-port entries. Pack writes these in a fixed order with a one-byte port
 * count before the ports, and Unpack reads them back in the same order, wrapping each failure in a
 * MessageUnpackException that names the field. GetByteLength mirrors that layout, so any change to
 * Pack or Unpack must be matched there. SetOnuRstpControlRequest derives from it and adds sending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOnuRstpControlResponseBase : PackableNotifyBase, IEquatable<GetOnuRstpControlResponseBase>
    {
        #region Fields

        private MacAddress onuMac;
        private UInt16 bridgePri;
        private OnuRstpBridgeMode bridgeMode;
        private Byte reserved;
        private UInt16 maxAgeWhenRoot;
        private UInt16 helloTimeWhenRoot;
        private UInt16 forwardDelayWhenRoot;
        /// <summary>
        /// The list's MinimumEntries and MaximumEntries come from the default constructor, and the
        /// Ports setter refuses a list whose limits differ.
        /// </summary>
        private BoundedList<OnuRstpControlPort> ports;

        #endregion Fields

        #region Constructors
        /// <summary>
        /// Defaults are a new MacAddress, zero for every number, Disabled mode and an empty port
        /// list.
        /// </summary>
        public GetOnuRstpControlResponseBase()
        {
            onuMac = new MacAddress();
            bridgePri = 0;
            bridgeMode = OnuRstpBridgeMode.Disabled;
            reserved = 0;
            maxAgeWhenRoot = 0;
            helloTimeWhenRoot = 0;
            forwardDelayWhenRoot = 0;
            ports = new BoundedList<OnuRstpControlPort>();
        }

        /// <summary>
        /// Assigns through the properties, so a null onuMac throws and each changed value raises
        /// PropertyChanged. Ports are appended to the list made by this(), so that list's entry
        /// limits still apply.
        /// </summary>
        public GetOnuRstpControlResponseBase(MacAddress onuMac, UInt16 bridgePri, OnuRstpBridgeMode bridgeMode, Byte reserved, UInt16 maxAgeWhenRoot, UInt16 helloTimeWhenRoot, UInt16 forwardDelayWhenRoot, IEnumerable<OnuRstpControlPort> ports)
            : this()
        {
            OnuMac = onuMac;
            BridgePri = bridgePri;
            BridgeMode = bridgeMode;
            Reserved = reserved;
            MaxAgeWhenRoot = maxAgeWhenRoot;
            HelloTimeWhenRoot = helloTimeWhenRoot;
            ForwardDelayWhenRoot = forwardDelayWhenRoot;
            Ports.AddRange(ports);
        }

        /// <summary>
        /// Same as the IEnumerable overload, but accepts the ports inline as params.
        /// </summary>
        public GetOnuRstpControlResponseBase(MacAddress onuMac, UInt16 bridgePri, OnuRstpBridgeMode bridgeMode, Byte reserved, UInt16 maxAgeWhenRoot, UInt16 helloTimeWhenRoot, UInt16 forwardDelayWhenRoot, params OnuRstpControlPort[] ports)
            : this()
        {
            OnuMac = onuMac;
            BridgePri = bridgePri;
            BridgeMode = bridgeMode;
            Reserved = reserved;
            MaxAgeWhenRoot = maxAgeWhenRoot;
            HelloTimeWhenRoot = helloTimeWhenRoot;
            ForwardDelayWhenRoot = forwardDelayWhenRoot;
            Ports.AddRange(ports);
        }
        #endregion Constructors

        #region Public Properties

        public MacAddress OnuMac
        {
            get { return onuMac; }
            set
            {
                if (value == OnuMac) return;
                if (value == null) throw new System.ArgumentNullException();
                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        public UInt16 BridgePri
        {
            get { return bridgePri; }
            set
            {
                // Each scalar setter in this class follows this pattern: an unchanged value is
                // ignored; otherwise the field is stored and PropertyChanged is raised with the
                // property's name.
                if (value == BridgePri) return;
                bridgePri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BridgePri"));
            }
        }

        public OnuRstpBridgeMode BridgeMode
        {
            get { return bridgeMode; }
            set
            {
                if (value == BridgeMode) return;
                bridgeMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BridgeMode"));
            }
        }

        public Byte Reserved
        {
            get { return reserved; }
            set
            {
                if (value == Reserved) return;
                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        public UInt16 MaxAgeWhenRoot
        {
            get { return maxAgeWhenRoot; }
            set
            {
                if (value == MaxAgeWhenRoot) return;
                maxAgeWhenRoot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxAgeWhenRoot"));
            }
        }

        public UInt16 HelloTimeWhenRoot
        {
            get { return helloTimeWhenRoot; }
            set
            {
                if (value == HelloTimeWhenRoot) return;
                helloTimeWhenRoot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HelloTimeWhenRoot"));
            }
        }

        public UInt16 ForwardDelayWhenRoot
        {
            get { return forwardDelayWhenRoot; }
            set
            {
                if (value == ForwardDelayWhenRoot) return;
                forwardDelayWhenRoot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ForwardDelayWhenRoot"));
            }
        }

        /// <summary>
        /// Derived from the list rather than stored, and narrowed to a Byte because Pack writes the
        /// count as a single byte.
        /// </summary>
        public Byte PortsCount
        {
            get { return (Byte)Ports.Count; }
        }

        public BoundedList<OnuRstpControlPort> Ports
        {
            get { return ports; }
            set
            {
                // The same list returns early. A replacement must match the current MinimumEntries
                // and MaximumEntries, so the bounds set at construction carry over to any list
                // swapped in.
                if (value == Ports) return;
                if (value == null) throw new System.ArgumentNullException();
                if (value.MinimumEntries != ports.MinimumEntries ||
                    value.MaximumEntries != ports.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                ports = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ports"));
            }
        }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Compares fields in packed order and stops at the first mismatch; null returns false. The
        /// port lists are compared entry by entry through EntriesEqual.
        /// </summary>
        public bool Equals(GetOnuRstpControlResponseBase other)
        {
            if (other == null) return false;
            if (OnuMac.Equals(other.OnuMac))
            {
                if (BridgePri.Equals(other.BridgePri))
                {
                    if (this.BridgeMode.Equals(other.BridgeMode))
                    {
                        if (Reserved.Equals(other.Reserved))
                        {
                            if (MaxAgeWhenRoot.Equals(other.MaxAgeWhenRoot))
                            {
                                if (HelloTimeWhenRoot.Equals(other.HelloTimeWhenRoot))
                                {
                                    if (ForwardDelayWhenRoot.Equals(other.ForwardDelayWhenRoot))
                                    {
                                        return Ports.EntriesEqual(other.Ports);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        #region MessagePartBase Overrides

        /// <summary>
        /// Layout: MAC, BridgePri (2), mode (1), Reserved (1), MaxAge, HelloTime and ForwardDelay
        /// (2 each), port count (1), then each port. BinaryWriter writes the UInt16 values
        /// little-endian.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
            writer.Write(BridgePri);
            writer.Write((Byte)BridgeMode);
            writer.Write(Reserved);
            writer.Write(MaxAgeWhenRoot);
            writer.Write(HelloTimeWhenRoot);
            writer.Write(ForwardDelayWhenRoot);
            writer.Write(PortsCount);
            for (int i = 0; i < Ports.Count; i++)
            {
                Ports[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try { OnuMac.Unpack(reader); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("OnuMac"); }
            try { BridgePri = reader.ReadUInt16(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("BridgePri"); }
            // The byte is cast to the enum without a range check, so a value with no named member
            // is kept as it is.
            try { BridgeMode = (OnuRstpBridgeMode)reader.ReadByte(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("BridgeMode"); }
            try { Reserved = reader.ReadByte(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Reserved"); }
            try { MaxAgeWhenRoot = reader.ReadUInt16(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("MaxAgeWhenRoot"); }
            try { HelloTimeWhenRoot = reader.ReadUInt16(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("HelloTimeWhenRoot"); }
            try { ForwardDelayWhenRoot = reader.ReadUInt16(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("ForwardDelayWhenRoot"); }
            // This local shadows the PortsCount property: it holds the count read from the stream,
            // while the property tracks the list as it fills.
            byte PortsCount = 0;
            try { PortsCount = reader.ReadByte(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("PortsCount"); }
            try
            {
                // Clearing first makes Unpack replace any ports already held rather than append to
                // them. The loop then reads exactly the count read above, and a count of 0 leaves
                // the list empty.
                Ports.Clear();
                while (Ports.Count < PortsCount)
                {
                    var val0 = new OnuRstpControlPort();
                    val0.Unpack(reader);
                    Ports.Add(val0);
                }
            }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Ports", e.FailurePath); }
        }

        /// <summary>
        /// The fixed part is 6+2+1+1+2+2+2+1 = 17 bytes, plus 6 for each port without asking the
        /// port for its length. For example, three ports give 17 + 18 = 35.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6;
            length += 2;
            length += 1;
            length += 1;
            length += 2;
            length += 2;
            length += 2;
            length += 1;
            length += 6 * Ports.Count;
            return length;
        }
        #endregion

        #endregion Public Methods
    }
}
