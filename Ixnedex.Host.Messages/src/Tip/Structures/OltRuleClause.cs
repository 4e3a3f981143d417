/*
 * Models one OLT rule clause: a field selector, left and right bit-mask counts, a 64-bit lookup
 * value and a match operator. Pack and Unpack use a fixed 12-byte layout in the order FieldSelect,
 * LeftMask, RightMask, LookupValue, Op, and GetByteLength reports the same size. Every setter
 * skips unchanged values before raising PropertyChanged. Both Unpack and Clone assign through the
 * setters, so listeners see each field that actually changes.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

 namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OltRuleClause : PackableNotifyBase, IEquatable<OltRuleClause>, ICloneable
    {
        private OltFieldSelect fieldSelect;
        private byte leftMask;
        private byte rightMask;
        private ulong lookupValue;
        private OltRuleOp op;

        /// <summary>
        /// The defaults are FieldSelect.Reserved, zero masks, a zero lookup value and
        /// OltRuleOp.NeverMatch.
        /// </summary>
        public OltRuleClause() : base()
        {
	        fieldSelect = OltFieldSelect.Reserved;
	        leftMask = 0;
	        rightMask = 0;
	        lookupValue = 0;
	        op = OltRuleOp.NeverMatch;
        }

        /// <summary>
        /// Chains to the default constructor first, so each setter fires PropertyChanged only for
        /// arguments that differ from those defaults.
        /// </summary>
        public OltRuleClause(OltFieldSelect fieldSelect, byte leftMask, byte rightMask, ulong lookupValue, OltRuleOp op) : 
        		this()
        {
	        FieldSelect = fieldSelect;
	        LeftMask = leftMask;
	        RightMask = rightMask;
	        LookupValue = lookupValue;
	        Op = op;
        }

        /// <summary>
        /// OLT field selector
        /// </summary>
        public OltFieldSelect FieldSelect
        {
            get
            {
                return fieldSelect;
            }
            set
            {
                // Skipping an equal value keeps PropertyChanged from firing for assignments that
                // change nothing.
                if (value == FieldSelect)
                    return;

                fieldSelect = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FieldSelect"));
            }
        }

        /// <summary>
        /// Number of bits to mask off the left of the value
        /// </summary>
        public byte LeftMask
        {
            get
            {
                return leftMask;
            }
            set
            {
                if (value == LeftMask)
                    return;

                leftMask = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LeftMask"));
            }
        }

        /// <summary>
        /// Number of bits to mask off the right of the value
        /// </summary>
        public byte RightMask
        {
            get
            {
                return rightMask;
            }
            set
            {
                if (value == RightMask)
                    return;

                rightMask = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RightMask"));
            }
        }

        /// <summary>
        /// OLT lookup value to match
        /// </summary>
        public ulong LookupValue
        {
            get
            {
                return lookupValue;
            }
            set
            {
                if (value == LookupValue)
                    return;

                lookupValue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LookupValue"));
            }
        }

        /// <summary>
        /// Operator to use
        /// </summary>
        public OltRuleOp Op
        {
            get
            {
                return op;
            }
            set
            {
                if (value == Op)
                    return;

                op = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }

        #region IEquatable<OltRuleClause> Members

        public bool Equals(OltRuleClause other)
        {
            if (other == null)
                return false;

            // All five fields must be equal, checked in declaration order, and the first mismatch
            // falls through to false.
            if (FieldSelect.Equals(other.FieldSelect))
            {
                if (LeftMask.Equals(other.LeftMask))
                {
                    if (RightMask.Equals(other.RightMask))
                    {
                        if (LookupValue.Equals(other.LookupValue))
                        {
                            return Op.Equals(other.Op);
                        }
                    }
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// The enums are written as single bytes, so Unpack must cast them back from one byte each.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write((byte) FieldSelect);
            writer.Write(LeftMask);
            writer.Write(RightMask);
            // BinaryWriter writes the ulong as 8 little-endian bytes, which is why GetByteLength
            // counts 8 for it.
            writer.Write(LookupValue);
            writer.Write((byte) Op);
        }


        /// <summary>
        /// Creates a memberwise clone of this OltRuleClause with the same values
        /// </summary>
        /// <returns>The new OltRuleClause clone</returns>
        public OltRuleClause Clone()
        {
            OltRuleClause result = new OltRuleClause();

            result.FieldSelect = FieldSelect;
            result.LeftMask = LeftMask;
            result.RightMask = RightMask;
            result.LookupValue = LookupValue;
            result.Op = Op;

            return result;
        }

        /// <summary>
        /// Sums to 1 + 1 + 1 + 8 + 1 = 12 bytes, independent of the field values.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;

			result += 1;
			result += 1;
			result += 1;
			result += 8;
			result += 1;
            return result;
        }

        /// <summary>
        /// Each field is read in its own try block, so an exception names the field that ran out of
        /// data; for example, 5 remaining bytes fail at "LookupValue".
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
	        	try
	        	{
	        		// Any byte value is accepted, because casting to the enum does not check that
	        		// the value names a defined member.
	        		FieldSelect = (OltFieldSelect) reader.ReadByte();
	        	}
	        	catch (Exception)
	        	{
                throw new MessageUnpackException("FieldSelect");
	        	}
	        	try
	        	{
	        		LeftMask = reader.ReadByte();
	        	}
	        	catch (Exception)
	        	{
                throw new MessageUnpackException("LeftMask");
	        	}
	        	try
	        	{
	        		RightMask = reader.ReadByte();
	        	}
	        	catch (Exception)
	        	{
                throw new MessageUnpackException("RightMask");
	        	}
	        	try
	        	{
	        		// Reads 8 bytes little-endian, mirroring Pack.
	        		LookupValue = reader.ReadUInt64();
	        	}
	        	catch (Exception)
	        	{
                throw new MessageUnpackException("LookupValue");
	        	}
	        	try
	        	{
	        		Op = (OltRuleOp) reader.ReadByte();
	        	}
	        	catch (Exception)
	        	{
                throw new MessageUnpackException("Op");
	        	}
	    }


        #region ICloneable Members

        /// <summary>
        /// Routes ICloneable to the strongly typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
