/*
 * Describes the RamanMitigationMode enumeration under port management as three exclusive byte
 * values: off, idle packet insertion and scrambling.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class RamanMitigationModeDescriptor : EnumDescriptor<RamanMitigationMode, byte>
	{
		#region TIP Documentation
		/// <summary>
		/// RamanMitigationMode<BR>
		/// Possible Raman Mitigation settings<BR>
		/// </summary>
		#endregion // TIP Documentation

		#region OVERRIDES

		public override string ShortName
		{ get { return "RamanMitigationMode"; } }

		public override string LongName
		{ get { return "Raman Mitigation Mode"; } }

		public override string Description
		{ get { return "Possible Raman Mitigation settings"; } }

		public override ICategory Category
		{ get { return Categories.PortManagement; } }

		/// <summary>
		/// False, so the mode is a single choice; Scramble at 2 is not a bit to combine with
		/// IdlePacketInsert at 1.
		/// </summary>
		public override bool Flags
		{ get { return false; } }

		/// <summary>
		/// Off is 0, so a zeroed byte selects no mitigation. The description of entry 1 adds that
		/// the idle packets are inserted at random.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			yield return new EnumEntryDescriptor<byte>("Off", "Off", "Off", 0);
			yield return new EnumEntryDescriptor<byte>("IdlePacketInsert", "Idle Packet Insert","Idle packet insert (random)", 1);
			yield return new EnumEntryDescriptor<byte>("Scramble", "Scramble","Scramble", 2);
		}


		#endregion // OVERRIDES
	}
}
