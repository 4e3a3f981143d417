using System;
using System.ComponentModel;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.MessageOutcomes;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Utility class for handling InfoOnuRstpControl messages
    /// </summary>
    public class OnuRstpControlUtil: PackableNotifyBase, ICloneable, IEquatable<OnuRstpControlUtil>
    {
        /// <summary>
        /// Starts null when built through the parameterless constructor, and every Get or Set then
        /// hands that null to the request's TrySend.
        /// </summary>
        private OltCommunication olt;
        private MacAddress onuMac;
        private ushort bridgePri;
        private OnuRstpBridgeMode bridgeMode;
        private byte reserved;
        private ushort maxAgeWhenRoot;
        private ushort helloTimeWhenRoot;
        private ushort forwardDelayWhenRoot;
        private BoundedList<OnuRstpControlPort> ports;
        
        /// <summary>
        /// Create instance of the OnuRstpControlUtil class and initialize its OltCommunication interface
        /// </summary>
        /// <param name="olt"></param>
        public OnuRstpControlUtil(OltCommunication olt)
        {
            // Only stores the reference. Nothing is sent to the device here.
            ReInitializeOltConnection(olt);
            // Set fields to default values
            onuMac = new MacAddress();
            bridgePri = 0;
            bridgeMode = OnuRstpBridgeMode.Disabled;
            reserved = 0;
            maxAgeWhenRoot = 0;
            helloTimeWhenRoot = 0;
            forwardDelayWhenRoot = 0;
            // An empty list with whatever entry bounds BoundedList defaults to. The Ports setter
            // later requires any replacement list to have these same bounds.
            ports = new BoundedList<OnuRstpControlPort>();
        }
        
        /// <summary>
        /// Create instance of the OnuRstpControlUtil class with standard constructor and no OltCommunication
        /// interface initializer, for serialization only, now
        /// </summary>
        public OnuRstpControlUtil() : this(null) { }
        /// <summary>
        /// The ONU MAC address.
        /// </summary>
        public MacAddress OnuMac
        {
            get { return onuMac; }
            set
            {
                // Compares with == before the null check, so assigning null while the field is
                // already null returns quietly instead of throwing.
                if (value == OnuMac) return;
                if (value == null) throw new ArgumentNullException();
                
                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }
        
        /// <summary>
        /// The bridge priority as defined in 802.1D-2004, BridgeIdentifier, Priority
        /// </summary>
        public ushort BridgePri
        {
            get { return bridgePri; }
            set
            {
                if (value == BridgePri) return;
                
                bridgePri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BridgePri"));
            }
        }
        
        /// <summary>
        /// Defines the ONU behavior regarding RSTP BPDU hand-off.
        /// </summary>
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
        
        /// <summary>
        /// Reserved
        /// </summary>
        public byte Reserved
        {
            get { return reserved; }
            set
            {
                if (value == Reserved) return;
                
                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }
        
        /// <summary>
        /// Bridge Max Age, used if the LT considers itself the root bridge for at least one port on the bridge.
        /// 1/256 of a second.
        /// </summary>
        public ushort MaxAgeWhenRoot
        {
            get { return maxAgeWhenRoot; }
            set
            {
                if (value == MaxAgeWhenRoot) return;
                
                maxAgeWhenRoot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxAgeWhenRoot"));
            }
        }
        
        /// <summary>
        /// Bridge Hello Time, used if the LT considers itself the root bridge for at least one port on the bridge
        /// 1/256 of a second.
        /// </summary>
        public ushort HelloTimeWhenRoot
        {
            get { return helloTimeWhenRoot; }
            set
            {
                if (value == HelloTimeWhenRoot) return;
                
                helloTimeWhenRoot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HelloTimeWhenRoot"));
            }
        }
        
        /// <summary>
        /// Bridge Forward Delay, used if the LT considers itself the root bridge for at least one port on the bridge
        /// 1/256 of a second.
        /// </summary>
        public ushort ForwardDelayWhenRoot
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
        /// Gets the number of fields in the Ports
        /// </summary>
        public byte PortsCount
        {
            // Truncated to a byte because the wire format carries the count in one byte. A list of
            // 256 entries would pack a count of 0 and still write all 256 entries.
            get { return (byte)Ports.Count; }
        }
        
        public BoundedList<OnuRstpControlPort> Ports
        {
            get { return ports; }
            set
            {
                // The same instance is ignored. A different list with equal entries still replaces
                // the field and raises the change event.
                if (ReferenceEquals(value, Ports)) return;
                if (value == null) throw new ArgumentNullException();
                // The bounds must match the current list. A response or a clone whose list was
                // built with other bounds makes this setter throw.
                if (value.MinimumEntries != ports.MinimumEntries
                    || value.MaximumEntries != ports.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                
                ports = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ports"));
            }
        }
        
        /// <summary>
        /// Reinitializes with fresh information from the device.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        /// <summary>
        /// Gets the information from the OLT.
        /// </summary>
        public void Get()
        {
            // Throws on failure. TryGet leaves the fields unchanged when the send does not
            // succeed.
            var response = TryGet();
            response.ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Gets the information from the OLT.
        /// Returns information on the result of the transaction.
        /// </summary>
        public GetOnuRstpControlRequest.SendResult TryGet()
        {
            var sendResult = new GetOnuRstpControlRequest
            {
                OnuMac = OnuMac,
            }.TrySend(olt);

            // Fields are copied one by one through the setters, so each value that changes raises
            // its own PropertyChanged.
            if (sendResult.IsSuccess)
            {
                OnuMac = sendResult.Response.OnuMac;
                BridgePri = sendResult.Response.BridgePri;
                BridgeMode = sendResult.Response.BridgeMode;
                Reserved = sendResult.Response.Reserved;
                MaxAgeWhenRoot = sendResult.Response.MaxAgeWhenRoot;
                HelloTimeWhenRoot = sendResult.Response.HelloTimeWhenRoot;
                ForwardDelayWhenRoot = sendResult.Response.ForwardDelayWhenRoot;
                // Takes the response's list instance rather than a copy, so later edits to Ports
                // also change the response object.
                Ports = sendResult.Response.Ports;
            }
            return sendResult;
        }
        
        /// <summary>
        /// Commits current values to the OLT.
        /// </summary>
        public void Set()
        {
            var response = TrySet();
            response.ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Commits current values to the OLT.
        /// Returns information on the result of the transaction.
        /// </summary>
        public SetOnuRstpControlRequest.SendResult TrySet()
        {
            var sendResult = new SetOnuRstpControlRequest
            {
                
                OnuMac = OnuMac,
                BridgePri = BridgePri,
                BridgeMode = BridgeMode,
                Reserved = Reserved,
                MaxAgeWhenRoot = MaxAgeWhenRoot,
                HelloTimeWhenRoot = HelloTimeWhenRoot,
                ForwardDelayWhenRoot = ForwardDelayWhenRoot,
                Ports = Ports,
            }.TrySend(olt);

            // Only the MAC is read back. The other fields keep the values that were sent, whatever
            // the device reports.
            if (sendResult.IsSuccess)
            {
                OnuMac = sendResult.Response.OnuMac;
            }
            return sendResult;
        }
        
        /// <summary>
        /// Makes a duplicate of this object but superclass info is lost
        /// </summary>
        public OnuRstpControlUtil Clone()
        {
            // The clone shares the same OLT connection, but its MAC and port list are new copies,
            // so edits to the clone do not reach this object.
            var clone = new OnuRstpControlUtil(olt){
                   
                OnuMac = OnuMac.Clone(),
                BridgePri = BridgePri,
                BridgeMode = BridgeMode,
                Reserved = Reserved,
                MaxAgeWhenRoot = MaxAgeWhenRoot,
                HelloTimeWhenRoot = HelloTimeWhenRoot,
                ForwardDelayWhenRoot = ForwardDelayWhenRoot,
                Ports = Ports.Clone(),
            };
            return clone;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
        
        public bool Equals(OnuRstpControlUtil other)
        {
            if (ReferenceEquals(other, null)) return false;
            
            // The port lists are compared entry by entry, not by reference. This type does not
            // override GetHashCode.
            return 
                   OnuMac.Equals(other.OnuMac)
                   && BridgePri.Equals(other.BridgePri)
                   && BridgeMode.Equals(other.BridgeMode)
                   && Reserved.Equals(other.Reserved)
                   && MaxAgeWhenRoot.Equals(other.MaxAgeWhenRoot)
                   && HelloTimeWhenRoot.Equals(other.HelloTimeWhenRoot)
                   && ForwardDelayWhenRoot.Equals(other.ForwardDelayWhenRoot)
                   && Ports.EntriesEqual(other.Ports);
        }
        
        /// <summary>
        /// Pack all the fields of the message into the specified BinaryWriter.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            //Pack fields
            OnuMac.Pack(writer);
            // Wire order is MAC, priority, mode byte, reserved byte, three 16-bit times, port
            // count byte, then the ports. Unpack reads them in this same order.
            writer.Write(BridgePri);
            writer.Write((byte)BridgeMode);
            writer.Write(Reserved);
            writer.Write(MaxAgeWhenRoot);
            writer.Write(HelloTimeWhenRoot);
            writer.Write(ForwardDelayWhenRoot);
            writer.Write(PortsCount);
            // Loops over the full Count rather than PortsCount, so more than 255 ports would leave
            // the count byte out of step with the entries.
            for (int i = 0; i < Ports.Count; i++)
                Ports[i].Pack(writer);
        }
        
        /// <summary>
        ///Unpacks all the members of the message from the specified BinaryReader
        ///if there are not enough bytes to unpack the message, or if any of the
        ///fields have invalid values, a ArgumentException will be thrown.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            //Unpack fields
            try { OnuMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("OnuMac"); }

            try { BridgePri = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("BridgePri"); }

            // Any byte value is cast without a range check, so an unknown mode value is accepted
            // as is.
            try { BridgeMode = (OnuRstpBridgeMode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("BridgeMode"); }

            try { Reserved = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Reserved"); }

            try { MaxAgeWhenRoot = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("MaxAgeWhenRoot"); }

            try { HelloTimeWhenRoot = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("HelloTimeWhenRoot"); }

            try { ForwardDelayWhenRoot = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("ForwardDelayWhenRoot"); }
            
            byte numberOfPorts = 0;
            try
            {
                numberOfPorts = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PortsCount");
            }
            // Unpack element 7 of repeating pair, the Ports
            try
            {
                // The existing list is cleared and reused, so its bounds stay as they were. If an
                // entry fails partway through, the list is left partly filled.
                Ports.Clear();
                // A count of 0 leaves Ports empty. Each entry consumes as many bytes as its own
                // Unpack reads.
                while (Ports.Count < numberOfPorts)
                {
                    var entry = new OnuRstpControlPort();
                    entry.Unpack(reader);
                    Ports.Add(entry);
                }
            }
            catch (MessageUnpackException e)
            {
                // Only MessageUnpackException is wrapped. Any other exception, for example from
                // Add hitting the maximum bound, passes through unchanged.
                throw new MessageUnpackException("Ports", e.FailurePath);
            }
        }
    }
}
