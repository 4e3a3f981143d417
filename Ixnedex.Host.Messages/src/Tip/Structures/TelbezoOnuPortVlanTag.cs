/*
 * TelbezoOnuPortVlanTag is the Tag-mode variant of TelbezoOnuPortVlanTlv. It adds a 2-byte VLAN
 * EtherType and a VlanTag, and two field descriptors expose these to the framework by name. The
 * constructor sets the base Mode to Tag, and the Mode override refuses any other value, so an
 * instance always reports Tag. Pack writes the base part and then the two fields.
 * UnpackClassifiedFields reads only these two fields, in the same order, and GetSpecificByteLength
 * counts their 4 bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region Descriptor

    /// <summary>
    /// Lists EtherType before VlanTag, the same order Pack writes them.
    /// </summary>
    class TelbezoOnuPortVlanTagDescriptor
        : StructureDescriptor<TelbezoOnuPortVlanTag>
    {
        public TelbezoOnuPortVlanTagDescriptor( )
            : base( "TelbezoOnuPortVlanTag", "Telbezo ONU Port Vlan Tag", "Parameters for tag port VLAN mode", Categories.Telbezo, null )
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields( )
        {
            return new IFieldDescriptor[] {
                    new TelbezoOnuPortVlanTag_VlanEtherTypeFieldDescriptor(),
                    new TelbezoOnuPortVlanTag_VlanTagFieldDescriptor(), 
                };
        }
    }

    class TelbezoOnuPortVlanTag_VlanEtherTypeFieldDescriptor
        : FieldDescriptor<UInt16, TelbezoOnuPortVlanTag>
    {
        public TelbezoOnuPortVlanTag_VlanEtherTypeFieldDescriptor( )
            : base( "VlanEtherType", "Vlan Ether Type", "VLAN EtherType" )
        {
        }

        override public UInt16 GetValue( TelbezoOnuPortVlanTag parent )
        {
            return parent.VlanEtherType;
        }
        override public void SetValue( TelbezoOnuPortVlanTag parent, UInt16 value )
        {
            parent.VlanEtherType = value;
        }
    }

    class TelbezoOnuPortVlanTag_VlanTagFieldDescriptor
        : FieldDescriptor<VlanTag, TelbezoOnuPortVlanTag>
    {
        public TelbezoOnuPortVlanTag_VlanTagFieldDescriptor( )
            : base( "VlanTag", "Vlan Tag", "VLAN tag" )
        {
        }

        override public VlanTag GetValue( TelbezoOnuPortVlanTag parent )
        {
            return parent.VlanTag;
        }
        override public void SetValue( TelbezoOnuPortVlanTag parent, VlanTag value )
        {
            parent.VlanTag = value;
        }
    }

    #endregion FieldDescriptors

    /// <summary>
    /// Parameters for tag port VLAN mode
    /// </summary>
    public class TelbezoOnuPortVlanTag
        : TelbezoOnuPortVlanTlv, IEquatable<TelbezoOnuPortVlanTag>
    {
        #region Constructors

        public TelbezoOnuPortVlanTag( )
        {
            this.vlanEtherType = 0;
            this.vlanTag = new VlanTag();
            // Mode is assigned through base because this class's Mode setter stores nothing, so
            // assigning this.Mode would leave the base value unset.
            base.Mode = TelbezoOnuPortVlanMode.Tag;
        }
        public TelbezoOnuPortVlanTag( UInt16 vlanEtherType, VlanTag vlanTag )
            : this()
        {
            this.VlanEtherType = vlanEtherType;
            // Runs after this() has created a default VlanTag, so passing null here throws
            // ArgumentNullException from the setter.
            this.VlanTag = vlanTag;
            
        }

        #endregion Constructors

        #region Data members

        UInt16 vlanEtherType;
        VlanTag vlanTag;

        #endregion Data members

        #region Public Properties

        /// <summary>
        /// VLAN EtherType
        /// </summary>
        public UInt16 VlanEtherType
        {
            get
            {
                return this.vlanEtherType;
            }
            set
            {
                if ( value == this.VlanEtherType )
                    return;

                this.vlanEtherType = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "VlanEtherType" ) );
            }
        }
        /// <summary>
        /// VLAN tag
        /// </summary>
        public VlanTag VlanTag
        {
            get
            {
                return this.vlanTag;
            }
            set
            {
                if ( value == this.VlanTag )
                    return;

                // Keeping VlanTag non-null lets Pack, CloneSpecific, Equals and
                // UnpackClassifiedFields dereference it without checks.
                if ( value == null )
                    throw new ArgumentNullException();

                this.vlanTag = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "VlanTag" ) );
            }
        }

        /// <summary>
        /// The getter passes through to the base value, which the constructor already set to Tag.
        /// </summary>
        public override TelbezoOnuPortVlanMode Mode
        {
            get
            {
                return base.Mode;
            }
            set
            {
                // Assigning Tag is accepted and changes nothing; any other mode throws, so an
                // instance cannot report another mode.
                if ( value != TelbezoOnuPortVlanMode.Tag )
                    throw new MessageFrameworkOperationException( "Classifier value cannot be changed from Tag" );
            }
        }

	#endregion Public Properties


	#region Standard

        /// <summary>
        /// Checks the base part first, then the EtherType, then the VlanTag. All three must match
        /// for the result to be true.
        /// </summary>
        public bool Equals( TelbezoOnuPortVlanTag other )
        {
            if ( other == null )
                return false;

            if ( base.Equals( other ) )
            {
                if ( this.VlanEtherType.Equals( other.VlanEtherType ) )
                {
                    if ( this.VlanTag.Equals( other.VlanTag ) )
                        return true;
                }
            }
            return false;
        }
        public override bool Equals( TelbezoOnuPortVlanTlv other )
        {
            if ( other == null )
                return false;
            // Accepts subclasses too, so any TelbezoOnuPortVlanTag-derived value is compared by the
            // Tag fields.
            if ( typeof( TelbezoOnuPortVlanTag ).IsAssignableFrom( other.GetType() ) )    // Check Subclass
                return this.Equals( (TelbezoOnuPortVlanTag) other );
            // Any TLV that is not a TelbezoOnuPortVlanTag compares as unequal.
            return false;
        }

        #endregion Standard       

        #region IBytePackable
        public override void Pack( BinaryWriter writer )
        {
            // The base part is written first, so the EtherType and VlanTag follow it in the byte
            // stream.
            base.Pack( writer );
            
            // vlanEtherType
            writer.Write( this.VlanEtherType );

            // vlanTag
            this.VlanTag.Pack( writer );
        }

        #endregion IBytePackable

        /// <summary>
        /// Create a deep copy.
        /// </summary>
        /// <returns>A deep copy.</returns>
        public TelbezoOnuPortVlanTag CloneSpecific( )
        {
            // The new instance's constructor already sets Mode to Tag, so only the two specific
            // fields are copied, and VlanTag is cloned rather than shared.
            TelbezoOnuPortVlanTag rv = new TelbezoOnuPortVlanTag();
            rv.VlanEtherType = this.VlanEtherType;
            rv.VlanTag = this.VlanTag.Clone();
            return rv;
        }

        protected override int GetSpecificByteLength( )
        {
            int len = 0;
            // For example, the 2-byte EtherType plus a 2-byte VlanTag gives 4. The VlanTag count
            // must stay equal to what VlanTag.Pack writes.
            len += 2;	// VlanEtherType
            len += 2;	// VlanTag
            return len;
        }

        /// <summary>
        /// Reads the two specific fields in the order Pack writes them after the base part, and
        /// reports a failure by naming the field.
        /// </summary>
        protected override void UnpackClassifiedFields( System.IO.BinaryReader reader )
        {
            // vlanEtherType
            try
            {
                this.VlanEtherType = reader.ReadUInt16();
            }
            catch ( Exception ex )
            {
                throw new MessageUnpackException( "VlanEtherType" );
            }

            // vlanTag
            try
            {
                // Fills the existing VlanTag instance, which the constructor and setter keep
                // non-null.
                this.VlanTag.Unpack( reader );	// Has no default, must already exist
            }
            catch ( Exception ex )
            {
                throw new MessageUnpackException( "VlanTag" );
            }

        }

        /// <summary>
        /// ICloneable-style entry point that returns the typed deep copy from CloneSpecific as an
        /// object.
        /// </summary>
        public override object Clone( )
        {
            return this.CloneSpecific();
        }
    }

}
