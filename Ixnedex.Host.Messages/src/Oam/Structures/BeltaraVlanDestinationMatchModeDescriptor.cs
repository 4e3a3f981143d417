using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Oam.Structures;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// Describes the parsing for BeltaraVlanDestinationMatchModeDescriptor.
	/// </summary>
	sealed class BeltaraVlanDestinationMatchModeDescriptor : EnumDescriptor<BeltaraVlanDestinationMatchMode, byte>
	{
		/// <summary>
		/// Gets an instance of the BeltaraVlanDestinationMatchModeDescriptor class.
		/// </summary>
		public BeltaraVlanDestinationMatchModeDescriptor()
			: base(@"BeltaraVlanDestinationMatchMode", @"Beltara VLAN Destination Match Mode", @"", Categories.Misc, false)
		{
		}

		/// <summary>
		/// Gets the entire of entries of the enum.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>(@"DA", @"DA", @"", (byte)0),
				new EnumEntryDescriptor<byte>(@"Vid", @"VID", @"", (byte)1),
				new EnumEntryDescriptor<byte>(@"Cos", @"CoS", @"", (byte)2),
				new EnumEntryDescriptor<byte>(@"VidCos", @"VID/CoS", @"", (byte)3),
			};
		}
	}
}
