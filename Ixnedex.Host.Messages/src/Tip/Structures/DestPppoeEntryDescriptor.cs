/*
 * Registers DestPppoeEntry with the framework as a structure in the Pppoe category that has four
 * field descriptors.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// DestPppoeEntry
    /// </summary>
    partial class DestPppoeEntryDescriptor : StructureDescriptor<DestPppoeEntry>
    {
        public DestPppoeEntryDescriptor()
            : base("DestPppoeEntry", "Dest Pppoe Entry", "Single destination-based PPPoE entry", Categories.Pppoe, null)
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order matches DestPppoeEntry.Pack: ClientMac, SessionID, ServerMac and LinkMac,
            // packed as 6, 2, 6 and 6 bytes for 20 in total.
            return new IFieldDescriptor[] 
            {
                new DestPppoeEntry_ClientMacFieldDescriptor(), // ClientMac
                new DestPppoeEntry_SessionIDFieldDescriptor(), // SessionID
                new DestPppoeEntry_ServerMacFieldDescriptor(), // ServerMac
                new DestPppoeEntry_LinkMacFieldDescriptor(), // LinkMac
            };
        }
    }
}
