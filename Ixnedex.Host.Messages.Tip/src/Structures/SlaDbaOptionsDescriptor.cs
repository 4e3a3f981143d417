/*
 * Describes the SlaDbaOptions enumeration under SLA control as a set of flags held in one byte,
 * which is how SlaDbaParams packs its DbaOptions field.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class SlaDbaOptionsDescriptor : EnumDescriptor<SlaDbaOptions, byte>
	{
		#region TIP Documentation
		/// <summary>
		/// SlaDbaOptions<BR>
		/// Global SLA DBA options<BR>
		/// </summary>
		#endregion // TIP Documentation

		#region OVERRIDES

		public override string ShortName
		{ get { return "SlaDbaOptions"; } }

		public override string LongName
		{ get { return "Sla Dba Options"; } }

		public override string Description
		{ get { return "Global SLA DBA options"; } }

		public override ICategory Category
		{ get { return Categories.SlaControl; } }

		/// <summary>
		/// True, so values combine bitwise: ForceReport is bit 0 (value 1), and All at 255 sets all
		/// eight bits.
		/// </summary>
		public override bool Flags
		{ get { return true; } }

		/// <summary>
		/// Per its description, All also serves as the "not applicable" marker, so a value of 255
		/// reads the same as every option being set.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			yield return new EnumEntryDescriptor<byte>("ForceReport", "Force Report","Force a report on each grant", 1);
			yield return new EnumEntryDescriptor<byte>("All", "All","All options set (also used to indicate 'not applicable')", 255);
		}


		#endregion // OVERRIDES
	}
}
