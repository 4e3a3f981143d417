/*
 * Describes the TosCos enumeration to the framework as byte-valued entries under the
 * Classification category.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	internal class TosCosDescriptor : EnumDescriptor<TosCos, byte>
	{
		public TosCosDescriptor() : base("TosCos", "Tos Cos", @"Priority values", Categories.Classification, false) { }
		
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Eight entries, Pri0 to Pri7, map straight to byte values 0 to 7; a byte outside that
			// range has no entry here.
			EnumEntryDescriptor<byte>[] result = new EnumEntryDescriptor<byte>[8];
			result[0] = new EnumEntryDescriptor<byte>("Pri0", "Pri0", "Priority 0", 0);
			result[1] = new EnumEntryDescriptor<byte>("Pri1", "Pri1", "Priority 1", 1);
			result[2] = new EnumEntryDescriptor<byte>("Pri2", "Pri2", "Priority 2", 2);
			result[3] = new EnumEntryDescriptor<byte>("Pri3", "Pri3", "Priority 3", 3);
			result[4] = new EnumEntryDescriptor<byte>("Pri4", "Pri4", "Priority 4", 4);
			result[5] = new EnumEntryDescriptor<byte>("Pri5", "Pri5", "Priority 5", 5);
			result[6] = new EnumEntryDescriptor<byte>("Pri6", "Pri6", "Priority 6", 6);
			result[7] = new EnumEntryDescriptor<byte>("Pri7", "Pri7", "Priority 7", 7);
			return result;
		}
	}
}
