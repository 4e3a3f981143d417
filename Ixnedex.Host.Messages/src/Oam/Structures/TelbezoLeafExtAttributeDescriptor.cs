/*
 * Gives the message framework a code name, a display name and a 16-bit value for each
 * TelbezoLeafExtAttribute member. The constructor registers the enum under its type name with the
 * display name "TELBEZO Leaf Ext Attribute". GetEntries builds the 45 entries afresh on each call.
 * The classified structures in this namespace fix their Leaf to one of these members:
 * TelbezoExtAttributeValueIadOperation sets IadOperation and throws on any other value, so that
 * member is listed here like every other leaf. Action codes such as ResetOnu or
 * FastLeaveAdminControl belong to TelbezoLeafExtAction and its own descriptor, not here, even
 * where a name looks like an attribute's, as FastLeaveAdminState does.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Describes the TelbezoLeafExtAttribute codes as 16-bit entries, so each enum value must fit in a
    /// ushort.
    /// </summary>
    [LanguageAgnostic]
    internal class TelbezoLeafExtAttributeDescriptor :
        EnumDescriptor<TelbezoLeafExtAttribute, ushort>
    {
        /// <summary>
        /// Passes the code name, the display name, an empty description, the Misc category and
        /// false to the EnumDescriptor base. The code name is the enum's type name written as a
        /// string literal, not taken from nameof or typeof. Renaming the enum, even with a
        /// refactoring tool, therefore leaves this string as it is. The same holds for the code
        /// names of the entries below, which copy each member name by hand.
        /// </summary>
        public TelbezoLeafExtAttributeDescriptor()
            : base("TelbezoLeafExtAttribute", "TELBEZO Leaf Ext Attribute", "", Categories.Misc, false)
        {
        }

        /// <summary>
        /// Each entry pairs a code name, a display name and an empty description with the enum's
        /// numeric value. Add an entry here whenever a member is added to TelbezoLeafExtAttribute, or
        /// that member gets no descriptor.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // Returns a new array on each call, so entries come back in the order written,
            // starting with End. Each value is a cast of an enum constant to ushort, which C#
            // evaluates as a constant expression checked at compile time. A member whose value
            // lies outside 0 to 65535 therefore stops the build on its line instead of wrapping
            // silently to a different code. The first string copies the member name with its exact
            // casing, as in ChipsetID or ActivePonIFAdmin. The second spells the name out for
            // display, with acronyms and punctuation such as "H.248", "LLID/Queue" or "Fax/Modem".
            // The description is empty in all 45 entries. Removing a line here, or changing its
            // code name, changes only what this descriptor reports; the enum member and any
            // structure that uses it are left as they are.
            return new[]
            {
                new EnumEntryDescriptor<ushort>("End", "End", "", (ushort)TelbezoLeafExtAttribute.End),
                new EnumEntryDescriptor<ushort>("OnuSerialNumber", "ONU Serial Number", "", (ushort)TelbezoLeafExtAttribute.OnuSerialNumber),
                new EnumEntryDescriptor<ushort>("FirmwareVersion", "Firmware Version", "", (ushort)TelbezoLeafExtAttribute.FirmwareVersion),
                new EnumEntryDescriptor<ushort>("ChipsetID", "Chipset ID", "", (ushort)TelbezoLeafExtAttribute.ChipsetID),
                new EnumEntryDescriptor<ushort>("OnuCapabilities1", "ONU Capabilities-1", "", (ushort)TelbezoLeafExtAttribute.OnuCapabilities1),
                new EnumEntryDescriptor<ushort>("OpticalTransceiverDiagnosis", "Optical Transceiver Diagnosis", "", (ushort)TelbezoLeafExtAttribute.OpticalTransceiverDiagnosis),
                new EnumEntryDescriptor<ushort>("ServiceSla", "Service SLA", "", (ushort)TelbezoLeafExtAttribute.ServiceSla),
                new EnumEntryDescriptor<ushort>("OnuCapabilities2", "ONU Capabilities-2", "", (ushort)TelbezoLeafExtAttribute.OnuCapabilities2),
                new EnumEntryDescriptor<ushort>("HoldoverConfig", "Holdover Config", "", (ushort)TelbezoLeafExtAttribute.HoldoverConfig),
                new EnumEntryDescriptor<ushort>("MxuManageGlobalParameter", "MxU Manage Global Parameter", "", (ushort)TelbezoLeafExtAttribute.MxuManageGlobalParameter),
                new EnumEntryDescriptor<ushort>("MxuManageSnmpParameter", "MxU Manage SNMP Parameter", "", (ushort)TelbezoLeafExtAttribute.MxuManageSnmpParameter),
                new EnumEntryDescriptor<ushort>("ActivePonIFAdmin", "Active PON I/F Admin", "", (ushort)TelbezoLeafExtAttribute.ActivePonIFAdmin),
                new EnumEntryDescriptor<ushort>("OnuCapabilities3", "ONU Capabilities-3", "", (ushort)TelbezoLeafExtAttribute.OnuCapabilities3),
                new EnumEntryDescriptor<ushort>("EthLinkState", "Eth Link State", "", (ushort)TelbezoLeafExtAttribute.EthLinkState),
                new EnumEntryDescriptor<ushort>("EthPortPause", "Eth Port Pause", "", (ushort)TelbezoLeafExtAttribute.EthPortPause),
                new EnumEntryDescriptor<ushort>("EthPortPolicing", "Eth Port Policing", "", (ushort)TelbezoLeafExtAttribute.EthPortPolicing),
                new EnumEntryDescriptor<ushort>("VoipPort", "VoIP Port", "", (ushort)TelbezoLeafExtAttribute.VoipPort),
                new EnumEntryDescriptor<ushort>("E1Port", "E1 Port", "", (ushort)TelbezoLeafExtAttribute.E1Port),
                new EnumEntryDescriptor<ushort>("EthPortDownRateLimiting", "Eth Port Down Rate Limiting", "", (ushort)TelbezoLeafExtAttribute.EthPortDownRateLimiting),
                new EnumEntryDescriptor<ushort>("PortLoopDetect", "Port Loop Detect", "", (ushort)TelbezoLeafExtAttribute.PortLoopDetect),
                new EnumEntryDescriptor<ushort>("Vlan", "VLAN", "", (ushort)TelbezoLeafExtAttribute.Vlan),
                new EnumEntryDescriptor<ushort>("ClassificationAndMarking", "Classification And Marking", "", (ushort)TelbezoLeafExtAttribute.ClassificationAndMarking),
                new EnumEntryDescriptor<ushort>("MulticastVlan", "Multicast VLAN", "", (ushort)TelbezoLeafExtAttribute.MulticastVlan),
                new EnumEntryDescriptor<ushort>("MulticastTagOperation", "Multicast Tag Operation", "", (ushort)TelbezoLeafExtAttribute.MulticastTagOperation),
                new EnumEntryDescriptor<ushort>("MulticastSwitch", "Multicast Switch", "", (ushort)TelbezoLeafExtAttribute.MulticastSwitch),
                new EnumEntryDescriptor<ushort>("MulticastControl", "Multicast Control", "", (ushort)TelbezoLeafExtAttribute.MulticastControl),
                new EnumEntryDescriptor<ushort>("GroupMax", "Group Max", "", (ushort)TelbezoLeafExtAttribute.GroupMax),
                new EnumEntryDescriptor<ushort>("FastLeaveAbility", "Fast Leave Ability", "", (ushort)TelbezoLeafExtAttribute.FastLeaveAbility),
                new EnumEntryDescriptor<ushort>("FastLeaveAdminState", "Fast Leave Admin State", "", (ushort)TelbezoLeafExtAttribute.FastLeaveAdminState),
                new EnumEntryDescriptor<ushort>("LlidQueueConfig", "LLID/Queue Config", "", (ushort)TelbezoLeafExtAttribute.LlidQueueConfig),
                new EnumEntryDescriptor<ushort>("IadInformation", "IAD Information", "", (ushort)TelbezoLeafExtAttribute.IadInformation),
                new EnumEntryDescriptor<ushort>("VoipGlobalParameters", "VoIP Global Parameters", "", (ushort)TelbezoLeafExtAttribute.VoipGlobalParameters),
                new EnumEntryDescriptor<ushort>("H248Parameters", "H.248 Parameters", "", (ushort)TelbezoLeafExtAttribute.H248Parameters),
                new EnumEntryDescriptor<ushort>("H248UserTidInformation", "H.248 User TID Information", "", (ushort)TelbezoLeafExtAttribute.H248UserTidInformation),
                new EnumEntryDescriptor<ushort>("H248RtpTidConfiguration", "H.248 RTP TID Configuration", "", (ushort)TelbezoLeafExtAttribute.H248RtpTidConfiguration),
                new EnumEntryDescriptor<ushort>("H248RtpTidInformation", "H.248 RTP TID Information", "", (ushort)TelbezoLeafExtAttribute.H248RtpTidInformation),
                new EnumEntryDescriptor<ushort>("SipParameters", "SIP Parameters", "", (ushort)TelbezoLeafExtAttribute.SipParameters),
                new EnumEntryDescriptor<ushort>("SipUserParameters", "SIP User Parameters", "", (ushort)TelbezoLeafExtAttribute.SipUserParameters),
                new EnumEntryDescriptor<ushort>("FaxModemConfiguration", "Fax/Modem Configuration", "", (ushort)TelbezoLeafExtAttribute.FaxModemConfiguration),
                new EnumEntryDescriptor<ushort>("H248IadOperationStatus", "H.248 IAD Operation Status", "", (ushort)TelbezoLeafExtAttribute.H248IadOperationStatus),
                new EnumEntryDescriptor<ushort>("PotsStatus", "POTS Status", "", (ushort)TelbezoLeafExtAttribute.PotsStatus),
                new EnumEntryDescriptor<ushort>("IadOperation", "IAD Operation", "", (ushort)TelbezoLeafExtAttribute.IadOperation),
                new EnumEntryDescriptor<ushort>("SipDigitMap", "SIP Digit Map", "", (ushort)TelbezoLeafExtAttribute.SipDigitMap),
                new EnumEntryDescriptor<ushort>("AlarmAdminState", "Alarm Admin State", "", (ushort)TelbezoLeafExtAttribute.AlarmAdminState),
                new EnumEntryDescriptor<ushort>("AlarmThreshold", "Alarm Threshold", "", (ushort)TelbezoLeafExtAttribute.AlarmThreshold)
            };
        }
    }
}
