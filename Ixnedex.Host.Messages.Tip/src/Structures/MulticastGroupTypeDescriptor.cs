using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Defines the enumeration for MulticastGroupType.
	/// </summary>
	internal sealed class MulticastGroupTypeDescriptor : EnumDescriptor<MulticastGroupType, byte>
	{
		/// <summary>
		/// Gets the shortened name of the type.
		/// </summary>
		public override string ShortName
		{
			get { return "MulticastGroupType"; }
		}

		/// <summary>
		/// Gets the full name of the type.
		/// </summary>
		public override string LongName
		{
			get { return "Multicast Group Type"; }
		}

		/// <summary>
		/// Gets a description for this type.
		/// </summary>
		public override string Description
		{
			get { return "A mask defining which fields are present in a TkMulticastLabel"; }
		}

		/// <summary>
		/// Gets the category this belongs to.
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.Igmp; }
		}

		/// <summary>
		/// Gets a value indicating whether this enum is a flags type.
		/// </summary>
		public override bool Flags
		{
			// Not a flags type even though the description calls it a mask; each entry is a
			// distinct code, so values must not be combined with bitwise OR.
			get { return false; }
		}

		/// <summary>
		/// Gets the entries of the enumeration.
		/// </summary>
		/// <returns>The entries</returns>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Entry values are not contiguous: 7 is skipped and 255 marks the end of the TLV
			// section, so a parser walking fields must stop on End rather than on an unknown
			// value.
			return new[]
			{
				new EnumEntryDescriptor<byte>("DomainID", "Domain I D", "Domain ID", 1),
				new EnumEntryDescriptor<byte>("Vid", "Vid", "VLAN ID", 2),
				new EnumEntryDescriptor<byte>("IPv4SA", "I Pv4 S A", "IPv4 Source Address", 3),
				new EnumEntryDescriptor<byte>("IPv4DA", "I Pv4 D A", "IPv4 Destination Address", 4),
				new EnumEntryDescriptor<byte>("IPv6SA", "I Pv6 S A", "IPv6 Source Address", 5),
				new EnumEntryDescriptor<byte>("IPv6DA", "I Pv6 D A", "IPv6 Destination Address", 6),
				new EnumEntryDescriptor<byte>("MacDA", "MAC D A", "L2 MAC Destination Address", 8),
				new EnumEntryDescriptor<byte>("End", "End", "Signifies end of TLV section", 255),
			};
		}
	}
}
