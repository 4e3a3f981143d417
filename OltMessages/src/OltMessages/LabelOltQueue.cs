/*
 * Holds a pair of 16-bit values, an id and an offset, and gives them value semantics. Equality,
 * hashing, cloning and ordering all look only at these two fields, so copies with equal values
 * match and sort together. The fields carry the packing attributes used by the AutoPacker base
 * class.
 */
using System;
using AutoPacker;
namespace OltMessages
{
    public class LabelOltQueue : AutoPackable, ICloneable, IComparable
    {

        [MessageField(PackAttributes.ALL & ~PackAttributes.OMIT)]
        public UInt16 id;

        [MessageField(PackAttributes.ALL & ~PackAttributes.OMIT)]
        public UInt16 offset;


        public LabelOltQueue()
        {
            
        }

        public LabelOltQueue(ushort id, ushort offset)
        {
            this.id = id;
            this.offset = offset;
        }
        public override String ToString()
        {
            // The id gets a "0x" prefix and the offset does not, so id 26 and offset 255 give "ID:
            // 0x1A Offset: FF".
            return "ID: 0x" + id.ToString("X") +  " Offset: " + offset.ToString("X");
        }
        public static bool operator ==(LabelOltQueue a, LabelOltQueue b)
        {
            // The casts to Object stop these null checks from calling this operator again and
            // recursing.
            if (((Object)a == null) || ((Object)b == null))
            {
                if (((Object)a == null) && ((Object)b == null))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return a.Equals(b);
        }

        public override int GetHashCode()
        {
            // Equal objects produce the same text, so they always hash alike.
            return ToString().GetHashCode();
        }

        public static bool operator !=(LabelOltQueue a, LabelOltQueue b)
        {
            return !(a == b);
        }

        public override bool Equals(Object obj)
        {
            // If parameter is null return false.

            // If parameter cannot be cast to LabelOltQueue return false.
            if (obj == null)
            {
                return false;
            }
            LabelOltQueue other = obj as LabelOltQueue;
            if ((Object)other == null)
            {
                return false;
            }
            return (other.id == id) && (other.offset == offset);
        }

        public object Clone()
        {
            return new LabelOltQueue(id, offset);
        }

        public int CompareTo(object obj)
        {
            if (obj is LabelOltQueue)
            {
                LabelOltQueue temp = obj as LabelOltQueue;
                if (temp.id != id)
                {
                    // Objects are ordered by id first, and the offset only breaks ties.
                    return id.CompareTo(temp.id);
                }
                else
                {
                    return offset.CompareTo(temp.offset);
                }
            }
            // Null or any other type gets 1, which places this instance after it.
            return 1;
        }
    }
}
