/*
 * Models the body of an ONU RSTP control report: a target MAC address, bridge priority, bridge
 * mode, a reserved byte, three timer values for when the bridge is root, and a variable list of
 * per-port entries. Each scalar setter raises PropertyChanged only when the value changes, and
 * Unpack assigns through those same setters, so decoding notifies listeners of every field that
 * differs. Pack and Unpack walk the fields in one fixed order, with the port list preceded by a
 * one-byte count, and GetByteLength adds up the same layout. Equals compares every field and
 * compares ports entry by entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOnuRstpControlResponseBase : PackableNotifyBase, IEquatable<GetOnuRstpControlResponseBase>
    {
        #region Fields
        private MacAddress target;
        private ushort bridgePri;
        private OnuRstpBridgeMode bridgeMode;
        private byte reserved;
        private ushort maxAgeWhenRoot;
        private ushort helloTimeWhenRoot;
        private ushort forwardDelayWhenRoot;
        /// <summary>
        /// The port list's minimum and maximum entry bounds come from the list made in the default
        /// constructor. The Ports setter only accepts replacement lists with those same bounds.
        /// </summary>
        private BoundedList<OnuRstpControlPort> ports;
        #endregion

        #region Constructors
        public GetOnuRstpControlResponseBase()
        {
            target = new MacAddress();
            bridgePri = 0;
            bridgeMode = OnuRstpBridgeMode.Disabled;
            reserved = 0;
            maxAgeWhenRoot = 0;
            helloTimeWhenRoot = 0;
            forwardDelayWhenRoot = 0;
            ports = new BoundedList<OnuRstpControlPort>();
        }

        /// <summary>
        /// Chains to the default constructor so that the address and the empty port list exist
        /// before the setters run. Ports are appended to that default list.
        /// </summary>
        public GetOnuRstpControlResponseBase(MacAddress target, UInt16 bridgePri, OnuRstpBridgeMode bridgeMode, Byte reserved, UInt16 maxAgeWhenRoot, UInt16 helloTimeWhenRoot, UInt16 forwardDelayWhenRoot, IEnumerable<OnuRstpControlPort> ports) : this()
        {
            this.Target = target;
            this.BridgePri = bridgePri;
            this.BridgeMode = bridgeMode;
            this.Reserved = reserved;
            this.MaxAgeWhenRoot = maxAgeWhenRoot;
            this.HelloTimeWhenRoot = helloTimeWhenRoot;
            this.ForwardDelayWhenRoot = forwardDelayWhenRoot;
            this.Ports.AddRange(ports);
        }

        /// <summary>
        /// Same as the enumerable overload, but takes the ports as a params array, so callers can
        /// list them inline or pass none.
        /// </summary>
        public GetOnuRstpControlResponseBase(MacAddress target, UInt16 bridgePri, OnuRstpBridgeMode bridgeMode, Byte reserved, UInt16 maxAgeWhenRoot, UInt16 helloTimeWhenRoot, UInt16 forwardDelayWhenRoot, params OnuRstpControlPort[] ports) : this()
        {
            this.Target = target;
            this.BridgePri = bridgePri;
            this.BridgeMode = bridgeMode;
            this.Reserved = reserved;
            this.MaxAgeWhenRoot = maxAgeWhenRoot;
            this.HelloTimeWhenRoot = helloTimeWhenRoot;
            this.ForwardDelayWhenRoot = forwardDelayWhenRoot;
            this.Ports.AddRange(ports);
        }
        #endregion

        #region Properties
        public MacAddress Target
        {
            get { return target; }
            set
            {
                if ( value == Target )
                {
                    return;
                }
                // A null address is rejected with ArgumentNullException, while an equal one has
                // already returned without firing an event.
                if ( value == null )
                {
                    throw new ArgumentNullException();
                }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        public UInt16 BridgePri
        {
            get { return bridgePri; }
            set
            {
                if ( value == BridgePri )
                {
                    return;
                }
                bridgePri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BridgePri"));
            }
        }

        public OnuRstpBridgeMode BridgeMode
        {
            get { return bridgeMode; }
            set
            {
                if ( value == BridgeMode )
                {
                    return;
                }
                bridgeMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BridgeMode"));
            }
        }

        public Byte Reserved
        {
            get { return reserved; }
            set
            {
                if ( value == Reserved )
                {
                    return;
                }
                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        public UInt16 MaxAgeWhenRoot
        {
            get { return maxAgeWhenRoot; }
            set
            {
                if ( value == MaxAgeWhenRoot )
                {
                    return;
                }
                maxAgeWhenRoot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxAgeWhenRoot"));
            }
        }

        public UInt16 HelloTimeWhenRoot
        {
            get { return helloTimeWhenRoot; }
            set
            {
                if ( value == HelloTimeWhenRoot )
                {
                    return;
                }
                helloTimeWhenRoot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HelloTimeWhenRoot"));
            }
        }

        public UInt16 ForwardDelayWhenRoot
        {
            get { return forwardDelayWhenRoot; }
            set
            {
                if ( value == ForwardDelayWhenRoot )
                {
                    return;
                }
                forwardDelayWhenRoot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ForwardDelayWhenRoot"));
            }
        }

        /// <summary>
        /// Derived from the list and never stored. The wire count is a single byte, so it
        /// represents lists of up to 255 ports.
        /// </summary>
        public Byte PortsCount
        {
            get { return (byte)Ports.Count; }
        }

        public BoundedList<OnuRstpControlPort> Ports
        {
            get { return ports; }
            set
            {
                // The same list instance needs no change and raises no event.
                if ( object.ReferenceEquals(value, Ports) )
                {
                    return;
                }
                if ( value == null )
                {
                    throw new ArgumentNullException();
                }
                else if ( value.MinimumEntries != ports.MinimumEntries || value.MaximumEntries != ports.MaximumEntries )
                {
                    throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value");
                }
                ports = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ports") );
            }
        }
        #endregion

        #region IEquatable<GetOnuRstpControlResponseBase) Members

        public bool Equals(GetOnuRstpControlResponseBase other)
        {
            if (System.Object.ReferenceEquals(other, null))
            {
                return false;
            }

            // Ports are compared with EntriesEqual, entry by entry, rather than by list reference.
            // Every other field must match exactly.
            return this.Target.Equals(other.Target) && this.BridgePri.Equals(other.BridgePri) && this.BridgeMode.Equals(other.BridgeMode) && this.Reserved.Equals(other.Reserved) && this.MaxAgeWhenRoot.Equals(other.MaxAgeWhenRoot) && this.HelloTimeWhenRoot.Equals(other.HelloTimeWhenRoot) && this.ForwardDelayWhenRoot.Equals(other.ForwardDelayWhenRoot) && this.Ports.EntriesEqual( other.Ports );
        }

        #endregion

        #region IPack Members

        /// <summary>
        /// Wire order is target address, BridgePri (2 bytes), BridgeMode (1), Reserved (1), the
        /// three root timers (2 bytes each), the one-byte port count, then each port. Unpack and
        /// GetByteLength follow this same order, so changing one without the others breaks the
        /// format. BinaryWriter writes the 16-bit values little-endian.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Target.Pack(writer);
            writer.Write(BridgePri);
            // The mode goes on the wire as a single byte, and Unpack casts that byte back to
            // OnuRstpBridgeMode.
            writer.Write((byte)BridgeMode);
            writer.Write(Reserved);
            writer.Write(MaxAgeWhenRoot);
            writer.Write(HelloTimeWhenRoot);
            writer.Write(ForwardDelayWhenRoot);
            writer.Write(PortsCount);
            for ( int i = 0; i < Ports.Count; i++ )
            {
                Ports[i].Pack(writer);
            }
        }

        /// <summary>
        /// Each field is read in its own try block, so a short or bad stream fails with a
        /// MessageUnpackException that names the exact field that could not be read. Fields read
        /// before the failure keep their new values.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                Target.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Target");
            }
            try
            {
                BridgePri = reader.ReadUInt16(); 
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BridgePri"); 
            }
            try
            {
                // A C# enum cast does no range check, so a byte that matches no named
                // OnuRstpBridgeMode member is kept as-is.
                BridgeMode = (OnuRstpBridgeMode)reader.ReadByte(); 
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BridgeMode"); 
            }
            try
            {
                Reserved = reader.ReadByte(); 
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved"); 
            }
            try
            {
                MaxAgeWhenRoot = reader.ReadUInt16(); 
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxAgeWhenRoot"); 
            }
            try
            {
                HelloTimeWhenRoot = reader.ReadUInt16(); 
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HelloTimeWhenRoot"); 
            }
            try
            {
                ForwardDelayWhenRoot = reader.ReadUInt16(); 
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ForwardDelayWhenRoot"); 
            }
            // The count is held in a local rather than stored, because PortsCount is always
            // derived from the list.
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
                // Clearing first makes unpacking into a reused object replace the ports instead of
                // appending to them. With a count of 0 the list is left empty.
                Ports.Clear();
                while ( Ports.Count < portsCount )
                {
                    OnuRstpControlPort newOnuRstpControlPort = new OnuRstpControlPort();
                    newOnuRstpControlPort.Unpack(reader);
                    Ports.Add(newOnuRstpControlPort);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only a MessageUnpackException from a port is caught here. Its FailurePath is
                // nested under "Ports" so the caller sees which inner field failed, and other
                // exception types from this block are not wrapped.
                throw new MessageUnpackException("Ports", ex.FailurePath);
            }
        }
        #endregion

        #region IByteCounted Members

        /// <summary>
        /// Must match Pack: 6 (target) + 2 + 1 + 1 + 2 + 2 + 2 + 1 (count) gives 17 fixed bytes,
        /// plus 6 per port. For example, 3 ports give 17 + 18 = 35.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;

            length += 6;

            length += 2;

            length++;

            length++;

            length += 2;

            length += 2;

            length += 2;

            length++;
            // Each port entry is counted as six bytes.
            length += 6 * Ports.Count;

            return length;
	    }
        #endregion
    }
}
