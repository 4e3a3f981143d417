/*
 * Describes the ushort-valued DelayMode enum to the message framework. It gives the tag, title,
 * description and SLA control category, marks it as not a flags enum, and lists two entries:
 * Tolerant at 0x0000 and Sensitive at 0x0001.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	// This is for the 'DelayMode' enum.
	internal class DelayModeDescriptor : EnumDescriptor<DelayMode, ushort>
	{
		public DelayModeDescriptor()
			: base	(
					tag:"DelayMode",
					title:"Delay Mode",
					description:"SLA delay tolerance modes",
          category: Categories.SlaControl,
					enumIsFlags : false
					)
		{}

    public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
    {
      // The explicit length of 2 must equal the number of initializers for the code to compile,
      // and a new array is built on each call.
      EnumEntryDescriptor<ushort>[] list = new EnumEntryDescriptor<ushort>[2]
      {
        new EnumEntryDescriptor<ushort>(tag:"Tolerant", title:"Tolerant", description:"Tolerant to delay", val:0x0000),
        new EnumEntryDescriptor<ushort>(tag:"Sensitive", title:"Sensitive", description:"Sensitive to delay", val:0x0001)
      };

      return list;
    }
	}
}
