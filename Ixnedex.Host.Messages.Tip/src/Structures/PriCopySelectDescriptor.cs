/*
 * Describes the PriCopySelect enumeration under the Classification category: two priority
 * selectors, IP ToS and VLAN CoS, with no flags.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// The underlying type is ushort rather than byte because both entry values are above 255.
	/// </summary>
	internal sealed class PriCopySelectDescriptor : EnumDescriptor<PriCopySelect, ushort>
	{
		#region TIP Documentation
		/// <summary>
		/// PriCopySelect<BR>
		/// Different priority selectors (for pri copy)<BR>
		/// </summary>
		#endregion // TIP Documentation

		#region OVERRIDES

		public override string ShortName
		{ get { return "PriCopySelect"; } }

		public override string LongName
		{ get { return "Pri Copy Select"; } }

		public override string Description
		{ get { return "Different priority selectors (for pri copy)"; } }

		public override ICategory Category
		{ get { return Categories.Classification; } }

		public override bool Flags
		{ get { return false; } }

		/// <summary>
		/// The values differ from PriSelect, where COS is 0 and TOS is 1, so a value from one enum
		/// can't stand in for the other.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
		{
			yield return new EnumEntryDescriptor<ushort>("TOS", "T O S", "IP ToS", 5445);
			yield return new EnumEntryDescriptor<ushort>("COS", "C O S", "VLAN CoS", 5955);
		}


		#endregion // OVERRIDES
	}
}
