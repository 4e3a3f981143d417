/*
 * Describes the IAD port status enumeration to the message framework as eleven named entries. Each
 * entry carries a display name, a description and its value cast to uint, so the framework can
 * show and match port status values by name.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// IAD port status enum
    /// </summary>
    internal class TelbezoIadPortStatusDescriptor : EnumDescriptor<TelbezoIadPortStatus, uint>
    {
        /// <summary>
        /// The description names the TELBEZO 2.1 port status list, and the false flag is passed to the
        /// base unchanged.
        /// </summary>
        public TelbezoIadPortStatusDescriptor()
            : base("TelbezoIadPortStatus",
                   "TELBEZO IAD Port Status",
                   "TELBEZO 2.1 IAD Port Status",
                   Categories.Misc,
                   false)
        {
        }

        /// <summary>
        /// A new array is returned on each call, in the order listed here. The uint values come
        /// from casting each TelbezoIadPortStatus member, so any change to the enum's numbering
        /// carries through here without edits. Entry names such as Registring are kept exactly as
        /// spelled, since they identify the entries.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
        {
            return new [] {
                new EnumEntryDescriptor<uint>("Registring", "Registring", "Port is registring", (uint)TelbezoIadPortStatus.Registring),
                new EnumEntryDescriptor<uint>("Idle", "Idle", "Port is idle", (uint)TelbezoIadPortStatus.Idle),
                new EnumEntryDescriptor<uint>("Pickup", "Pickup", "Pick up", (uint)TelbezoIadPortStatus.Pickup),
                new EnumEntryDescriptor<uint>("Dialing", "Dialing", "Dialing", (uint)TelbezoIadPortStatus.Dialing),
                new EnumEntryDescriptor<uint>("Ringing", "Ringing", "Ringing", (uint)TelbezoIadPortStatus.Ringing),
                new EnumEntryDescriptor<uint>("Ringback", "Ringback", "Ringing back", (uint)TelbezoIadPortStatus.Ringback),
                new EnumEntryDescriptor<uint>("Connecting", "Connecting", "Connecting", (uint)TelbezoIadPortStatus.Connecting),
                new EnumEntryDescriptor<uint>("Connected", "Connected", "Connected", (uint)TelbezoIadPortStatus.Connected),
                new EnumEntryDescriptor<uint>("ReleasingConnection", "Releasing Connection", "Releasing Connection", (uint)TelbezoIadPortStatus.ReleasingConnection),
                new EnumEntryDescriptor<uint>("RegistrationFailure", "Registration Failure", "Port Registration Failure", (uint)TelbezoIadPortStatus.RegistrationFailure),
                new EnumEntryDescriptor<uint>("NotActivated", "Not Activated", "Port is not activated", (uint)TelbezoIadPortStatus.NotActivated),
            };
        }
    }
}
