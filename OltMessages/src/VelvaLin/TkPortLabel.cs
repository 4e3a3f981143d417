/*
 * Pairs a MAC address with a 16-bit port number to name a port on an OLT or ONU. Two labels are
 * equal only when both the MAC and the port match. The MAC is compared byte-wise through
 * TkMacAddr's operator.
 */
namespace VelvaLin
{
    using AutoPacker;
    using Utilities;

    [Comment("An OLT/ONU port label")]
    public class TkPortLabel : TkAutoConstruct
    {
        [Comment("The 6 byte mac address bytes"), MessageField(PackAttributes.MaxStructLen)]
        public TkMacAddr mac;
        [Comment("The OLT/ONU port in question"), MessageField(PackAttributes.MaxStructLen)]
        public ushort port;

        public TkPortLabel()
        {
        }

        /// <summary>
        /// Goes through the implicit MacAddress conversion. The port stays 0 unless the
        /// two-argument constructor sets it.
        /// </summary>
        public TkPortLabel(MacAddress mac)
        {
            this.mac = (TkMacAddr) mac;
        }

        public TkPortLabel(MacAddress mac, ushort port) : this(mac)
        {
            this.port = port;
        }

        /// <summary>
        /// Appends ":" and the port in decimal after the text returned by ToMacString.
        /// </summary>
        public override string ToString()
        {
            return (this.ToMacString() + ":" + this.port);
        }

        public string ToMacString()
        {
            return base.ToString();
        }

        /// <summary>
        /// TkMacAddr's == handles null MAC fields. So two labels whose mac is null and whose ports
        /// are equal compare equal.
        /// </summary>
        private static bool ObjectFieldsEqual(TkPortLabel a, TkPortLabel b)
        {
            return ((a.mac == b.mac) && (a.port == b.port));
        }

        public override bool Equals(object obj)
        {
            TkPortLabel b = obj as TkPortLabel;
            if (b == null)
            {
                return false;
            }
            return ObjectFieldsEqual(this, b);
        }

        public bool Equals(TkPortLabel b)
        {
            if ((object) b == null)
            {
                return false;
            }
            return ObjectFieldsEqual(this, b);
        }

        /// <summary>
        /// Combines the inherited hash with the port's hash by XOR.
        /// </summary>
        public override int GetHashCode()
        {
            return (base.GetHashCode() ^ this.port.GetHashCode());
        }

        /// <summary>
        /// Identical references, including two nulls, are equal. If exactly one side is null, the
        /// result is false.
        /// </summary>
        public static bool operator ==(TkPortLabel a, TkPortLabel b)
        {
            if (object.ReferenceEquals(a, b))
            {
                return true;
            }
            if (((object) a == null) || ((object) b == null))
            {
                return false;
            }
            return ObjectFieldsEqual(a, b);
        }

        public static bool operator !=(TkPortLabel a, TkPortLabel b)
        {
            return !(a == b);
        }
    }
}
