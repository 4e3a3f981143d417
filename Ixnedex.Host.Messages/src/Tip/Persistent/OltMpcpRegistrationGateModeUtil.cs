using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// This class provides the ability to GET and SET a persistent memory location with
    /// the following messages: 
    ///  - GetOltMpcpRegistrationGateModeMessage
    ///  - SetOltMpcpRegistrationGateModeMessage
    /// The data is cached locally until the Get() or Set() methods are called.
    /// </summary>
    public class OltMpcpRegistrationGateModeUtil : PackableNotifyBase, ICloneable, IEquatable<OltMpcpRegistrationGateModeUtil>
    {
        /// <summary>
        /// Left null by the parameterless constructor until ReInitializeOltConnection supplies one.
        /// </summary>
        OltCommunicationLib.OltCommunication olt;
        Utilities.PortLabel port;
        Structures.MpcpRegGateMode gateMode;
        uint lastDelayUs;
        BoundedList<Structures.MpcpGateInfo> gates;
        
        /// <summary>
        /// Create an instance of this object that uses the specified olt communication object.
        /// </summary>
        /// <param name="olt">The olt communication object to use.</param>
        public OltMpcpRegistrationGateModeUtil(OltCommunicationLib.OltCommunication olt) {
            // Defaults are an empty PortLabel, GateMode Ixnedex, a zero delay and an empty Gates
            // list.
            this.ReInitializeOltConnection(olt);
            port = new Utilities.PortLabel();
            gateMode = Structures.MpcpRegGateMode.Ixnedex;
            lastDelayUs = 0;
            gates = new BoundedList<Structures.MpcpGateInfo>{};
        }
        
        /// <summary>
        /// Create an instance of this object with an uninitialized olt communication object.
        /// ReInitializeOltConnection() must be called before this object can be used to communicate.
        /// </summary>
        public OltMpcpRegistrationGateModeUtil()
        : this(null)
        { }
        
        #region Packable and PackableBase
        
        #region New Properties
        /// <summary>
        /// OLT EPON port to control
        /// </summary>
        public Utilities.PortLabel Port {
            get { return port; }
            set {
                // Reference check comes first, so a null assigned while port is already null
                // returns early instead of throwing.
                if (value == this.Port) return;
                if (value == null) throw new ArgumentNullException();
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }
        
        /// <summary>
        /// Gate mode to use
        /// </summary>
        public Structures.MpcpRegGateMode GateMode {
            get { return gateMode; }
            set {
                // Change events fire only when the value really changes.
                if (value == this.GateMode) return;
                gateMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GateMode"));
            }
        }
        
        /// <summary>
        /// Time to give the ONU to respond with Reg ACK after last gate
        /// </summary>
        public uint LastDelayUs {
            get { return lastDelayUs; }
            set {
                // no setter validation performed
                if (value == this.LastDelayUs) return;
                lastDelayUs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastDelayUs"));
            }
        }
        
        /// <summary>
        /// Number of elements in Gates
        /// </summary>
        public ushort GatesCount {
            // Cast to ushort to match the 2-byte count written by Pack; a list past 65535 entries
            // would wrap, for example 65536 packs as 0.
            get { return (ushort)Gates.Count; }
        }
        
        /// <summary>
        /// Gate sequence description
        /// </summary>
        public BoundedList<Structures.MpcpGateInfo> Gates {
            get { return gates; }
            set {
                if (value == this.Gates) return;
                if (value == null) throw new ArgumentNullException();
                // A new list must keep the same entry bounds as the current one, so bounds set
                // when gates was created carry through every later assignment.
                if (value.MinimumEntries != gates.MinimumEntries || value.MaximumEntries != gates.MaximumEntries) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                gates = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Gates"));
            }
        }
        #endregion New Properties
        
        #region Send
        /// <summary>
        /// Allows a default-built or cloned instance to be pointed at another connection.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt) {
            this.olt = olt;
        }
        
        /// <summary>
        /// Gets the requested parameters and caches it locally, throwing failure exceptions on error.
        /// </summary>
        /// <exception>Possible error code exceptions.</exception>
        public void Get() {
            TryGet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Gets the requested parameters and caches it locally.
        /// </summary>
        public GetOltMpcpRegistrationGateModeRequest.SendResult TryGet() {
            // Only Port goes out; the other cached fields are overwritten only on success and stay
            // unchanged on failure.
            var request = new GetOltMpcpRegistrationGateModeRequest();
            request.Port = this.Port;
            var result = request.TrySend(olt);
            if (result.IsSuccess) {
                this.Port = result.Response.Port;
                this.GateMode = result.Response.GateMode;
                this.LastDelayUs = result.Response.LastDelayUs;
                // Keeps the response's list object rather than a copy; it must pass the bound
                // check in the Gates setter.
                this.Gates = result.Response.Gates;
            }
            
            return result;
        }
        
        /// <summary>
        /// Sets the requested parameters and updates local cache with response contents, throwing failure exceptions on error.
        /// </summary>
        /// <exception>Possible error code exceptions.</exception>
        public void Set() {
            TrySet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Sets the requested parameters and updates local cache with response contents.
        /// </summary>
        public SetOltMpcpRegistrationGateModeRequest.SendResult TrySet() {
            // Sends the whole cached state; on success only Port is refreshed, because the set
            // reply is only shown to carry Port.
            var request = new SetOltMpcpRegistrationGateModeRequest();
            request.Port = this.Port;
            request.GateMode = this.GateMode;
            request.LastDelayUs = this.LastDelayUs;
            request.Gates = this.Gates;
            var result = request.TrySend(olt);
            if (result.IsSuccess) {
                this.Port = result.Response.Port;
            }
            
            return result;
        }
        #endregion Send
        
        public OltMpcpRegistrationGateModeUtil Clone() {
            // Keeps the same connection; Port and Gates are cloned so edits to the copy leave this
            // one untouched.
            var other = new OltMpcpRegistrationGateModeUtil(olt);
            other.Port = this.Port.Clone();
            other.GateMode = this.GateMode;
            other.LastDelayUs = this.LastDelayUs;
            other.Gates = this.Gates.Clone();
            return other;
        }
        object ICloneable.Clone() {
            return Clone();
        }
        /// <summary>
        /// Gates are compared entry by entry, and the connection is not compared.
        /// </summary>
        public bool Equals(OltMpcpRegistrationGateModeUtil other) {
            if (other == null) return false;
            return  ( Port.Equals(other.Port) && 
                    GateMode.Equals(other.GateMode) && 
                    LastDelayUs.Equals(other.LastDelayUs) && 
                    Gates.EntriesEqual(other.Gates) );
        }
        
        #region Packable
        /// <summary>
        /// Layout: Port, GateMode as one byte, LastDelayUs as 4 bytes, a 2-byte count, then each
        /// gate. For example, two gates give Port + 1 + 4 + 2 bytes, then both gate records.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            Port.Pack(writer);
            writer.Write((byte)GateMode);
            writer.Write(LastDelayUs);
            writer.Write(GatesCount);
            for (int i = 0; i < Gates.Count; ++i) { Gates[i].Pack(writer); }
        }
        
        /// <summary>
        /// Each step's failure is reported under its field name, so MessageUnpackException says
        /// where decoding stopped. Fields read before the failure keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            try {
                Port.Unpack(reader);
            } catch (Exception) {
                throw new MessageUnpackException("Port");
            }
            try {
                // The byte is cast without a range check, so unknown values are kept as they are.
                GateMode = (Structures.MpcpRegGateMode)reader.ReadByte();
            } catch (Exception) {
                throw new MessageUnpackException("GateMode");
            }
            try {
                LastDelayUs = reader.ReadUInt32();
            } catch (Exception) {
                throw new MessageUnpackException("LastDelayUs");
            }
            ushort gates = 0;
            try {
                gates = reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("GatesCount");
            }
            try {
                // The list is cleared first so unpacking replaces the gates instead of appending.
                // Zero gives an empty list.
                this.Gates.Clear();
                while (this.Gates.Count < gates) {
                	Structures.MpcpGateInfo item = new Structures.MpcpGateInfo();
                	item.Unpack(reader);
                    this.Gates.Add(item);
                }
            } catch (MessageUnpackException ex) {
                throw new MessageUnpackException("Gates", ex.FailurePath);
            }
        }
        #endregion Packable
        #endregion Packable and PackableBase

    }
}
