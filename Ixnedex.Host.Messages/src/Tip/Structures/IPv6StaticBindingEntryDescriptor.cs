using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Contains the definitions for <see cref="IPv6StaticBindingEntry">L3 IPv6 Static Binding</see> structure and fields
	/// </summary>
	class IPv6StaticBindingEntryDescriptor : StructureDescriptor<IPv6StaticBindingEntry>
	{

		/// <summary>
		/// Contains descriptions of all elements used in an <see cref="IPv6StaticBindingEntry">L3 IPv6 Static Binding</see> structure
		/// </summary>
		public IPv6StaticBindingEntryDescriptor()
			: base("IPv6StaticBindingEntry", "I Pv6 Static Binding Entry", "A full IPv6 static binding entry", Categories.Layer3, null)
		{ }

		/// <summary>
		/// Lists field descriptors in the same order the entry is packed.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] fields =
			{
				new IPv6StaticBindingEntry_DuidFieldDescriptor(),
				new IPv6StaticBindingEntry_PrefixLenFieldDescriptor(),
				new IPv6StaticBindingEntry_AddrFieldDescriptor(),
				new IPv6StaticBindingEntry_LinkMacFieldDescriptor(),
				new IPv6StaticBindingEntry_SwitchingMacFieldDescriptor(),

			};

			return fields;
		}

	}
}
