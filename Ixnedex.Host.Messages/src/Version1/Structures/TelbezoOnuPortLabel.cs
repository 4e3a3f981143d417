/*
 * Represents an ONU port label: a 6-byte ONU MAC address followed by the port as a 16-bit value, 8
 * bytes in all. Pack and Unpack handle OnuMac before Port, and GetByteLength adds the two sizes,
 * so all three must change together. The OnuMac setter rejects null, and both setters raise
 * PropertyChanged only on a change. The descriptor classes expose the two fields by name and write
 * through the properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    [ValueCategory( Categories.Telbezo )]
    [DebuggerFriendlyExceptions]
    public class TelbezoOnuPortLabel : PackableNotifyBase, ICustomType, IEquatable<TelbezoOnuPortLabel>
    {
        // Fields
        [BindName( "OnuMac" )]
        private MacAddress onuMac;
        [BindName( "Port" )]
        private TelbezoOnuPort port;

        // Methods
        public TelbezoOnuPortLabel()
        {
            this.onuMac = new MacAddress();
            // A new label starts with a freshly constructed MacAddress and the port Epon.
            this.port = TelbezoOnuPort.Epon;
        }

        public TelbezoOnuPortLabel( MacAddress onuMac, TelbezoOnuPort port ) :
            this()
        {
            // Assigned through the properties, so a null onuMac throws ArgumentNullException.
            this.OnuMac = onuMac;
            this.Port = port;
        }

        public bool Equals( TelbezoOnuPortLabel other )
        {
            if ( other == null )
            {
                return false;
            }
            // Equal when both the MAC addresses and the ports match; a null argument gives false.
            return ( this.OnuMac.Equals( other.OnuMac ) && this.Port.Equals( other.Port ) );
        }

        public override void Pack( System.IO.BinaryWriter writer )
        {
            this.OnuMac.Pack( writer );
            // The enum is cast to ushort so exactly 2 bytes are written, matching ReadUInt16 in
            // Unpack.
            writer.Write( (ushort)this.Port );
        }

        public TelbezoOnuPortLabel Clone()
        {
            TelbezoOnuPortLabel clone = new TelbezoOnuPortLabel();
            // The MAC is cloned rather than shared, while Port is an enum value and is copied
            // directly.
            clone.OnuMac = this.OnuMac.Clone();
            clone.Port = this.Port;
            return clone;
        }

        public int GetByteLength()
        {
            int length = 0;
            length += 6;
            // 6 bytes for OnuMac plus 2 for Port give 8.
            length += 2;
            return length;
        }

        public override void Unpack( System.IO.BinaryReader reader )
        {
            try
            {
                // A failure reading the MAC is reported under OnuMac and stops before Port is
                // read.
                this.OnuMac.Unpack( reader );
            }
            catch ( Exception ex )
            {
                throw new MessageUnpackException( "OnuMac" );
            }
            try
            {
                // Any 16-bit value is accepted and cast; a value with no named TelbezoOnuPort member
                // is stored as is.
                this.Port = (TelbezoOnuPort)reader.ReadUInt16();
            }
            catch ( Exception ex )
            {
                throw new MessageUnpackException( "Port" );
            }
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        // Properties
        public MacAddress OnuMac
        {
            get
            {
                return this.onuMac;
            }
            set
            {
                // Same-value assignments return before the null check and raise no event.
                if ( value == this.OnuMac )
                {
                    return;
                }
                if ( value == null ) throw new ArgumentNullException();
                this.onuMac = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "OnuMac" ) );
            }
        }

        public TelbezoOnuPort Port
        {
            get
            {
                return this.port;
            }
            set
            {
                if ( value == this.Port )
                {
                    return;
                }
                // Any TelbezoOnuPort value is stored, whether or not it has a named member.
                this.port = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "Port" ) );
            }
        }
    }

    internal class TelbezoOnuPortLabelDescriptor : StructureDescriptor<TelbezoOnuPortLabel>
    {
        // Methods
        public TelbezoOnuPortLabelDescriptor()
            : base( "TelbezoOnuPortLabel", "Telbezo ONU Port Label", "TELBEZO ONU port label", Categories.Telbezo, null )
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Listed in wire order: OnuMac, then Port.
            return new IFieldDescriptor[] { new TelbezoOnuPortLabel_OnuMacFieldDescriptor(), new TelbezoOnuPortLabel_PortFieldDescriptor() };
        }
    }

    internal class TelbezoOnuPortLabel_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, TelbezoOnuPortLabel>
    {
        // Methods
        public TelbezoOnuPortLabel_OnuMacFieldDescriptor()
            : base( "OnuMac", "ONU MAC", "ONU MAC address" )
        {
        }

        public override MacAddress GetValue( TelbezoOnuPortLabel parent )
        {
            return parent.OnuMac;
        }

        public override void SetValue( TelbezoOnuPortLabel parent, MacAddress value )
        {
            parent.OnuMac = value;
        }
    }

    internal class TelbezoOnuPortLabel_PortFieldDescriptor : FieldDescriptor<TelbezoOnuPort, TelbezoOnuPortLabel>
    {
        // Methods
        public TelbezoOnuPortLabel_PortFieldDescriptor()
            : base( "Port", "Port", "ONU port" )
        {
        }

        public override TelbezoOnuPort GetValue( TelbezoOnuPortLabel parent )
        {
            return parent.Port;
        }

        public override void SetValue( TelbezoOnuPortLabel parent, TelbezoOnuPort value )
        {
            parent.Port = value;
        }
    }
}
