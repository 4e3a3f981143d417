/*
 * Describes the ushort-backed OnuAutoNegoCaps enumeration for the message framework, with its
 * names, description, the PortManagement category, a flags marking and nine entries. Each entry
 * sets exactly one bit, so a single value of this type can carry several capabilities at once.
 */
#region Imported Types
using System;
using System.Collections.Generic;

using Ixnedex.Host.Messages.Common;
using Ixnedex.Host.MessageFramework;

using Utilities;
using Utilities.IPv6;
using Utilities.MD5;
#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
	#region Descriptor
	/// <summary>
	/// Descriptor defining the OnuAutoNegoCaps enumeration.
	/// </summary>
	internal sealed class OnuAutoNegoCapsDescriptor 
		 : EnumDescriptor<OnuAutoNegoCaps, ushort>
	{
		#region EnumDescriptor Overrides
		#region EnumEntryDescriptor<ushort> Entries

		public override string ShortName
		{
			get { return "OnuAutoNegoCaps"; }
		}

		public override string LongName
		{
			get { return "ONU Auto Nego Caps"; }
		}

		public override string Description
		{
			get { return "Auto-negotiation capabilities"; }
		}

		#endregion
		#region Enum<ushort> Options

		public override ICategory Category
		{
			get { return Categories.PortManagement; }
		}

		public override bool Flags
		{
			// True, to match entries that each own one distinct bit. For example, FullDuplex
			// (0x0002), Mbps1000 (0x0010) and AutoMdi (0x0080) combine into 0x0092.
			get { return true; }
		}

		#endregion
		public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
		{
			// Bits 0x0001 through 0x0080 are assigned in order, and Mbps2000 then takes the top
			// bit 0x8000. Bits 0x0100 through 0x4000 have no entry here.
			return new EnumEntryDescriptor<ushort>[]
			{
				new EnumEntryDescriptor<ushort>("HalfDuplex", "Half Duplex", @"Half-duplex operation", (ushort)0x0001),
				new EnumEntryDescriptor<ushort>("FullDuplex", "Full Duplex", @"Full-duplex operation", (ushort)0x0002),
				new EnumEntryDescriptor<ushort>("Mbps10", "Mbps10", @"10 Mbps", (ushort)0x0004),
				new EnumEntryDescriptor<ushort>("Mbps100", "Mbps100", @"100 Mbps 100", (ushort)0x0008),
				new EnumEntryDescriptor<ushort>("Mbps1000", "Mbps1000", @"1000 Mbps (1 Gbps)", (ushort)0x0010),
				new EnumEntryDescriptor<ushort>("Mbps10000", "Mbps10000", @"10000 Mbps (10 Gbps)", (ushort)0x0020),
				new EnumEntryDescriptor<ushort>("FlowCtrl", "Flow Ctrl", @"Flow control", (ushort)0x0040),
				new EnumEntryDescriptor<ushort>("AutoMdi", "Auto Mdi", @"Auto-select MDI/MDI-X", (ushort)0x0080),
				new EnumEntryDescriptor<ushort>("Mbps2000", "Mbps2000", @"2000 Mbps (2 Gbps)", (ushort)0x8000),
			};
		}
		#endregion
	}
	#endregion
}
