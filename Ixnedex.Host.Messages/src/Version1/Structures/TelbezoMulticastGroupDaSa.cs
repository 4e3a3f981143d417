/*
 * Models a multicast group label of type IdDaSa: the TelbezoMulticastGroupBase fields, such as
 * Length and UserVlan, followed by a 6-byte destination MAC Da and a 6-byte source MAC Sa. The
 * constructor fixes LblType through the base setter, and the overridden setter then rejects any
 * other label type. Pack, GetSpecificByteLength and UnpackClassifiedFields all handle Da before Sa
 * and count 12 type-specific bytes, so a change to one must be matched in the others. Descriptor
 * classes expose Da and Sa by name and set them through the properties, keeping the null check and
 * change events.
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
    public class TelbezoMulticastGroupDaSa : TelbezoMulticastGroupBase, IEquatable<TelbezoMulticastGroupDaSa>
    {
        // Fields
        [BindName( "Da" )]
        private MacAddress da;
        [BindName( "Sa" )]
        private MacAddress sa;

        // Methods
        public TelbezoMulticastGroupDaSa() :
            base()
        {
            this.da = new MacAddress();
            this.sa = new MacAddress();
            // Set via base.LblType because the override here only checks the value and never
            // stores it.
            base.LblType = TelbezoMulticastLabelType.IdDaSa;
        }

        public TelbezoMulticastGroupDaSa( byte length, ushort userVlan, MacAddress da, MacAddress sa ) :
            this()
        {
            // Assigned through properties, so the Da and Sa setters throw ArgumentNullException
            // for a null address.
            this.Length = length;
            this.UserVlan = userVlan;
            this.Da = da;
            this.Sa = sa;
        }

        public bool Equals( TelbezoMulticastGroupDaSa other )
        {
            if ( other == null )
            {
                return false;
            }
            // Requires the base fields, Da and Sa all to be equal; a null argument gives false.
            return ( ( base.Equals( other ) && this.Da.Equals( other.Da ) ) && this.Sa.Equals( other.Sa ) );
        }

        public override bool Equals( TelbezoMulticastGroupBase other )
        {
            if ( other == null )
            {
                return false;
            }
            // An instance of a different multicast group subclass is reported unequal rather than
            // causing an invalid cast.
            return ( typeof( TelbezoMulticastGroupDaSa ).IsAssignableFrom( other.GetType() ) && this.Equals( (TelbezoMulticastGroupDaSa)other ) );
        }

        public override void Pack( System.IO.BinaryWriter writer )
        {
            base.Pack( writer );
            // Da is written before Sa and UnpackClassifiedFields reads them in the same order, so
            // reordering only one side would swap the two addresses on a round trip.
            this.Da.Pack( writer );
            this.Sa.Pack( writer );
        }

        public TelbezoMulticastGroupDaSa CloneSpecific()
        {
            TelbezoMulticastGroupDaSa clone = new TelbezoMulticastGroupDaSa();
            // Length and UserVlan are copied explicitly, while LblType comes from the
            // parameterless constructor.
            clone.Length = this.Length;
            clone.UserVlan = this.UserVlan;
            // The addresses are cloned rather than assigned by reference.
            clone.Da = this.Da.Clone();
            clone.Sa = this.Sa.Clone();
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 6;
            // Six bytes each for Da and Sa, 12 in total for the type-specific part.
            length += 6;
            return length;
        }

        protected override void UnpackClassifiedFields( System.IO.BinaryReader reader )
        {
            try
            {
                // A failure while reading Da is reported under the name Da, and Sa is then not
                // read at all.
                this.Da.Unpack( reader );
            }
            catch ( Exception ex )
            {
                throw new MessageUnpackException( "Da" );
            }
            try
            {
                // Reads the 6 bytes after Da; a failure here is reported under the name Sa.
                this.Sa.Unpack( reader );
            }
            catch ( Exception ex )
            {
                throw new MessageUnpackException( "Sa" );
            }
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
        // Properties
        public MacAddress Da
        {
            get
            {
                return this.da;
            }
            set
            {
                // Returns early when value == the current address, so no change event is raised.
                if ( value == this.Da )
                {
                    return;
                }
                // Null is refused, so Pack, Equals and Clone can call into Da without their own
                // null check.
                if ( value == null ) throw new ArgumentNullException();
                this.da = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "Da" ) );
            }
        }

        public MacAddress Sa
        {
            get
            {
                return this.sa;
            }
            set
            {
                if ( value == this.Sa )
                {
                    return;
                }
                if ( value == null ) throw new ArgumentNullException();
                this.sa = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "Sa" ) );
            }
        }

        public override TelbezoMulticastLabelType LblType
        {
            get
            {
                return base.LblType;
            }
            set
            {
                // Assigning IdDaSa is a no-op; every other label type throws, keeping this
                // subclass tied to its classifier.
                if ( value != TelbezoMulticastLabelType.IdDaSa ) throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDaSa");
            }
        }
    }

    internal class TelbezoMulticastGroupDaSaDescriptor : StructureDescriptor<TelbezoMulticastGroupDaSa>
    {
        // Methods
        public TelbezoMulticastGroupDaSaDescriptor()
            : base( "TelbezoMulticastGroupDaSa", "Telbezo Multicast Group Da Sa", "Multicast label that is a user ID, MAC DA and MAC SA", Categories.Telbezo, null )
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Only Da and Sa are listed here; the base fields are not described by this
            // descriptor.
            return new IFieldDescriptor[] { new TelbezoMulticastGroupDaSa_DaFieldDescriptor(), new TelbezoMulticastGroupDaSa_SaFieldDescriptor() };
        }
    }

    internal class TelbezoMulticastGroupDaSa_DaFieldDescriptor : FieldDescriptor<MacAddress, TelbezoMulticastGroupDaSa>
    {
        // Methods
        public TelbezoMulticastGroupDaSa_DaFieldDescriptor()
            : base( "Da", "Da", "MAC destination address" )
        {
        }

        public override MacAddress GetValue( TelbezoMulticastGroupDaSa parent )
        {
            return parent.Da;
        }

        public override void SetValue( TelbezoMulticastGroupDaSa parent, MacAddress value )
        {
            parent.Da = value;
        }
    }

    internal class TelbezoMulticastGroupDaSa_SaFieldDescriptor : FieldDescriptor<MacAddress, TelbezoMulticastGroupDaSa>
    {
        // Methods
        public TelbezoMulticastGroupDaSa_SaFieldDescriptor()
            : base( "Sa", "Sa", "MAC source address" )
        {
        }

        public override MacAddress GetValue( TelbezoMulticastGroupDaSa parent )
        {
            return parent.Sa;
        }

        public override void SetValue( TelbezoMulticastGroupDaSa parent, MacAddress value )
        {
            parent.Sa = value;
        }
    }
}
