/*
 * Holds a descriptor whose branch is fixed at NameBinding and whose only field is a
 * VarLeafNameBinding leaf, packed as a 2-byte unsigned value after the base data.
 * UnpackClassifiedFields reads that ushort back and casts it to the leaf type, and reports a
 * failure as a MessageUnpackException for Leaf. Two instances are equal when both the base data
 * and the leaf match, and a clone is built from the default constructor plus a copy of the leaf.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class VarDescriptorNameBinding :  VarDescriptorBase , IEquatable < VarDescriptorNameBinding >
    {
        private VarLeafNameBinding leaf;
        public VarDescriptorNameBinding()
        {
            // Writes base.Branch directly, so the restricting Branch override below is not used
            // during construction.
            this.leaf = default( VarLeafNameBinding );base.Branch = VarBranch.NameBinding;
        }
        public VarDescriptorNameBinding( VarLeafNameBinding leaf ) : this()
        {
            // Assigns through the setter, so the default leaf value raises no change event.
            this.Leaf = leaf;
        }

        public VarLeafNameBinding Leaf
        {
            get
            {
                return this.leaf;
            }
            set
            {
                if ( value == this.Leaf )
                {
                    return;
                }
                this.leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }
        public override VarBranch  Branch
        {
            get
            {
                return base.Branch;
            }
            set
            {
                // NameBinding is accepted but nothing is stored; any other branch throws.
                if ( value != VarBranch.NameBinding )
                {
                    throw new MessageFrameworkOperationException( "Classifier value cannot be changed from NameBinding" );
                }
            }
        }
        public bool Equals( VarDescriptorNameBinding other )
        {
            if ( other == null )
            {
                return false;
            }

            return ( base.Equals( other )
                 && this.Leaf.Equals( other.Leaf )
                );
        }
        public override bool Equals( VarDescriptorBase other)
        {
            // Accepts a VarDescriptorNameBinding or a subclass of it; other descriptor types and
            // null give false.
            return other != null && typeof( VarDescriptorNameBinding ).IsAssignableFrom( other.GetType() )
                 && Equals( ( VarDescriptorNameBinding )other );
        }
        
        public override void Pack( BinaryWriter writer )
        {
            base.Pack( writer );
            // Written as a ushort in BinaryWriter's little-endian order, two bytes, which matches
            // GetSpecificByteLength.
            writer.Write( ( ushort )this.Leaf );
        }

        public  VarDescriptorNameBinding CloneSpecific()
        {
            var clone = new VarDescriptorNameBinding();
            clone.Leaf                     = this.Leaf;

           return clone;
        }
        protected override int GetSpecificByteLength()
        {
            int bytes = 0;

            bytes += 2; //this.Leaf        

            return bytes;
        }

        protected override void UnpackClassifiedFields( BinaryReader reader )
        {
            try 
            {
                // Any 16-bit value is cast without checking that it is a defined leaf.
                this.Leaf = ( VarLeafNameBinding )reader.ReadUInt16 ();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException ( "Leaf" );
            }
        }

        public override object Clone()
        {
            return CloneSpecific();
        }

    }
}
