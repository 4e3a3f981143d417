/*
 * Describes the PriSelect enumeration under Classification: two byte-valued choices, not flags,
 * for where the priority is taken from.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class PriSelectDescriptor : EnumDescriptor<PriSelect, byte>
	{
		#region TIP Documentation
		/// <summary>
		/// PriSelect<BR>
		/// Ways to select priority<BR>
		/// </summary>
		#endregion // TIP Documentation

		#region OVERRIDES

		public override string ShortName
		{ get { return "PriSelect"; } }

		public override string LongName
		{ get { return "Pri Select"; } }

		public override string Description
		{ get { return "Ways to select priority"; } }

		public override ICategory Category
		{ get { return Categories.Classification; } }

		public override bool Flags
		{ get { return false; } }

		/// <summary>
		/// Here COS is 0 and TOS is 1. PriCopySelect lists the same names in the other order, with
		/// ushort values 5445 and 5955, so the two enums share no numbers.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			yield return new EnumEntryDescriptor<byte>("COS", "C O S", "VLAN CoS", 0);
			yield return new EnumEntryDescriptor<byte>("TOS", "T O S", "IP ToS", 1);
		}


		#endregion // OVERRIDES
	}
}
