/*
 * Describes the byte-backed StatDos enum to the message framework: a fixed list of three entries,
 * each giving its code name, display name, description and raw byte value, filed under the
 * statistics category.
 */
using System;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Enum Descriptor for 'StatDos'.
	/// </summary>
	internal class StatDosDescriptor : MessageFramework.EnumDescriptor<StatDos, byte>
	{
		/// <summary>Basic constructor.</summary>
		public StatDosDescriptor() : base("StatDos", "Stat Dos", "Statistic elements for the 'Dos' group", Categories.Statistics, false) {}

		/// <summary>Gets a traversable collection of all entry descriptors in this enum.</summary>
		/// <returns>IEnumerable&lt;EnumEntryDescriptor&lt;byte&gt;&gt;.</returns>
		public override IEnumerable<MessageFramework.EnumEntryDescriptor<byte>> GetEntries()
		{
			// A new array is built on every call. The raw values are 0 and 1 for the real entries
			// and 255 for All, so bytes 2 to 254 have no entry here.
			return new MessageFramework.EnumEntryDescriptor<byte>[]
			{
				new MessageFramework.EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", (byte)0), 
				new MessageFramework.EnumEntryDescriptor<byte>("DroppedFrames", "Dropped Frames", "Frames dropped because the processor didn't have time to process them", (byte)1), 
				new MessageFramework.EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)255)
			};
		}
	}
}
