/*
 * Gives a DUID value semantics: equality compares the byte lists with EqualsExactly, hashing uses
 * their combined hash, and the == and != operators handle null before deferring to Equals.
 */
using System;

namespace VelvaLin.Layer3
{
    [CommentAttribute("A DUID (DHCP for IPv6 Unique Identifier) structure")]
    public class TkDuid : TkAutoConstruct
    {
        [CommentAttribute("The bytes that make up the DUID")]
        [TkFixedLength(10)]
        [AutoPacker.MessageField(AutoPacker.PackAttributes.EnableVbhUsage)]
        public TkFixedList<byte> bytes;

        public override bool Equals(object obj)
        {
            TkDuid asDuid = obj as TkDuid;
            // The null test uses the overloaded ==, which for a non-null asDuid calls
            // Equals(null); that inner call returns false, so the check ends there.
            return !((asDuid as TkDuid) == null) && bytes.EqualsExactly(asDuid.bytes);
        }

        public override int GetHashCode()
        {
            return bytes.GetCombinedHashCode();
        }

        public static bool operator ==(TkDuid a, TkDuid b)
        {
            return
                Object.ReferenceEquals(a, null) ?
                Object.ReferenceEquals(b, null) :
                a.Equals(b);
        }

        public static bool operator !=(TkDuid a, TkDuid b)
        {
            return !(a == b);
        }
    }
}
