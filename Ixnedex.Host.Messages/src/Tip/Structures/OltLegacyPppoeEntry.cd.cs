/*
 * Describes OltLegacyPppoeEntry to the message framework as a Pppoe-category structure with three
 * fields: the client MAC address, the session ID and the VLAN ID. Each field descriptor forwards
 * GetValue and SetValue to the matching property of the entry, so generic code can read or change
 * an entry by field name. GetFields lists them in the same order the entry packs them.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Single PPPoE entry
    /// </summary>

    internal class OltLegacyPppoeEntryDescriptor : StructureDescriptor<OltLegacyPppoeEntry>
    {
        public OltLegacyPppoeEntryDescriptor() :
            base("OltLegacyPppoeEntry", "OLT Legacy Pppoe Entry", "Single PPPoE entry", Categories.Pppoe, null)
        {}

        /// <summary>
        /// Three new descriptors on every call, in packing order: MAC, session ID, VLAN ID.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new OltLegacyPppoeEntry_ClientMacFieldDescriptor(),
                new OltLegacyPppoeEntry_SessionIdFieldDescriptor(),
                new OltLegacyPppoeEntry_VidFieldDescriptor()
            };
        }
    }
        
    /// <summary>
    /// PPPoE client MAC address
    /// </summary>
    internal class OltLegacyPppoeEntry_ClientMacFieldDescriptor : FieldDescriptor<MacAddress, OltLegacyPppoeEntry>
    {
        #region Constructors
        public OltLegacyPppoeEntry_ClientMacFieldDescriptor()
            :
            base("ClientMac", "Client MAC", "PPPoE client MAC address")
        {}
         #endregion

        #region Accessors
        public override MacAddress GetValue(OltLegacyPppoeEntry parent)
        {
                // Returns the MacAddress object the entry holds, not a copy.
                return parent.ClientMac;
        }
        #endregion
        #region Mutators
        public override void SetValue(OltLegacyPppoeEntry parent, MacAddress value)
        {
                // Goes through the ClientMac setter, so a null address throws
                // ArgumentNullException.
                parent.ClientMac = value;
        }
        #endregion
    }

    /// <summary>
    /// PPPoE session ID
    /// </summary>
    internal class OltLegacyPppoeEntry_SessionIdFieldDescriptor : FieldDescriptor<UInt16, OltLegacyPppoeEntry>
    {
        #region Constructors
        public OltLegacyPppoeEntry_SessionIdFieldDescriptor()
            :
            base("SessionId", "Session ID", "PPPoE session ID")
        {}
         #endregion

        #region Accessors
        public override UInt16 GetValue(OltLegacyPppoeEntry parent)
        {
                return parent.SessionId;
        }
        #endregion
        #region Mutators
        public override void SetValue(OltLegacyPppoeEntry parent, UInt16 value)
        {
                // Any UInt16 is accepted; an unchanged value raises no change event.
                parent.SessionId = value;
        }
        #endregion
    }

    /// <summary>
    /// Network VLAN ID
    /// </summary>
    internal class OltLegacyPppoeEntry_VidFieldDescriptor : FieldDescriptor<UInt16, OltLegacyPppoeEntry>
    {
        #region Constructors
        public OltLegacyPppoeEntry_VidFieldDescriptor()
            :
            base("Vid", "Vid", "Network VLAN ID")
        {}
         #endregion

        #region Accessors
        public override UInt16 GetValue(OltLegacyPppoeEntry parent)
        {
                return parent.Vid;
        }
        #endregion
        #region Mutators
        public override void SetValue(OltLegacyPppoeEntry parent, UInt16 value)
        {
                // Any UInt16 is accepted, with no VLAN range check; an unchanged value raises no
                // change event.
                parent.Vid = value;
        }
        #endregion
    }
}
