/*
 * Defines the IAD operation status values as a UInt32-backed enum, plus a descriptor that lists
 * each value with its display name for the message framework. GetEntries builds the list fresh on
 * each call, in enum order.
 */
namespace Ixnedex.Host.Messages
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Ixnedex.Host.Messages.Oam;

    /// <summary>
    /// The explicit values 0 to 4 are the numbers the descriptor reports, so renumbering a member
    /// changes what the framework sees for it.
    /// </summary>
    public enum TelbezoIadOperationStatus : UInt32
    {
        Registering = 0,
        RegSuccessful = 1,
        IadFault = 2,
        Logout = 3,
        IadRestarting = 4
    }

    /// <summary>
    /// This descriptor represents the structure of the TelbezoIadOperationStatus enum.
    /// </summary>            
    internal class TelbezoIadOperationStatusDescriptor : MessageFramework.EnumDescriptor<TelbezoIadOperationStatus, UInt32>
    {
        public TelbezoIadOperationStatusDescriptor() :

                base(@"TelbezoIadOperationStatus",
                @"TELBEZO IAD Operation Status",
                @"TELBEZO 2.1 IAD Operation Status",
                Categories.Misc, false)
        {
        }

        public override System.Collections.Generic.IEnumerable<MessageFramework.EnumEntryDescriptor<UInt32>> GetEntries()
        {
            // The array holds exactly five slots, one per member. A member added to the enum must
            // also be added here, or it has no entry.
            MessageFramework.EnumEntryDescriptor<UInt32>[] entries = new MessageFramework.EnumEntryDescriptor<UInt32>[5];
            entries[0] = new MessageFramework.EnumEntryDescriptor<UInt32>("Registering", "Registering", "Registering", (UInt32)TelbezoIadOperationStatus.Registering);
            entries[1] = new MessageFramework.EnumEntryDescriptor<UInt32>("RegSuccessful", "Registration Successful", "Registration Successful", (UInt32)TelbezoIadOperationStatus.RegSuccessful);
            entries[2] = new MessageFramework.EnumEntryDescriptor<UInt32>("IadFault", "IAD Fault", "IAD Fault", (UInt32)TelbezoIadOperationStatus.IadFault);
            entries[3] = new MessageFramework.EnumEntryDescriptor<UInt32>("Logout", "Logout", "Logout", (UInt32)TelbezoIadOperationStatus.Logout);
            entries[4] = new MessageFramework.EnumEntryDescriptor<UInt32>("IadRestarting", "IAD Restarting", "IAD Restarting", (UInt32)TelbezoIadOperationStatus.IadRestarting);
            return entries;
        }
    }

}
