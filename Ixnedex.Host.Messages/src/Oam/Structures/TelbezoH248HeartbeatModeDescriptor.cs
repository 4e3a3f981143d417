using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    ///<summary>
    /// descriptor for the TELBEZO Action Heartbeat Mode field
    ///</summary>
    internal class TelbezoH248HeartbeatModeDescriptor : EnumDescriptor<TelbezoH248HeartbeatMode, byte>
    {
        /// <summary>
        /// Registers the heartbeat mode enum under its type name with Misc category; the final
        /// false is passed straight to the base descriptor.
        /// </summary>
        public TelbezoH248HeartbeatModeDescriptor()
           : base("TelbezoH248HeartbeatMode", "TELBEZO H248 Heartbeat Mode", "TELBEZO 2.1 H248 Heartbeat Mode", Categories.Misc, false)
        {
        }

        /// <summary>
        /// Get the entries for the descriptor and sets their descriptions.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Entry values are cast from the enum so the displayed list stays in step with the
            // wire bytes 0x00 and 0x01.
            return new EnumEntryDescriptor<byte>[] 
			{
               new EnumEntryDescriptor<byte>("Close","Close","Close",(byte)TelbezoH248HeartbeatMode.Close),
               new EnumEntryDescriptor<byte>("H248Telbezo","H248Telbezo","H.248-TELBEZO standard Notify command",(byte)TelbezoH248HeartbeatMode.H248Telbezo),
            };
        }
    }
}
