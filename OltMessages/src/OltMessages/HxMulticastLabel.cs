/*
 * Base for multicast labels read from and written to binary streams. GetHxMulticastLabel peeks at
 * a label's first two bytes, length then type, and rewinds. It then lets the subclass matching the
 * type read the whole label from its start. The equality operators go through the virtual Equals,
 * which each concrete label overrides to compare its own fields.
 */
using System;
using System.IO;
using AutoPacker;

namespace OltMessages
{
    // This parent class is general enough for all types of mcast labels
    public abstract class HxMulticastLabel
    {
        public abstract void Pack(BinaryWriter bw);

        /* --------------------------- Static Stuff ------------------------ */
        // Format is length, type, <rest specified to the type's parse>
        public static HxMulticastLabel GetHxMulticastLabel(BinaryReader b)
        {
            // read length,type of this field
            b.ReadByte();
            // The type comes from the second byte; the first is read only to step past it. The
            // Seek needs a seekable BaseStream, or it throws NotSupportedException.
            HxMulticastLabelTypes myTypes = (HxMulticastLabelTypes)b.ReadByte();
            // put it back
            b.BaseStream.Seek(-2, SeekOrigin.Current);
            switch (myTypes)
            {
                case HxMulticastLabelTypes.None:
                    return HxMulticastLabelNone.GetHxMulticastLabelNone(b);
                case HxMulticastLabelTypes.VlanIpv4:
                    return HxMulticastLabelVlanIpV4.GetHxMulticastLabelVlanIpV4(b);
                // Any type other than the two handled here stops parsing with an exception that
                // names the value.
                default:
                    throw new Exception("Unknown HxMulticastLabelType: " + myTypes);
            }
        }
        /* --------------------------- Operator Overrides ------------------------ */
        public static bool operator ==(HxMulticastLabel a, HxMulticastLabel b)
        {
            // Casting to object makes the null checks compare references instead of calling this
            // operator again.
            object a2 = a;
            object b2 = b;
            if (a2 == null && b2 == null)
                return true;
            if (a2 == null || b2 == null)
                return false;
            return a.Equals(b);
        }
        public static bool operator !=(HxMulticastLabel a, HxMulticastLabel b)
        {
            object a2 = a;
            object b2 = b;
            if (a2 == null && b2 == null)
                return false;
            if (a2 == null || b2 == null)
                return true;
            return !a.Equals(b);
        }
        /* --------------------------- Method Overrides ------------------------ */
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            // The hash comes from ToString, so labels whose ToString text matches hash alike.
            return this.ToString().GetHashCode();
        }
    }
}
