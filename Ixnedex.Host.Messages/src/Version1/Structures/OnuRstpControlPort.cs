/*
 * Holds a reserved byte, a priority byte and a 32-bit cost for one port and moves them to and from
 * a 6-byte binary form. Pack and Unpack walk the fields in the same order (Reserved, PortPri,
 * PortCost), and GetByteLength gives the matching size. Each property raises a change notification
 * only when its value actually changes. The descriptor classes let generic code list, read and set
 * the three fields by name.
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
    /// Single RSTP port information
    /// </summary>
    public class OnuRstpControlPort : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OnuRstpControlPort>
    {
        #region Private Data Members
    
        /// <summary>
        /// Carried through Pack, Unpack, Clone and Equals like the other fields, so its value
        /// survives a round trip and counts toward equality.
        /// </summary>
        private byte reserved;
        private byte portPri;
        private UInt32 portCost;
    
        #endregion
    
        #region Constructors
    
        /// <summary>
        /// Initializes a new instance of the <see cref="OnuRstpControlPort"/> class.
        /// </summary>
        public OnuRstpControlPort()
        {
            // All three fields start at zero, so a default instance packs as six zero bytes.
            reserved = 0;
            portPri = 0;
            portCost = 0;
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="OnuRstpControlPort"/> class.
        /// </summary>
        /// <param name="reserved">The reserved.</param>
        /// <param name="portPri">The port pri.</param>
        /// <param name="portCost">The port cost.</param>
        public OnuRstpControlPort(
            byte reserved,
            byte portPri,
            UInt32 portCost

            )
            : this()
        {
            // Assigned through the setters; this() has already zeroed the fields, so passing 0
            // raises no notification for that field.
            Reserved = reserved;
            PortPri = portPri;
            PortCost = portCost;
        }
    
        #endregion
    
        #region Simple Properties
    
        /// <summary>
        /// Reserved -- do not use
        /// </summary>
        public byte Reserved 
        {
            get 
            { 
                return reserved; 
            }

            set 
            {
                // Skips the assignment and the notification when the value is unchanged; a byte
                // needs no null check.
                if (value == Reserved)
                {
                    return;
                }

                reserved = value;
            
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }
        /// <summary>
        /// Port priority
        /// </summary>
        public byte PortPri 
        {
            get 
            { 
                return portPri; 
            }

            set 
            {
                if (value == PortPri)
                {
                    return;
                }

                portPri = value;
            
                OnPropertyChanged(new PropertyChangedEventArgs("PortPri"));
            }
        }
        /// <summary>
        /// Port cost
        /// </summary>
        public UInt32 PortCost 
        {
            get 
            { 
                return portCost; 
            }

            set 
            {
                if (value == PortCost)
                {
                    return;
                }

                portCost = value;
            
                OnPropertyChanged(new PropertyChangedEventArgs("PortCost"));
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
        public bool Equals(OnuRstpControlPort other)
        {
            if (other == null)
            {
                return false;
            }
            // All three fields must match, including Reserved, so two ports that differ only in
            // the reserved byte are not equal.
            return Reserved.Equals(other.Reserved)
       
                   && PortPri.Equals(other.PortPri)
       
                   && PortCost.Equals(other.PortCost);
        }
    
        #endregion
    
        #region Packing Functions
    
        /// <summary>
        /// Packs the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The layout follows BinaryWriter's little-endian order: byte 0 is Reserved, byte 1 is
            // PortPri and bytes 2-5 are PortCost. For example, Reserved 0, PortPri 128 and
            // PortCost 20000 give 00 80 20 4E 00 00.
            writer.Write(Reserved
            );
    
            writer.Write(PortPri
            );
    
            writer.Write(PortCost
            );
        }
    
        #endregion
    
        #region ICloneable Functions
    
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public OnuRstpControlPort Clone()
        {
            // Starts from a zeroed instance and copies field by field through the setters; all
            // three fields are value types, so nothing further needs cloning.
            OnuRstpControlPort rtn = new OnuRstpControlPort();
            rtn.Reserved = this.Reserved;
            rtn.PortPri = this.PortPri;
            rtn.PortCost = this.PortCost;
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
    
            // One byte each for Reserved and PortPri and four for PortCost: 1 + 1 + 4 = 6, the
            // same count Pack writes.
            length += 1;
    
            length += 1;
    
            length += 4;
    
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
                // Each read is wrapped separately so the MessageUnpackException names the field
                // that failed; a stream that runs short during PortCost reports "PortCost".
                Reserved = reader.ReadByte();
            }
            catch(Exception)
            {
                // Any exception, not only reaching the end of the stream, is replaced by a
                // MessageUnpackException carrying just the field name, and the original exception
                // is not passed on.
                throw new MessageUnpackException("Reserved");
            }
    
            try
            {
                PortPri = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("PortPri");
            }
    
            try
            {
                // Fields read before a failure keep their new values, since each one is assigned
                // as soon as it is read.
                PortCost = reader.ReadUInt32();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("PortCost");
            }
        }
        #endregion
    
    }
    /// <summary>
    /// OnuRstpControlPort structure descriptor.
    /// </summary>
    class OnuRstpControlPortDescriptor : StructureDescriptor<OnuRstpControlPort>
    {
        /// <summary>
        /// Registers the structure under its name, display name, description and the Rstp category.
        /// </summary>
        public OnuRstpControlPortDescriptor() : base (
            "OnuRstpControlPort", 
            "ONU Rstp Control Port", 
            "Single RSTP port information", 
            Categories.Rstp
            )
        {
        }


        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Lists the fields in the order Pack writes them.
            return new IFieldDescriptor[]
                {
                    new OnuRstpControlPort_ReservedFieldDescriptor(),
                    new OnuRstpControlPort_PortPriFieldDescriptor(),
                    new OnuRstpControlPort_PortCostFieldDescriptor(),
                };
        }
    }
    /// <summary>
    /// OnuRstpControlPort.Reserved field descriptor.
    /// </summary>
    class OnuRstpControlPort_ReservedFieldDescriptor : FieldDescriptor<byte, OnuRstpControlPort>
    {
        /// <summary>
        /// Reserved has its own descriptor with a setter, so generic code can change it like the
        /// other fields.
        /// </summary>
        public OnuRstpControlPort_ReservedFieldDescriptor() : base (
            "Reserved", 
            "Reserved", 
            "Reserved -- do not use"
            )
        {
        }

        public override byte GetValue(OnuRstpControlPort parent)
        {
            return parent.Reserved;
        }

        /// <summary>
        /// Writes through the property setter, so an unchanged value raises no notification.
        /// </summary>
        public override void SetValue(OnuRstpControlPort parent, byte value)
        {
            parent.Reserved = value;
        }

    }

    
    /// <summary>
    /// OnuRstpControlPort.PortPri field descriptor.
    /// </summary>
    class OnuRstpControlPort_PortPriFieldDescriptor : FieldDescriptor<byte, OnuRstpControlPort>
    {
        public OnuRstpControlPort_PortPriFieldDescriptor() : base (
            "PortPri", 
            "Port Pri", 
            "Port priority"
            )
        {
        }

        public override byte GetValue(OnuRstpControlPort parent)
        {
            return parent.PortPri;
        }

        public override void SetValue(OnuRstpControlPort parent, byte value)
        {
            parent.PortPri = value;
        }

    }

    
    /// <summary>
    /// OnuRstpControlPort.PortCost field descriptor.
    /// </summary>
    class OnuRstpControlPort_PortCostFieldDescriptor : FieldDescriptor<UInt32, OnuRstpControlPort>
    {
        /// <summary>
        /// PortCost's descriptor is typed UInt32, matching the four bytes Pack writes for it.
        /// </summary>
        public OnuRstpControlPort_PortCostFieldDescriptor() : base (
            "PortCost", 
            "Port Cost", 
            "Port cost"
            )
        {
        }

        public override UInt32 GetValue(OnuRstpControlPort parent)
        {
            return parent.PortCost;
        }

        public override void SetValue(OnuRstpControlPort parent, UInt32 value)
        {
            parent.PortCost = value;
        }

    }

    
}
