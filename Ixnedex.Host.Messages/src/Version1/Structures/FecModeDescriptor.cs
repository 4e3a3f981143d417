/*
 * Describes the byte-backed FecMode enumeration for the framework, with its display text and its
 * PortManagement category. isFlag is passed as false, and GetEntries supplies three entries with
 * values 0, 1 and 2, labelled off, on globally and on per link.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	internal class FecModeDescriptor : EnumDescriptor<FecMode, byte>
	{
		public FecModeDescriptor()
			: base(id: "FecMode",
				   name: "Fec Mode",
				   description: "Fec Mode for OLT",
				   categoryCode: Host.Messages.Version1.Structures.Categories.PortManagement,
				   isFlag: false){ }
		
		/// <summary>
		/// Each call builds a new array; the entries are listed in ascending order of their byte
		/// values.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new EnumEntryDescriptor<byte>[]
			{
              new EnumEntryDescriptor<byte>(id: "FecOff",
                                            name: "Fec Off",
                                            description: "Off",
                                            value: 0),
              new EnumEntryDescriptor<byte>(id: "FecOn",
                                            name: "Fec On",
                                            description: "On Globally",
                                            value: 1),
              new EnumEntryDescriptor<byte>(id: "FecPerLink",
                                            name: "Fec Per Link",
                                            description: "On per Link",
                                            value: 2),
			};
		}
	}
}
