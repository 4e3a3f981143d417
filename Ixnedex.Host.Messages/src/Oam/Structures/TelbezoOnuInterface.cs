/*
 * Holds an ONU interface description, a type plus a port count, that packs to a fixed 6 bytes: the
 * type as a UInt32 followed by NumPorts as a UInt16, with no leading discriminator or base bytes.
 * Unpack reads the same two values in the same order through the property setters, so change
 * notifications fire for values that differ. A short stream yields a MessageUnpackException naming
 * the field that failed. The descriptor classes expose both fields to the message framework
 * through the same properties.
 */
using System;
using System.Collections.Generic;
using System.IO;



using Ixnedex.Host.MessageFramework;



namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoOnuInterface : PackableNotifyBase, ICustomType, IEquatable<TelbezoOnuInterface>
    {
        private TelbezoOnuInterfaceType type;
        private UInt16 numPorts;

        public TelbezoOnuInterface()
        {

            // A new interface starts as type GE with zero ports.
            type = TelbezoOnuInterfaceType.GE;

            numPorts = 0;
        }


        public TelbezoOnuInterface(TelbezoOnuInterfaceType type, UInt16 numPorts)
            : this()
        {
            Type = type;
            NumPorts = numPorts;
        }


        #region Properties
        public TelbezoOnuInterfaceType Type
        {
            get { return type; }
            set
            {
                if (value == Type) { return; }
                type = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Type"));
            }
        }

        public UInt16 NumPorts
        {
            get { return numPorts; }
            set
            {
                if (value == NumPorts) { return; }
                numPorts = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumPorts"));
            }
        }
        #endregion
        #region Methods
        public bool Equals(TelbezoOnuInterface other)
        {
            if (other == null) { return false; }

            return (Type.Equals(other.Type) &&

                NumPorts.Equals(other.NumPorts));
        }

        public override void Pack(BinaryWriter writer)
        {
            // Nothing precedes these fields. The enum goes out as four little-endian bytes, then
            // NumPorts as two, so 24 ports packs as 0x18 0x00 after the type.
            writer.Write((UInt32)Type);
            writer.Write(NumPorts);
        }

        public TelbezoOnuInterface Clone()
        {
            TelbezoOnuInterface clone = new TelbezoOnuInterface();

            clone.Type = Type;
            clone.NumPorts = NumPorts;
            return clone;
        }
        /// <summary>
        /// Fixed at 4 + 2 = 6 bytes, matching the UInt32 and UInt16 that Pack writes.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 byteLength = 0;

            byteLength += 4;
            byteLength += 2;
            return byteLength;
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Reads in Pack order. A stream with fewer than 6 bytes fails on Type if fewer
                // than 4 remain, otherwise on NumPorts, and the exception names that field. The
                // UInt32 is cast to the enum unchecked.
                Type = (TelbezoOnuInterfaceType)reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Type");
            }

            try
            {
                NumPorts = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumPorts");
            }
        }
        #endregion


        #region ICloneable Members

        /// <summary>
        /// The explicit ICloneable version returns the typed Clone, which builds a new interface
        /// from the constructor defaults and copies both fields.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
    class TelbezoOnuInterfaceDescriptor : StructureDescriptor<TelbezoOnuInterface>
    {
        public TelbezoOnuInterfaceDescriptor()
            : base("TelbezoOnuInterface", "TELBEZO ONU Interface", "TELBEZO 2.1 ONU Interface", Categories.Misc) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return (new IFieldDescriptor[] {  new TelbezoOnuInterface_TypeFieldDescriptor(),  new TelbezoOnuInterface_NumPortsFieldDescriptor()   });
        }



    }
    class TelbezoOnuInterface_TypeFieldDescriptor : FieldDescriptor<TelbezoOnuInterfaceType, TelbezoOnuInterface>
    {
        public TelbezoOnuInterface_TypeFieldDescriptor()
            : base("Type", "Type", "TELBEZO ONU Interface Type") { }

        public override TelbezoOnuInterfaceType GetValue(TelbezoOnuInterface parent)
        {
            return parent.Type;
        }

        public override void SetValue(TelbezoOnuInterface parent, TelbezoOnuInterfaceType value)
        {
            parent.Type = value;
        }
    }
    class TelbezoOnuInterface_NumPortsFieldDescriptor : FieldDescriptor<UInt16, TelbezoOnuInterface>
    {
        public TelbezoOnuInterface_NumPortsFieldDescriptor()
            : base("NumPorts", "Number Of Ports", "Number of Ports") { }

        public override UInt16 GetValue(TelbezoOnuInterface parent)
        {
            return parent.NumPorts;
        }

        public override void SetValue(TelbezoOnuInterface parent, UInt16 value)
        {
            parent.NumPorts = value;
        }
    }
}
