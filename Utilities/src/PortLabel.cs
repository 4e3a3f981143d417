/*
 * Identifies a port as a MAC address paired with a 16-bit port number, and converts it to and from
 * text and a packed binary form. The text form is the MAC's own string, a colon, then the port in
 * hexadecimal. The binary form is the MAC followed by the two-byte port, and the BinaryReader
 * constructor and Unpack read them back in the same order. Equality, hashing and ordering all use
 * the MAC and the port together, and the operators handle null before delegating to Equals.
 * MacAddressFactory builds fixed, random and multicast MAC addresses.
 */
using Utilities;
using System;
using System.IO;

namespace Utilities
{
	/// <summary>
	/// The declared fixed size matches the 8 that GetByteLength returns.
	/// </summary>
	[FixedByteLength(8)]
	public class PortLabel : IPackable, ICloneable, IComparable, IComparable<PortLabel>, IEquatable<PortLabel>, IHasByteLength
	{
		public ushort portLabel;

		/// <summary>
		/// The text after the colon is hexadecimal, so a port part of "1A" gives 26; this is the
		/// form ToString writes.
		/// </summary>
		public static PortLabel Parse(string str)
		{
			string[] parts = str.Split(':');
			return new PortLabel(MacAddress.Parse(parts[0]), ushort.Parse(parts[1], System.Globalization.NumberStyles.HexNumber));
		}

		public PortLabel()
			: this(MacAddress.Default, 0)
		{
		}
		public MacAddress portMac = MacAddress.Default;
		public PortLabel(MacAddress m, ushort p)
		{
			portLabel = p;
			portMac = m;
		}

		/// <summary>
		/// Reads the MAC first and then a two-byte port, matching the order Pack writes them.
		/// </summary>
		public PortLabel(BinaryReader b)
		{
			portMac = new MacAddress(b);
			portLabel = b.ReadUInt16();
		}

		/// <summary>
		/// Each read returns a new instance, so a caller can change it without affecting others.
		/// </summary>
		public static PortLabel Default
		{
			get
			{
				return new PortLabel(MacAddress.Default, 0);
			}
		}

		public MacAddress MacAddress
		{
			get { return portMac; }
			set { portMac = value; }
		}

		public ushort PortNumber
		{
			get { return portLabel; }
			set { portLabel = value; }
		}

		/// <summary>
		/// Unlike Parse, this reads the port part through Enum.Parse on PortLabels, so it may be a
		/// member name rather than hex digits.
		/// </summary>
		public PortLabel(string formatStr)
		{
			portMac = new MacAddress(formatStr.Substring(0, formatStr.IndexOf(":")));
			string portStr = formatStr.Substring(formatStr.IndexOf(":") + 1);
			portLabel = (ushort)Enum.Parse(typeof(PortLabels), portStr);
		}

		/// <summary>
		/// NNI ports are numbered after the EPON ports: with 4 EPON ports, nni 1 gives port 5. The
		/// sum is cast to ushort, so totals above 65535 wrap.
		/// </summary>
		public static PortLabel GetOltNniLabel(MacAddress oltMac, ushort eponCount, byte nni)
		{
			return new PortLabel(oltMac, (ushort)(eponCount + nni));
		}

        /// <summary>
        /// An EPON port uses its own number directly as the port.
        /// </summary>
        public static PortLabel GetOltEponLabel(MacAddress oltMac, byte epon)
        {
            return new PortLabel(oltMac, (ushort)epon);
        }

		#region IPackable Members

		public void Pack(BinaryWriter b)
		{
			portMac.Pack(b);
			b.Write(portLabel);
		}

		public void Unpack(BinaryReader b)
		{
			portMac.Unpack(b);
			portLabel = b.ReadUInt16();
		}

		#endregion

		#region Object Members

		public override string ToString()
		{
			// The port is formatted through a short but still comes out as up to four hex digits
			// with no sign, so 26 gives "1A".
			return portMac.ToString() + ":" + ((short)portLabel).ToString("X");
		}

