using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Descriptor for Tip.Structures.TelbezoFastLeaveAbilityBitmap
	/// </summary>
	internal sealed class TelbezoFastLeaveAbilityBitmapDescriptor : EnumDescriptor<TelbezoFastLeaveAbilityBitmap,byte>
	{
		/// <summary>
		/// Access the ShortName of the TelbezoFastLeaveAbilityBitmap
		/// </summary>
		public override string ShortName
		{
			get { return "TelbezoFastLeaveAbilityBitmap"; }
		}
		/// <summary>
		/// Access the LongName of the TelbezoFastLeaveAbilityBitmap
		/// </summary>
		public override string LongName
		{
			get { return "Telbezo Fast Leave Ability Bitmap"; }
		}
		/// <summary>
		/// Access the Description of the TelbezoFastLeaveAbilityBitmap
		/// </summary>
		public override string Description
		{
			get { return "Possible behaviors for TELBEZO fast leave mode"; }
		}
		/// <summary>
		/// Access the Category of the TelbezoFastLeaveAbilityBitmap
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.Telbezo; }
		}
		/// <summary>
		/// Are the enum entries to be displayed as flags
		/// </summary>
		public override bool Flags
		{
			// Entries are bits that may be combined, so a value can name several abilities at
			// once.
			get { return true; }
		}
		/// <summary>
		/// Enumerate all entries belonging to the TelbezoFastLeaveAbilityBitmap
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Each entry gives short name, long name, description and the byte value taken from
			// the enum.
			return new EnumEntryDescriptor<byte>[]{
				new EnumEntryDescriptor<byte>("NonFastLeaveInSnooping", "Non Fast Leave In Snooping", "Support Non-Fast-Leave when in IGMP snooping mode", (byte)TelbezoFastLeaveAbilityBitmap.NonFastLeaveInSnooping),
				new EnumEntryDescriptor<byte>("FastLeaveInSnooping", "Fast Leave In Snooping", "Support Fast-Leave when in IGMP snooping mode", (byte)TelbezoFastLeaveAbilityBitmap.FastLeaveInSnooping),
				new EnumEntryDescriptor<byte>("NonFastLeaveInTelbezoControlled", "Non Fast Leave In Telbezo Controlled", "Support Non-Fast-Leave when in TELBEZO Controlled IGMP mode", (byte)TelbezoFastLeaveAbilityBitmap.NonFastLeaveInTelbezoControlled),
				new EnumEntryDescriptor<byte>("FastLeaveInTelbezoControlled", "Fast Leave In Telbezo Controlled", "Support Fast-Leave when in TELBEZO Controlled IGMP Mode", (byte)TelbezoFastLeaveAbilityBitmap.FastLeaveInTelbezoControlled)
			};
		}
	}// end of TelbezoFastLeaveAbilityBitmapDescriptor class
}// end of Ixnedex.Host.Messages.Tip.Structures namespace
