/*
 * Describes the PriCopyPrec enumeration under the Classification category, byte-valued and not
 * flags. Its four entries, 0 to 3, choose between two priority sources, A and B: either one alone,
 * or one taking precedence over the other.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class PriCopyPrecDescriptor : EnumDescriptor<PriCopyPrec, byte>
	{
		#region TIP Documentation
		/// <summary>
		/// PriCopyPrec<BR>
		/// Priority precedence selectors<BR>
		/// </summary>
		#endregion // TIP Documentation

		#region OVERRIDES

		public override string ShortName
		{ get { return "PriCopyPrec"; } }

		public override string LongName
		{ get { return "Pri Copy Prec"; } }

		public override string Description
		{ get { return "Priority precedence selectors"; } }

		public override ICategory Category
		{ get { return Categories.Classification; } }

		/// <summary>
		/// Not flags: BoverA is 3, which read as bits would mean B plus AoverB.
		/// </summary>
		public override bool Flags
		{ get { return false; } }

		/// <summary>
		/// Values run from 0 to 3 in the order they are yielded. The long names split only at
		/// capitals, so AoverB is shown as "Aover B".
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			yield return new EnumEntryDescriptor<byte>("A", "A", "A Only", 0);
			yield return new EnumEntryDescriptor<byte>("B", "B", "B Only", 1);
			yield return new EnumEntryDescriptor<byte>("AoverB", "Aover B", "A Over B", 2);
			yield return new EnumEntryDescriptor<byte>("BoverA", "Bover A", "B Over A", 3);
		}


		#endregion // OVERRIDES
	}
}