		/// <summary>
		/// Checks to see if two <code>PortLabels</code> are exactly equal.
		/// </summary>
		/// <param name="a">This <code>PortLabel</code>.</param>
		/// <param name="b">Another <code>PortLabel</code> to compare against.</param>
		/// <returns><code>true</code>, if the two have the same <code>MacAddress</code> and <code>PortNumber</code>.</returns>
		public static bool operator ==(PortLabel a, PortLabel b)
		{
			// Casting to object makes the null checks compare references instead of calling this
			// operator again.
			object A = (object)a;
			object B = (object)b;

			if (A == null && B == null) {
				return true;
			}
			else if (A == null || B == null) {
				return false;
			}
			else {
				return a.Equals(b);
			}
		}

		public static bool operator !=(PortLabel a, PortLabel b)
		{
			object A = (object)a;
			object B = (object)b;

			if (A == null && B == null) {
				return false;
			}
			else if (A == null || B == null) {
				return true;
			}
			else {
				return !a.Equals(b);
			}
		}

		/// <summary>
		/// Checks to see if this <code>PortLabel</code> is equal to another <code>PortLabel</code>.
		/// </summary>
		/// <param name="obj">The <code>PortLabel</code> to compare against.</param>
		/// <returns><code>true</code> if both have the same <code>MacAddress</code> and <code>PortNumber</code>.</returns>
		public override bool Equals(object obj)
		{
			if (obj is PortLabel) {
				return this.Equals((PortLabel)obj);
			}
			else {
				return false;
			}
		}

		public override int GetHashCode()
		{
			// The hash comes from the text form, so it reflects both the MAC and the port.
			return ToString().GetHashCode();
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Creates a deep copy of this <code>PortLabel</code>.
		/// </summary>
		/// <returns>A new deep copy of this <code>PortLabel</code>.</returns>
		public PortLabel Clone()
		{
			// The MAC is cloned as well, so changing the copy's MAC does not affect this label.
			return new PortLabel(portMac.Clone(), portLabel);
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region IComparable<PortLabel> Members

		/// <summary>
		/// Orders by MAC first, then by port; a null other counts as greater, so the result is -1.
		/// </summary>
		public int CompareTo(PortLabel other)
		{
			if (other != null) {
				int compareVal = portMac.CompareTo(other.portMac);
				if (compareVal == 0) {
					compareVal = portLabel.CompareTo(other.portLabel);
				}
				return compareVal;
			}
			else {
				return -1;
			}
		}

		#endregion

		#region IEquatable<PortLabel> Members

		public bool Equals(PortLabel other)
		{
			// Here other != null goes through the operator, which checks references, so no
			// recursion occurs.
			return (other != null) && (portMac.Equals(other.portMac) && portLabel.Equals(other.portLabel));
		}

		#endregion

		#region IComparable Members

		public int CompareTo(object obj)
		{
			if (obj is PortLabel) {
				return CompareTo((PortLabel)obj);
			}
			else {
				// Any object that is not a PortLabel, including null, also yields -1.
				return -1;
			}
		}

		#endregion

		#region IHasByteLength Members

		int IHasByteLength.GetByteLength()
		{
			return 8;
		}

		#endregion

	}

	/// <summary>
	/// Builds MacAddress values; Default and Broadcast create a new instance on each read.
	/// </summary>
	public class MacAddressFactory {
		public MacAddress Default
		{
			get
			{
				return new MacAddress("0000-0000-0000");
			}
		}

		public MacAddress Broadcast
		{
			get
			{
				return new MacAddress("FFFF-FFFF-FFFF");
			}
		}

		public MacAddress Unicast(Random r)
		{
			// Random.Next returns a non-negative int, so only the low 31 bits of the address can
			// be set.
			return new MacAddress((long)r.Next());
		}

		public MacAddress Ipv6Multicast(Ipv6Address ipv6) {
			// Places the low 32 bits of the IPv6 address's LowOrderData after a 33-33 prefix;
			// 0x33330000 shifted left 16 gives 0x333300000000.
			return new MacAddress((MacAddress)((ulong)0x33330000 << 16 | ipv6.LowOrderData & 0xFFFFFFFF));
		}

		public MacAddress Ipv4Multicast(IpAddress ipv4) {
			// Places the low 23 bits of the IPv4 address after a 01-00-5E prefix, which is built
			// as 0x0100 shifted left 32, OR 0x5E000000.
			return new MacAddress(((long)0x0100 << 32) | 0x5E000000 | ipv4.Address & 0x7FFFFF);
		}

	}

}
