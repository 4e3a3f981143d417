/*
 * Describes the TelbezoOnuAuthenticationType enum to the message framework, giving its name,
 * display name, description, category and its byte-valued entries.
 */
using System;
using Ixnedex.Host.MessageFramework;

/* Structure TelbezoOnuAuthenticationType 
* Possible ONU TELBEZO authentication types 
*/
namespace Ixnedex.Host.Messages.Tip.Structures
{
	//Enum Descriptor 
	internal class TelbezoOnuAuthenticationTypeDescriptor : EnumDescriptor<TelbezoOnuAuthenticationType,byte>
	{
		public TelbezoOnuAuthenticationTypeDescriptor() : base("TelbezoOnuAuthenticationType", "Telbezo ONU Authentication Type", "Possible ONU TELBEZO authentication types", Categories.Telbezo, false) 
		{
		}

		public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Entries pair each member name and display name with its byte value: 1 for
			// LoidPassword and 2 for Nak.
			return new EnumEntryDescriptor<byte>[]
			{
					new EnumEntryDescriptor<byte>("LoidPassword","Loid Password", "", 1), 
					new EnumEntryDescriptor<byte>("Nak","NAK", "", 2), 
			};
		}
	}
}
