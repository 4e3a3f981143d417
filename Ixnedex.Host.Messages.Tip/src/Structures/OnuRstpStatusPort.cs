using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// RSTP status (per port)
    /// </summary>
    public sealed class OnuRstpStatusPort : PackableBase, ICustomType, IEquatable<OnuRstpStatusPort>, ICloneable
    {

        #region Fields

        /// <summary>
        /// Fields are declared in the same order Pack, Unpack and GetByteLength handle them on the
        /// wire.
        /// </summary>
        private OnuRstpPortState state;
        private UInt64 rootId;
        private UInt16 cost;
        private UInt64 bridgeId;
        private UInt16 port;
        private UInt16 forwardTransitions;

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public OnuRstpStatusPort()
        {
            // Invalid marks a default instance that has not yet been filled from an unpacked
            // message.
            this.state = OnuRstpPortState.Invalid; // Port current state
            this.rootId = 0; // Designated root ID
            this.cost = 0; // Designated cost
            this.bridgeId = 0; // Designated bridge ID
            this.port = 0; // Designated port
            this.forwardTransitions = 0; // Forward transitions
        }

        #endregion

        #region Properties

        /// <summary>
        /// Port current state
        /// </summary>
        public OnuRstpPortState State
        {
            get { return this.state; }
            set { this.state = value; }
        }

        /// <summary>
        /// Designated root ID
        /// </summary>
        public UInt64 RootId
        {
            get { return this.rootId; }
            set { this.rootId = value; }
        }

        /// <summary>
        /// Designated cost
        /// </summary>
        public UInt16 Cost
        {
            get { return this.cost; }
            set { this.cost = value; }
        }

        /// <summary>
        /// Designated bridge ID
        /// </summary>
        public UInt64 BridgeId
        {
            get { return this.bridgeId; }
            set { this.bridgeId = value; }
        }

        /// <summary>
        /// Designated port
        /// </summary>
        public UInt16 Port
        {
            get { return this.port; }
            set { this.port = value; }
        }

        /// <summary>
        /// Forward transitions
        /// </summary>
        public UInt16 ForwardTransitions
        {
            get { return this.forwardTransitions; }
            set { this.forwardTransitions = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Equals implementation.
        /// </summary>
        /// <param name="other">Instance to compare.</param>
        /// <returns>True if equal.</returns>
        public bool Equals(OnuRstpStatusPort other)
        {
            //check for null
            if (other == null)
            {
                return false;
            }
            // Equality compares every wire field, so two instances that pack to the same bytes
            // compare equal.
            return (
                State.Equals(other.State) &&  
                RootId.Equals(other.RootId) &&  
                Cost.Equals(other.Cost) &&  
                BridgeId.Equals(other.BridgeId) &&  
                Port.Equals(other.Port) &&  
                ForwardTransitions.Equals(other.ForwardTransitions) 
            );
        }

        /// <summary>
        /// Pack object into binary writer.
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // State goes out as a single byte, so any enum value above 255 would be truncated on
            // the wire.
            writer.Write((byte)this.State); //Port current state
            // BinaryWriter writes multi-byte integers little-endian; the device side must read the
            // same byte order.
            writer.Write(this.RootId); //Designated root ID
            writer.Write(this.Cost); //Designated cost
            writer.Write(this.BridgeId); //Designated bridge ID
            writer.Write(this.Port); //Designated port
            writer.Write(this.ForwardTransitions); //Forward transitions
        }

        /// <summary>
        /// Create a deep clone.
        /// </summary>
        /// <returns>Deep clone.</returns>
        public OnuRstpStatusPort Clone()
        {
            // Every field is a value type, so copying each one is enough to give a fully
            // independent clone.
            var newOnuRstpStatusPort = new OnuRstpStatusPort();
            newOnuRstpStatusPort.State = this.State;
            newOnuRstpStatusPort.RootId = this.RootId;
            newOnuRstpStatusPort.Cost = this.Cost;
            newOnuRstpStatusPort.BridgeId = this.BridgeId;
            newOnuRstpStatusPort.Port = this.Port;
            newOnuRstpStatusPort.ForwardTransitions = this.ForwardTransitions;
            return newOnuRstpStatusPort;
        }

        /// <summary>
        /// Length in bytes of the packed form of this Structure.
        /// </summary>
        /// <returns>Length in bytes of the packed form of this Structure.</returns>
        public int GetByteLength()
        {
            // Sizes are summed in wire order: 1 + 8 + 2 + 8 + 2 + 2 = 23 bytes, a fixed length for
            // every instance.
            Int32 length = 0;
            length += sizeof(byte);
            length += sizeof(UInt64);
            length += sizeof(UInt16);
            length += sizeof(UInt64);
            length += sizeof(UInt16);
            length += sizeof(UInt16);
            return length;
        }

        /// <summary>
        /// Unpack binary reader into this structure.
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // The byte is cast without range checking, so an unknown state value from the device
            // is kept as an unnamed enum value.
            this.State = (OnuRstpPortState)reader.ReadByte(); //Port current state
            // Reads must follow the exact order used in Pack, or every later field will be
            // misaligned.
            this.RootId = reader.ReadUInt64(); //Designated root ID
            this.Cost = reader.ReadUInt16(); //Designated cost
            this.BridgeId = reader.ReadUInt64(); //Designated bridge ID
            this.Port = reader.ReadUInt16(); //Designated port
            this.ForwardTransitions = reader.ReadUInt16(); //Forward transitions
        }

        /// <summary>
        /// The explicit interface member hands back the strongly typed clone, so both clone paths
        /// give the same result.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

    }
}
