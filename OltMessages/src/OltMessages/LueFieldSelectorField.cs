/*
 * A five-byte field selector compared by value: equality and hashing cover all five fields, the
 * operators handle null before deferring to Equals, and Clone makes an independent copy. UnUsed
 * recognises one fixed pattern of field values.
 */
using Utilities;
using System;

namespace OltMessages
{
    public class LueFieldSelectorField : ICloneable
    {
        public byte ReferenceCount;
        public byte LayerSelect;
        public byte DwordOffset;
        public byte LeastSignificantBit;
        public byte BitWidth;

        /// <summary>
        /// True only when all five fields match this exact combination, including a zero
        /// ReferenceCount; any other value in any field counts as used.
        /// </summary>
        public bool UnUsed()
        {
            return ReferenceCount == 0 && LayerSelect == 7 && DwordOffset == 7 && LeastSignificantBit == 31 && BitWidth == 32;
        }

        public static bool operator ==(LueFieldSelectorField a, LueFieldSelectorField b)
        {
            // Casting to object makes the null tests compare references instead of re-entering
            // this operator.
            object objA = a;
            object objB = b;

            if (objA == null && objB == null)
            {
                return true;
            }
            else if (objA == null || objB == null)
            {
                return false;
            }
            else
                return a.Equals(b);
        }
        public static bool operator !=(LueFieldSelectorField a, LueFieldSelectorField b)
        {
            object objA = a;
            object objB = b;

            if (objA == null && objB == null)
            {
                return false;
            }
            else if (objA == null || objB == null)
            {
                return true;
            }
            else
                return !a.Equals(b);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Because of the direct cast, an argument of another type throws InvalidCastException
            // instead of returning false.
            LueFieldSelectorField b = (LueFieldSelectorField)obj;

            if (ReferenceCount != b.ReferenceCount)
                return false;
            if (LeastSignificantBit != b.LeastSignificantBit)
                return false;
            if (LayerSelect != b.LayerSelect)
                return false;
            if (DwordOffset != b.DwordOffset)
                return false;
            if (BitWidth != b.BitWidth)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            // Joining the decimal strings without separators gives equal selectors equal hashes,
            // though unequal ones can collide: BitWidth 1 with DwordOffset 23 and BitWidth 12 with
            // DwordOffset 3 both start with "123".
            string s = BitWidth.ToString() + DwordOffset.ToString() +
                        LayerSelect.ToString() + LeastSignificantBit.ToString() + ReferenceCount.ToString();

            return s.GetHashCode();
        }

        public object Clone()
        {
            return new LueFieldSelectorField()
            {
                ReferenceCount = this.ReferenceCount,
                LeastSignificantBit = this.LeastSignificantBit,
                LayerSelect = this.LayerSelect,
                DwordOffset = this.DwordOffset,
                BitWidth = this.BitWidth
            };
        }
    }
}
