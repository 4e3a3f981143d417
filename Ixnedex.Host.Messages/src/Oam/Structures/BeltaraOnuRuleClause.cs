/*
 * Holds one rule clause made of a field selector, a 64-bit lookup value and an operator, packed as
 * a fixed 10-byte record: selector byte, 8-byte value, operator byte. A new clause defaults to
 * selector DA, value 0 and operator NeverMatch. Unpack reads the three fields in the same order
 * and wraps each failure in a MessageUnpackException naming the field. Setters raise
 * PropertyChanged only when the value changes, and Clone copies all three fields into a new
 * instance.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class BeltaraOnuRuleClause : PackableNotifyBase, ICustomType, IBytePackable , IEquatable < BeltaraOnuRuleClause >
    {
        private BeltaraOnuFieldSelect fieldSelect;

        private ulong lookupValue;

        private BeltaraOnuRuleOperator op;
        public BeltaraOnuRuleClause()
        {
            this.fieldSelect = BeltaraOnuFieldSelect.DA;
            this.lookupValue = 0;
            this.op = BeltaraOnuRuleOperator.NeverMatch;
        }
        /// <summary>
        /// Runs this() first so the fields hold their defaults; a setter given a value equal to its
        /// default raises no event.
        /// </summary>
        public BeltaraOnuRuleClause( BeltaraOnuFieldSelect fieldSelect,  ulong lookupValue,  BeltaraOnuRuleOperator op ) : this()
        {
            this.FieldSelect = fieldSelect;
            this.LookupValue = lookupValue;
            this.Op = op;
        }

        public BeltaraOnuFieldSelect FieldSelect
        {
            get
            {
                return this.fieldSelect;
            }
            set
            {
                if ( value == this.FieldSelect )
                {
                    return;
                }
                this.fieldSelect = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FieldSelect"));
            }
        }

        public  ulong LookupValue
        {
            get
            {
                return this.lookupValue;
            }
            set
            {
                if ( value == this.LookupValue )
                {
                    return;
                }
                this.lookupValue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LookupValue"));
            }
        }

        public BeltaraOnuRuleOperator Op
        {
            get
            {
                return this.op;
            }
            set
            {
                if ( value == this.Op )
                {
                    return;
                }
                this.op = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }
        public bool Equals( BeltaraOnuRuleClause other )
        {
            if ( other == null )
            {
                return false;
            }

            return ( this.FieldSelect.Equals( other.FieldSelect )
                 && this.LookupValue.Equals( other.LookupValue )
                 && this.Op.Equals( other.Op )
                );
        }
        public override void Pack( BinaryWriter writer )
        {
            // Both enums are written as one byte each, so their values must lie in 0 to 255 to
            // round-trip.
            writer.Write( ( byte )this.FieldSelect );
            // BinaryWriter writes the ulong as 8 little-endian bytes; for example 0x0102 becomes
            // 02 01 followed by six zero bytes.
            writer.Write ( this.LookupValue );
            writer.Write( ( byte )this.Op );
        }

        public  BeltaraOnuRuleClause Clone()
        {
            var clone = new BeltaraOnuRuleClause();
            clone.FieldSelect              = this.FieldSelect;
            clone.LookupValue              = this.LookupValue;
            clone.Op                       = this.Op;

           return clone;
        }
        /// <summary>
        /// Must stay in step with Pack: 1 + 8 + 1 = 10 bytes whatever the values.
        /// </summary>
        public int GetByteLength()
        {
            int bytes = 0;

            bytes +=  1; //this.FieldSelect
            bytes +=  8; //this.LookupValue
            bytes +=  1; //this.Op
            
            return bytes;
        }
        public override void Unpack( BinaryReader reader )
        {

            try 
            {
                // The byte is cast to the enum without checking that it names a defined member, so
                // any value from 0 to 255 is accepted.
                this.FieldSelect = ( BeltaraOnuFieldSelect )reader.ReadByte ();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException ( "FieldSelect" );
             }
            try 
            {
                // A stream with fewer than 8 bytes left fails here and surfaces as a
                // MessageUnpackException for LookupValue.
                this.LookupValue = reader.ReadUInt64 ();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException ( "LookupValue" );
             }
            try 
            {
                this.Op = ( BeltaraOnuRuleOperator )reader.ReadByte ();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException ( "Op" );
             }


        }

        object ICloneable.Clone()
        {
            return Clone();
        }

    }
}
