/*
 * Describes the byte-backed LaserInfoTransceiverType enum to the framework in the OltLowLevel
 * category. It maps names, display names and descriptions to the wire values 0 through 3.
 */
using System;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Laser info: type of transceiver
	/// </summary>
    internal class LaserInfoTransceiverTypeDescriptor : EnumDescriptor<LaserInfoTransceiverType, byte>
    {
        public LaserInfoTransceiverTypeDescriptor() :
            base("LaserInfoTransceiverType", "Laser Info Transceiver Type", "Laser info: type of transceiver", Categories.OltLowLevel, false)
        {
        }
		#region IEnumDescriptor<byte> Members

		/// <summary>
		/// Builds a new entry array on each call. Byte values other than 0 to 3 have no entry in
		/// this list.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
                return new EnumEntryDescriptor<byte>[] {
				new EnumEntryDescriptor<byte>("Unknown", "Unknown", "Unknown or unsupported", 0)
				,
				new EnumEntryDescriptor<byte>("Gbic", "Gbic", "GBIC", 1)
				,
				new EnumEntryDescriptor<byte>("Sff", "Sff", "Module soldered to motherboard (ex. SFF)", 2)
				,
				new EnumEntryDescriptor<byte>("Sfp", "Sfp", "SFP", 3)
				};
        }
		#endregion
	
    }
}
