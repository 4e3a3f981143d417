/*
 * Describes a byte-backed enumeration in the Telbezo category with two named entries: Negotiation
 * = 0 and AutoBvd = 1.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class Telbezo21VoiceFaxModemControlModeDescriptor : EnumDescriptor<Telbezo21VoiceFaxModemControlMode, byte>
    {
        public Telbezo21VoiceFaxModemControlModeDescriptor() : base("Telbezo21VoiceFaxModemControlMode", "TELBEZO 2.1 Voice/Fax Modem Control Mode", "TELBEZO 2.1 Voice/Fax Modem Control Mode",  Categories.Telbezo, false)
        {
        }

        /// <summary>
        /// Each entry gives a name, a display name, a description and its byte value; a new array
        /// is built on every call, and byte values other than 0 and 1 have no entry here.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] 
			{
				new EnumEntryDescriptor<byte>("Negotiation","Negotiation", "Negotiation Mode", 0),

				new EnumEntryDescriptor<byte>("AutoBvd","Auto BVD", "Auto BVD", 1)
			};
        }
    }
}
