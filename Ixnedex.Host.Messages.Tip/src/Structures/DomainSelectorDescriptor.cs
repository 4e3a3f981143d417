/*
 * Describes the byte-backed DomainSelector enumeration in the Domain category. It has two entries,
 * None as 0 and Vid as 1, and Flags is false, so a value is a single choice rather than bits to
 * combine.
 */
namespace Ixnedex.Host.Messages.Tip.Structures {

using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;


internal sealed class DomainSelectorDescriptor
 : EnumDescriptor<DomainSelector, Byte>
{


	public override string ShortName {
		get {
			return "DomainSelector";
		}
	}


	public override string LongName {
		get {
			return "Domain Selector";
		}
	}


	public override string Description {
		get {
			return "Possible domain selector types";
		}
	}


	public override ICategory Category {
		get {
			return Categories.Domain;
		}
	}


	public override Boolean Flags {
		get {
			return false;
		}
	}


	public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries() {
		return new EnumEntryDescriptor<Byte>[] {
			new EnumEntryDescriptor<Byte>("None", "None", "None", 0),
			new EnumEntryDescriptor<Byte>("Vid", "Vid", "VLAN ID", 1)
		};
	}
}
}
