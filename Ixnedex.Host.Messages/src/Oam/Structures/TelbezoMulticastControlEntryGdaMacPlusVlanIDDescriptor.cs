/*
 * Describes the multicast control entry structure to the message framework. A structure descriptor
 * gives its name, display name and category, and lists one field descriptor per property. Each
 * field descriptor reads and writes the entry only through its public properties, so changes made
 * by name still pass the setters' change checks and the MAC null check.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures {
    internal class TelbezoMulticastControlEntryGdaMacPlusVlanIDDescriptor
            : StructureDescriptor<TelbezoMulticastControlEntryGdaMacPlusVlanID> {
        /// <summary>
        /// Passes an empty description, the Misc category and null for the last argument.
        /// </summary>
        public TelbezoMulticastControlEntryGdaMacPlusVlanIDDescriptor ()
            : base ("TelbezoMulticastControlEntryGdaMacPlusVlanID", "TELBEZO Multicast Control Entry GDA MAC + VLAN ID",
                "", Categories.Misc, null) {
            
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Three entries in the same order Pack writes the fields: UserID, MulticastVlan,
            // GroupMacAddress.
            IFieldDescriptor[] result = new IFieldDescriptor [3];
            result [0] = (IFieldDescriptor)new TelbezoMulticastControlEntryGdaMacPlusVlanID_UserIDFieldDescriptor ();
            result [1] = (IFieldDescriptor)new TelbezoMulticastControlEntryGdaMacPlusVlanID_MulticastVlanFieldDescriptor ();
            result [2] = (IFieldDescriptor)new TelbezoMulticastControlEntryGdaMacPlusVlanID_GroupMacAddressFieldDescriptor ();
            return result;
        }
    }
    /// <summary>
    /// Maps the "UserID" field name to the ushort UserID property.
    /// </summary>
    internal class TelbezoMulticastControlEntryGdaMacPlusVlanID_UserIDFieldDescriptor
    : FieldDescriptor<ushort, TelbezoMulticastControlEntryGdaMacPlusVlanID> {
        public TelbezoMulticastControlEntryGdaMacPlusVlanID_UserIDFieldDescriptor ()
        : base ("UserID", "User ID", "") {
        }

        public override ushort GetValue(TelbezoMulticastControlEntryGdaMacPlusVlanID parent) {
            return parent.UserID;
        }
        
        /// <summary>
        /// Goes through the property setter, so assigning an unchanged value raises no
        /// PropertyChanged.
        /// </summary>
        public override void SetValue(TelbezoMulticastControlEntryGdaMacPlusVlanID parent, ushort value) {
            parent.UserID = value;
        }
    }
    /// <summary>
    /// Same pattern as the UserID descriptor, applied to the ushort MulticastVlan property.
    /// </summary>
    internal class TelbezoMulticastControlEntryGdaMacPlusVlanID_MulticastVlanFieldDescriptor
    : FieldDescriptor<ushort, TelbezoMulticastControlEntryGdaMacPlusVlanID> {
        public TelbezoMulticastControlEntryGdaMacPlusVlanID_MulticastVlanFieldDescriptor ()
        : base ("MulticastVlan", "Multicast VLAN", "") {
        }

        public override ushort GetValue(TelbezoMulticastControlEntryGdaMacPlusVlanID parent) {
            return parent.MulticastVlan;
        }
        
        public override void SetValue(TelbezoMulticastControlEntryGdaMacPlusVlanID parent, ushort value) {
            parent.MulticastVlan = value;
        }
    }
    /// <summary>
    /// Typed on MacAddress. SetValue with null reaches the property setter, which throws
    /// ArgumentNullException.
    /// </summary>
    internal class TelbezoMulticastControlEntryGdaMacPlusVlanID_GroupMacAddressFieldDescriptor
    : FieldDescriptor<MacAddress, TelbezoMulticastControlEntryGdaMacPlusVlanID> {
        public TelbezoMulticastControlEntryGdaMacPlusVlanID_GroupMacAddressFieldDescriptor ()
        : base ("GroupMacAddress", "Group MAC Address", "") {
        }

        public override MacAddress GetValue(TelbezoMulticastControlEntryGdaMacPlusVlanID parent) {
            return parent.GroupMacAddress;
        }
        
        public override void SetValue(TelbezoMulticastControlEntryGdaMacPlusVlanID parent, MacAddress value) {
            parent.GroupMacAddress = value;
        }
    }
}
