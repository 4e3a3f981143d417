/*
 * Holds one port's status report and converts it to and from a 23-byte binary form. The report has
 * a one-byte state, two 64-bit identifiers, a 16-bit cost, a 16-bit port number and a 16-bit
 * transition counter. Pack, Unpack and GetByteLength follow the same field order (State, RootId,
 * Cost, BridgeId, Port, ForwardTransitions), so changing one of them means changing all three.
 * Each setter raises a change notification only when the value differs, including during Unpack.
 * The descriptor classes expose every field by name for generic reading and setting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// RSTP status (per port)
    /// </summary>
    public class OnuRstpStatusPort : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OnuRstpStatusPort>
    {
        #region Private Data Members
    
        /// <summary>
        /// Kept as an enum in memory but sent as a single byte; Pack and Unpack cast it in each
        /// direction.
        /// </summary>
        private OnuRstpPortState state;
        private UInt64 rootId;
        /// <summary>
        /// Only 16 bits here, unlike the 32-bit PortCost of OnuRstpControlPort.
        /// </summary>
        private UInt16 cost;
        private UInt64 bridgeId;
        private UInt16 port;
        /// <summary>
        /// A UInt16 counter, so values above 65535 cannot be represented in this structure.
        /// </summary>
        private UInt16 forwardTransitions;
    
        #endregion
    
        #region Constructors
    
        /// <summary>
        /// Initializes a new instance of the <see cref="OnuRstpStatusPort"/> class.
        /// </summary>
        public OnuRstpStatusPort()
        {
            // With State at Invalid and every number at zero, a default instance packs as the byte
            // value of Invalid followed by 22 zero bytes.
            state = OnuRstpPortState.Invalid;
            rootId = 0;
            cost = 0;
            bridgeId = 0;
            port = 0;
            forwardTransitions = 0;
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="OnuRstpStatusPort"/> class.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="rootId">The root id.</param>
        /// <param name="cost">The cost.</param>
        /// <param name="bridgeId">The bridge id.</param>
        /// <param name="port">The port.</param>
        /// <param name="forwardTransitions">The forward transitions.</param>
        public OnuRstpStatusPort(
            OnuRstpPortState state,
            UInt64 rootId,
            UInt16 cost,
            UInt64 bridgeId,
            UInt16 port,
            UInt16 forwardTransitions

            )
            : this()
        {
            // Assigned through the setters after this() has set the defaults, so only values that
            // differ from those defaults raise notifications.
            State = state;
            RootId = rootId;
            Cost = cost;
            BridgeId = bridgeId;
            Port = port;
            ForwardTransitions = forwardTransitions;
        }
    
        #endregion
    
        #region Simple Properties
    
        /// <summary>
        /// Port current state
        /// </summary>
        public OnuRstpPortState State 
        {
            get 
            { 
                return state; 
            }

            set 
            {
                // Enum values compare by their underlying number, so an unchanged state returns
                // early without a notification.
                if (value == State)
                {
                    return;
                }

                state = value;
            
                OnPropertyChanged(new PropertyChangedEventArgs("State"));
            }
        }
        /// <summary>
        /// Designated root ID
        /// </summary>
        public UInt64 RootId 
        {
            get 
            { 
                return rootId; 
            }

            set 
            {
                if (value == RootId)
                {
                    return;
                }

                rootId = value;
            
                OnPropertyChanged(new PropertyChangedEventArgs("RootId"));
            }
        }
        /// <summary>
        /// Designated cost
        /// </summary>
        public UInt16 Cost 
        {
            get 
            { 
                return cost; 
            }

            set 
            {
                if (value == Cost)
                {
                    return;
                }

                cost = value;
            
                OnPropertyChanged(new PropertyChangedEventArgs("Cost"));
            }
        }
        /// <summary>
        /// Designated bridge ID
        /// </summary>
        public UInt64 BridgeId 
        {
            get 
            { 
                return bridgeId; 
            }

            set 
            {
                if (value == BridgeId)
                {
                    return;
                }

                bridgeId = value;
            
                OnPropertyChanged(new PropertyChangedEventArgs("BridgeId"));
            }
        }
        /// <summary>
        /// Designated port
        /// </summary>
        public UInt16 Port 
        {
            get 
            { 
                return port; 
            }

            set 
            {
                if (value == Port)
                {
                    return;
                }

                port = value;
            
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }
        /// <summary>
        /// Forward transitions
        /// </summary>
        public UInt16 ForwardTransitions 
        {
            get 
            { 
                return forwardTransitions; 
            }

            set 
            {
                if (value == ForwardTransitions)
                {
                    return;
                }

                forwardTransitions = value;
            
                OnPropertyChanged(new PropertyChangedEventArgs("ForwardTransitions"));
            }
        }
    
        #endregion

            #region Equality Function
    
        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="other">Other.</param>
        /// <returns>
        /// 	<c>true</c> if the other parameter is equal to this instance otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(OnuRstpStatusPort other)
        {
            if (other == null)
            {
                return false;
            }
            // All six fields must match, and State compares by its enum value.
            return State.Equals(other.State)
       
                   && RootId.Equals(other.RootId)
       
                   && Cost.Equals(other.Cost)
       
                   && BridgeId.Equals(other.BridgeId)
       
                   && Port.Equals(other.Port)
       
                   && ForwardTransitions.Equals(other.ForwardTransitions);
        }
    
        #endregion
    
        #region Packing Functions
    
        /// <summary>
        /// Packs the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The cast makes State take one byte on the wire.
            writer.Write((byte)State);
    
            // The layout follows BinaryWriter's little-endian order: offset 0 is State, 1-8
            // RootId, 9-10 Cost, 11-18 BridgeId, 19-20 Port and 21-22 ForwardTransitions.
            writer.Write(RootId);
    
            // For example, Cost 19 is written as 13 00.
            writer.Write(Cost);
    
            writer.Write(BridgeId);
    
            writer.Write(Port);
    
            // ForwardTransitions closes the record and nothing marks its end, so a reader must
            // know the 23-byte size or read field by field as Unpack does.
            writer.Write(ForwardTransitions);
        }
    
        #endregion
    
        #region ICloneable Functions
    
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public OnuRstpStatusPort Clone()
        {
            // All six fields are value types or an enum, so copying them through the setters gives
            // an independent copy.
            OnuRstpStatusPort rtn = new OnuRstpStatusPort();
            rtn.State = this.State;
            rtn.RootId = this.RootId;
            rtn.Cost = this.Cost;
            rtn.BridgeId = this.BridgeId;
            rtn.Port = this.Port;
            rtn.ForwardTransitions = this.ForwardTransitions;
            return rtn;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
    
        #endregion
    
        #region GetByteLength Function
    
        /// <summary>
        /// Gets the length of the byte.
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            int length = 0;
    
            // Counts 1 for State, 8 for RootId, 2 for Cost, 8 for BridgeId, 2 for Port and 2 for
            // ForwardTransitions: 1 + 8 + 2 + 8 + 2 + 2 = 23.
            length += 1;
    
            length += 8;
    
            length += 2;
    
            length += 8;
    
            length += 2;
    
            length += 2;
    
            // The size is fixed because the structure holds no lists.
            return length;
        }
    
        #endregion
    
        #region UnPacking Function
    
        /// <summary>
        /// Unpacks the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The byte is cast straight to the enum with no range check, so a byte that
                // matches no named state still becomes the State value.
                State = (OnuRstpPortState)reader.ReadByte();
            }
            catch(Exception)
            {
                // Any failure, including a stream that ends early, becomes a
                // MessageUnpackException carrying only the field name; the original exception is
                // dropped.
                throw new MessageUnpackException("State");
            }
    
            try
            {
                // Reads eight bytes little-endian, mirroring Pack.
                RootId = reader.ReadUInt64();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("RootId");
            }
    
            try
            {
                // Each field has its own try block so the error names exactly which field could
                // not be read, for example "Cost" when the stream ends after the first nine bytes.
                Cost = (UInt16)reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Cost");
            }
    
            try
            {
                // Fields read before a failure keep their new values, so a short stream leaves the
                // instance partly updated.
                BridgeId = reader.ReadUInt64();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("BridgeId");
            }
    
            try
            {
                // Port occupies offsets 19-20, so a stream holding only 20 bytes fails here and
                // reports "Port".
                Port = (UInt16)reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Port");
            }
    
            try
            {
                // This is the last field, so a complete read consumes exactly the 23 bytes
                // GetByteLength reports.
                ForwardTransitions = (UInt16)reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("ForwardTransitions");
            }
        }
        #endregion
    
    }
    /// <summary>
    /// OnuRstpStatusPort structure descriptor.
    /// </summary>
    class OnuRstpStatusPortDescriptor : StructureDescriptor<OnuRstpStatusPort>
    {
        /// <summary>
        /// Registers the structure under its name, display name, description and the Rstp category.
        /// </summary>
        public OnuRstpStatusPortDescriptor() : base (
            "OnuRstpStatusPort", 
            "ONU Rstp Status Port", 
            "RSTP status (per port)", 
            Categories.Rstp
            )
        {
        }


        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Fields are listed in the same order Pack writes them.
            return new IFieldDescriptor[]
                {
                    new OnuRstpStatusPort_StateFieldDescriptor(),
                    new OnuRstpStatusPort_RootIdFieldDescriptor(),
                    new OnuRstpStatusPort_CostFieldDescriptor(),
                    new OnuRstpStatusPort_BridgeIdFieldDescriptor(),
                    new OnuRstpStatusPort_PortFieldDescriptor(),
                    new OnuRstpStatusPort_ForwardTransitionsFieldDescriptor(),
                };
        }
    }
    /// <summary>
    /// OnuRstpStatusPort.State field descriptor.
    /// </summary>
    class OnuRstpStatusPort_StateFieldDescriptor : FieldDescriptor<OnuRstpPortState, OnuRstpStatusPort>
    {
        public OnuRstpStatusPort_StateFieldDescriptor() : base (
            "State", 
            "State", 
            "Port current state"
            )
        {
        }

        public override OnuRstpPortState GetValue(OnuRstpStatusPort parent)
        {
            return parent.State;
        }

        /// <summary>
        /// Writes through the property setter, so the change notification fires only for a new
        /// state.
        /// </summary>
        public override void SetValue(OnuRstpStatusPort parent, OnuRstpPortState value)
        {
            parent.State = value;
        }

    }

    
    /// <summary>
    /// OnuRstpStatusPort.RootId field descriptor.
    /// </summary>
    class OnuRstpStatusPort_RootIdFieldDescriptor : FieldDescriptor<UInt64, OnuRstpStatusPort>
    {
        public OnuRstpStatusPort_RootIdFieldDescriptor() : base (
            "RootId", 
            "Root ID", 
            "Designated root ID"
            )
        {
        }

        public override UInt64 GetValue(OnuRstpStatusPort parent)
        {
            return parent.RootId;
        }

        public override void SetValue(OnuRstpStatusPort parent, UInt64 value)
        {
            parent.RootId = value;
        }

    }

    
    /// <summary>
    /// OnuRstpStatusPort.Cost field descriptor.
    /// </summary>
    class OnuRstpStatusPort_CostFieldDescriptor : FieldDescriptor<UInt16, OnuRstpStatusPort>
    {
        public OnuRstpStatusPort_CostFieldDescriptor() : base (
            "Cost", 
            "Cost", 
            "Designated cost"
            )
        {
        }

        public override UInt16 GetValue(OnuRstpStatusPort parent)
        {
            return parent.Cost;
        }

        public override void SetValue(OnuRstpStatusPort parent, UInt16 value)
        {
            parent.Cost = value;
        }

    }

    
    /// <summary>
    /// OnuRstpStatusPort.BridgeId field descriptor.
    /// </summary>
    class OnuRstpStatusPort_BridgeIdFieldDescriptor : FieldDescriptor<UInt64, OnuRstpStatusPort>
    {
        /// <summary>
        /// Like RootId, this descriptor is typed UInt64, matching the eight bytes packed for the
        /// field.
        /// </summary>
        public OnuRstpStatusPort_BridgeIdFieldDescriptor() : base (
            "BridgeId", 
            "Bridge ID", 
            "Designated bridge ID"
            )
        {
        }

        public override UInt64 GetValue(OnuRstpStatusPort parent)
        {
            return parent.BridgeId;
        }

        public override void SetValue(OnuRstpStatusPort parent, UInt64 value)
        {
            parent.BridgeId = value;
        }

    }

    
    /// <summary>
    /// OnuRstpStatusPort.Port field descriptor.
    /// </summary>
    class OnuRstpStatusPort_PortFieldDescriptor : FieldDescriptor<UInt16, OnuRstpStatusPort>
    {
        public OnuRstpStatusPort_PortFieldDescriptor() : base (
            "Port", 
            "Port", 
            "Designated port"
            )
        {
        }

        public override UInt16 GetValue(OnuRstpStatusPort parent)
        {
            return parent.Port;
        }

        public override void SetValue(OnuRstpStatusPort parent, UInt16 value)
        {
            parent.Port = value;
        }

    }

    
    /// <summary>
    /// OnuRstpStatusPort.ForwardTransitions field descriptor.
    /// </summary>
    class OnuRstpStatusPort_ForwardTransitionsFieldDescriptor : FieldDescriptor<UInt16, OnuRstpStatusPort>
    {
        /// <summary>
        /// ForwardTransitions is a UInt16, so this descriptor and the two bytes packed for the
        /// field share that width.
        /// </summary>
        public OnuRstpStatusPort_ForwardTransitionsFieldDescriptor() : base (
            "ForwardTransitions", 
            "Forward Transitions", 
            "Forward transitions"
            )
        {
        }

        public override UInt16 GetValue(OnuRstpStatusPort parent)
        {
            return parent.ForwardTransitions;
        }

        /// <summary>
        /// Writes through the property, so generic setting raises the same change notification as
        /// direct assignment.
        /// </summary>
        public override void SetValue(OnuRstpStatusPort parent, UInt16 value)
        {
            parent.ForwardTransitions = value;
        }

    }

    
}
