/*
 * Describes and implements several message structures and enumerations for the message framework.
 * The descriptor classes hold no fields of their own. Field descriptors read and write one
 * property of a parent object, enum descriptors list each named value with its wire number, and
 * structure descriptors list their field descriptors. The two concrete structure classes fix the
 * classifier value of their base in the constructor and reject any other value afterwards. Each
 * writes the base fields before its own, and on unpack keeps every byte left after its own fields
 * as unparsedBytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Read-only descriptor for the number of clauses in an OnuRuleEntry. It reports the parent's
    /// ClausesCount and is handed to the Clauses list info as that list's count field.
    /// </summary>
    internal class OnuRuleEntry_ClausesCountFieldDescriptor : FieldDescriptor<byte, OnuRuleEntry>
    {
        public OnuRuleEntry_ClausesCountFieldDescriptor()
            : base("ClausesCount", "Clauses Count", "Number of elements in Clauses")
        {
        }

        /// <summary>
        /// Returning false marks the count as read-only, so it can't be set apart from the list it
        /// counts.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }

        public override byte GetValue(OnuRuleEntry parent)
        {
            return parent.ClausesCount;
        }
    }

    internal class OnuRuleEntry_ClausesFieldDescriptor : FieldDescriptor<BoundedList<OnuRuleClause>, OnuRuleEntry>
    {
        public OnuRuleEntry_ClausesFieldDescriptor()
            : base("Clauses", "Clauses", "The clauses that make up the rule")
        {
        }

        /// <summary>
        /// Builds the list metadata for Clauses. It passes the value 8 and a fresh ClausesCount
        /// descriptor, which links this list to the field holding its element count.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<OnuRuleClause>(
                null,
                8,
                new OnuRuleEntry_ClausesCountFieldDescriptor(),
                null
            );
        }

        public override BoundedList<OnuRuleClause> GetValue(OnuRuleEntry parent)
        {
            return parent.Clauses;
        }

        public override void SetValue(OnuRuleEntry parent, BoundedList<OnuRuleClause> value)
        {
            parent.Clauses = value;
        }
    }

    /// <summary>
    /// Maps each ONU rule command name to its byte code. The codes are not contiguous: 1, 15 and 17
    /// have no entry. For 2 through 13, each "Fwd" entry's code is the plain command's code plus
    /// 16; for example, SetCos is 6 and SetCosFwd is 22. The final false argument matches the other
    /// descriptors whose values are plain sequential codes rather than single bits.
    /// </summary>
    internal class OnuRuleCmdDescriptor : EnumDescriptor<OnuRuleCmd, byte>
    {
        public OnuRuleCmdDescriptor()
            : base("OnuRuleCmd", "ONU Rule Cmd", "ONU rule commands", Categories.Classification, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("FwdUnaffected","Fwd Unaffected","Forward Unaffected",0),
                new EnumEntryDescriptor<byte>("SetDestination","Set Destination","Set Destination",2),
                new EnumEntryDescriptor<byte>("AddVlanTag","Add Vlan Tag","Add VLAN Tag",3),
                new EnumEntryDescriptor<byte>("DelVlanTag","Del Vlan Tag","Delete VLAN Tag",4),
                new EnumEntryDescriptor<byte>("SetVidAddVlanTag","Set Vid Add Vlan Tag","Set VID and Add VLAN Tag",5),
                new EnumEntryDescriptor<byte>("SetCos","Set Cos","Set CoS",6),
                new EnumEntryDescriptor<byte>("DelTagAddTag","Del Tag Add Tag","Delete Tag and Add Tag",7),
                new EnumEntryDescriptor<byte>("DelTagAddTagSetVid","Del Tag Add Tag Set Vid","Delete Tag, Add Tag, and Set VID",8),
                new EnumEntryDescriptor<byte>("ClrAddTag","Clr Add Tag","Clear 'Add Tag' Flag",9),
                new EnumEntryDescriptor<byte>("ClrDelTag","Clr Del Tag","Clear 'Delete Tag' Flag",10),
                new EnumEntryDescriptor<byte>("ClrDelTagAndAddTag","Clr Del Tag And Add Tag","Clear 'Delete Tag' and 'Add Tag' Flags",11),
                new EnumEntryDescriptor<byte>("CopyFieldToCos","Copy Field To Cos","Copy Field to CoS",12),
                new EnumEntryDescriptor<byte>("CopyFieldToVid","Copy Field To Vid","Copy Field to VID",13),
                new EnumEntryDescriptor<byte>("Discard","Discard","Discard",14),
                new EnumEntryDescriptor<byte>("FwdClrDiscard","Fwd Clr Discard","Forward (Clear 'Discard')",16),
                new EnumEntryDescriptor<byte>("SetDestinationFwd","Set Destination Fwd","Set Destination and Forward",18),
                new EnumEntryDescriptor<byte>("AddTagFwd","Add Tag Fwd","Add Tag and Forward",19),
                new EnumEntryDescriptor<byte>("DelTagFwd","Del Tag Fwd","Delete Tag and Forward",20),
                new EnumEntryDescriptor<byte>("SetVidAddTagFwd","Set Vid Add Tag Fwd","Set VID, Add Tag and Forward",21),
                new EnumEntryDescriptor<byte>("SetCosFwd","Set Cos Fwd","Set CoS and Forward",22),
                new EnumEntryDescriptor<byte>("DelTagAddTagReplaceTagFwd","Del Tag Add Tag Replace Tag Fwd","Delete Tag, Add Tag, and Forward",23),
                new EnumEntryDescriptor<byte>("DelTagAddTagSetVidFwd","Del Tag Add Tag Set Vid Fwd","Delete Tag, Add Tag, Set VID and Forward",24),
                new EnumEntryDescriptor<byte>("ClrAddTagFwd","Clr Add Tag Fwd","Clear 'Add Tag' Flag and Forward",25),
                new EnumEntryDescriptor<byte>("ClrDelTagFwd","Clr Del Tag Fwd","Clear 'Delete Tag' Flag and Forward",26),
                new EnumEntryDescriptor<byte>("ClrDelTagAndAddTagFwd","Clr Del Tag And Add Tag Fwd","Clear 'Delete Tag' and 'Add Tag' Flags and Forward",27),
                new EnumEntryDescriptor<byte>("CopyFieldToCosFwd","Copy Field To Cos Fwd","Copy Field to CoS and Forward",28),
                new EnumEntryDescriptor<byte>("CopyFieldToVidFwd","Copy Field To Vid Fwd","Copy Field to VID and Forward",29)
            };
        }
    }

    /// <summary>
    /// Parameters for KT ONU information TLVs
    /// </summary>
    public class OnuInfoTlvKt : OnuInfoTlv, IEquatable<OnuInfoTlvKt>
    {
        /// <summary>
        /// Backing store for TelbezoTlvData; the constructor and the property setter keep it
        /// non-null.
        /// </summary>
        private TelbezoTlvDataBase telbezoTlvData;

        /// <summary>
        /// Creates a new instance of OnuInfoTlvKt
        /// </summary>
        public OnuInfoTlvKt()
        {
            // The field starts as an unknown-data placeholder so that the invariant of a non-null
            // TelbezoTlvData holds even before any data is assigned or unpacked.
            telbezoTlvData = new TelbezoTlvDataUnknown();

            // The value is stored through base.VendorOui because this class's own VendorOui setter
            // only validates and never stores anything.
            base.VendorOui = WellKnownOui.KT;
        }

        /// <summary>
        /// Creates a new instance of OnuInfoTlvKt using the specified values
        /// </summary>
        public OnuInfoTlvKt(TelbezoTlvDataBase telbezoTlvData)
            : this()
        {
            // Assigning through the property, not the field, applies the null check and raises the
            // change notification.
            TelbezoTlvData = telbezoTlvData;
        }

        /// <summary>
        /// Telbezo Tlv Data
        /// </summary>
        public TelbezoTlvDataBase TelbezoTlvData
        {
            get { return telbezoTlvData; }
            set
            {
                // When the new value == the current one, nothing is stored and no PropertyChanged
                // event is raised.
                if (value == TelbezoTlvData) return;

                // A null value is refused, so TelbezoTlvData is never null after construction and
                // Pack, Equals, Clone and the byte length can call it without checks.
                if (value == null)
                    throw new ArgumentNullException();

                telbezoTlvData = value;

                // The event is raised only after the field is updated, so handlers that read
                // TelbezoTlvData see the new value.
                OnPropertyChanged(new PropertyChangedEventArgs("TelbezoTlvData"));
            }
        }

        /// <summary>
        /// The vendor OUI is fixed at KT. Setting KT again is a no-op, because the base already
        /// holds it from the constructor. Any other value throws
        /// MessageFrameworkOperationException.
        /// </summary>
        public override WellKnownOui VendorOui
        {
            get { return base.VendorOui; }
            set
            {
                if (value != WellKnownOui.KT)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from KT");
                }
            }
        }

        /// <summary>
        /// Determines whether the specified OnuInfoTlvKT is equal to this instance
        /// </summary>
        /// <param name="other">The OnuInfoTlvKT to compare with this instance</param>
        /// <returns>True if the OnuInfoTlvKTs are equal, false otherwise</returns>
        public bool Equals(OnuInfoTlvKt other)
        {
            // A null argument yields false instead of throwing.
            if (other == null)
                return false;

            // Both the common fields in the base and the TELBEZO payload must match; TelbezoTlvData is
            // never null, so it can be compared directly.
            return
                base.Equals(other) &&
                TelbezoTlvData.Equals(other.TelbezoTlvData);
        }

        /// <summary>
        /// Determines whether the specified Object is equal to this instance
        /// </summary>
        /// <param name="other">The OnuInfoTlv to compare with this instance</param>
        /// <returns>True if the specified object is an OnuInfoTlv with all matching fields, false otherwise</returns>
        public override bool Equals(OnuInfoTlv other)
        {
            // Accepts any OnuInfoTlv whose runtime type is OnuInfoTlvKt or derives from it, then
            // defers to the typed Equals. An OnuInfoTlv of another subclass returns false before
            // the cast is reached, so the cast cannot fail.
            return
                other != null &&
                typeof(OnuInfoTlvKt).IsAssignableFrom(other.GetType()) &&
                this.Equals((OnuInfoTlvKt)other);
        }

        /// <summary>
        /// Serializes this instance to the binary writer
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The base fields are written first and the TELBEZO payload after them, matching the order
            // in which the base reads the common fields before UnpackClassifiedFields.
            base.Pack(writer);

            TelbezoTlvData.Pack(writer);
        }

        /// <summary>
        /// Clones a OnuInfoTlvKt
        /// </summary>
        public OnuInfoTlvKt CloneSpecific()
        {
            // The new instance already carries the KT OUI and a placeholder payload from its
            // constructor. Only the payload is then set, from the current payload's own Clone cast
            // back to TelbezoTlvDataBase.
            OnuInfoTlvKt ret = new OnuInfoTlvKt();

            ret.TelbezoTlvData = (TelbezoTlvDataBase)(TelbezoTlvData.Clone());

            return ret;
        }

        /// <summary>
        /// Counts only the payload's bytes, the part that Pack writes after base.Pack.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int ret = 0;

            ret += TelbezoTlvData.GetByteLength();

            return ret;
        }

        /// <summary>
        /// Reads the TELBEZO payload and then the trailing bytes. The payload is assigned through
        /// the property, so a null result from StaticUnpack would raise ArgumentNullException
        /// rather than being stored.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                TelbezoTlvData = TelbezoTlvDataBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // The rethrown exception names this field and carries the inner FailurePath, so an
                // unpack error reports which field failed.
                throw new MessageUnpackException("TelbezoTlvData", ex.FailurePath);
            }

            // Whatever follows the TELBEZO data in the stream is kept as raw bytes, so trailing data
            // that this version does not parse is preserved rather than lost or treated as an
            // error.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// The object-typed Clone delegates to CloneSpecific, so both return the same kind of copy.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Structure metadata for OnuInfoTlvKt. Its only field entry is the TELBEZO payload; the base's
    /// fields are not listed here.
    /// </summary>
    internal class OnuInfoTlvKtDescriptor : StructureDescriptor<OnuInfoTlvKt>
    {
        public OnuInfoTlvKtDescriptor()
            : base("OnuInfoTlvKt", "ONU Info Tlv Kt", "Parameters for KT ONU information TLVs", Categories.OnuManagement, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuInfoTlvKt_TelbezoTlvDataFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Exposes the payload as an editable field. SetValue goes through the property, so a null
    /// value throws ArgumentNullException and a changed value raises PropertyChanged.
    /// </summary>
    internal class OnuInfoTlvKt_TelbezoTlvDataFieldDescriptor : FieldDescriptor<TelbezoTlvDataBase, OnuInfoTlvKt>
    {
        public OnuInfoTlvKt_TelbezoTlvDataFieldDescriptor()
            : base("TelbezoTlvData", "Telbezo Tlv Data", "Telbezo Tlv Data")
        {
        }

        public override TelbezoTlvDataBase GetValue(OnuInfoTlvKt parent)
        {
            return parent.TelbezoTlvData;
        }

        public override void SetValue(OnuInfoTlvKt parent, TelbezoTlvDataBase value)
        {
            parent.TelbezoTlvData = value;
        }
    }

    /// <summary>
    /// Three sequential codes, 0 to 2, for how IGMP leaves with unknown group addresses are
    /// handled; the final false flag matches the other sequential-code enums.
    /// </summary>
    internal class OnuIgmpUnknownLeaveForwardingDescriptor : EnumDescriptor<OnuIgmpUnknownLeaveForwarding, byte>
    {
        public OnuIgmpUnknownLeaveForwardingDescriptor()
            : base("OnuIgmpUnknownLeaveForwarding", "ONU IGMP Unknown Leave Forwarding", "IGMP leave forwarding behaviors", Categories.Igmp, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Standard","Standard","Drop leaves with unknown group address",0),
                new EnumEntryDescriptor<byte>("Null","Null","Forward leaves with null group address (0.0.0.0)",1),
                new EnumEntryDescriptor<byte>("Any","Any","Forward leaves with any group address",2)
            };
        }
    }

    /// <summary>
    /// OLT rule action for 'CaptureToHostPostModDomain'
    /// </summary>
    public class OltRuleActionCaptureToHostPostModDomain : OltRuleAction, IEquatable<OltRuleActionCaptureToHostPostModDomain>
    {
        /// <summary>
        /// Creates a new instance of OltRuleActionCaptureToHostPostModDomain
        /// </summary>
        public OltRuleActionCaptureToHostPostModDomain()
            : base()
        {
            // The command is written through base.Action because this class's Action setter only
            // checks the value and never stores it.
            base.Action = OltRuleCmd.CaptureToHostPostModDomain;
        }

        /// <summary>
        /// The rule command is fixed. Assigning CaptureToHostPostModDomain is accepted and changes
        /// nothing; any other command throws MessageFrameworkOperationException.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                if (value != OltRuleCmd.CaptureToHostPostModDomain)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from CaptureToHostPostModDomain");
                }
            }
        }

        /// <summary>
        /// Determines whether the specified OltRuleActionCaptureToHostPostModDomain is equal to this instance
        /// </summary>
        /// <param name="other">The OltRuleActionCaptureToHostPostModDomain to compare with this instance</param>
        /// <returns>True if the OltRuleActionCaptureToHostPostModDomains are equal, false otherwise</returns>
        public bool Equals(OltRuleActionCaptureToHostPostModDomain other)
        {
            if (other == null)
                return false;

            // This action adds no fields, so equality rests entirely on the base comparison.
            return
                base.Equals(other);
        }

        /// <summary>
        /// Determines whether the specified Object is equal to this instance
        /// </summary>
        /// <param name="other">The OltRuleAction to compare with this instance</param>
        /// <returns>True if the specified object is an OltRuleAction with all matching fields, false otherwise</returns>
        public override bool Equals(OltRuleAction other)
        {
            return
                other != null &&
                typeof(OltRuleActionCaptureToHostPostModDomain).IsAssignableFrom(other.GetType()) &&
                this.Equals((OltRuleActionCaptureToHostPostModDomain)other);
        }

        /// <summary>
        /// Serializes this instance to the binary writer
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Only the base fields are written, since this action has no fields of its own.
            base.Pack(writer);
        }

        /// <summary>
        /// Clones a OltRuleActionCaptureToHostPostModDomain
        /// </summary>
        public OltRuleActionCaptureToHostPostModDomain CloneSpecific()
        {
            // A new instance already has the right Action from its constructor, and there is
            // nothing else of its own to copy.
            OltRuleActionCaptureToHostPostModDomain ret = new OltRuleActionCaptureToHostPostModDomain();

            return ret;
        }

        protected override int GetSpecificByteLength()
        {
            // Zero, since this action writes no bytes beyond the base.
            int ret = 0;

            return ret;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Everything from the current position to the end of the stream becomes unparsedBytes.
            // For example, with a stream length of 20 and a position of 12, 8 bytes are read; at
            // the end of the stream the collection is empty. The base stream must support Length
            // and Position.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class OltRuleActionCaptureToHostPostModDomainDescriptor : StructureDescriptor<OltRuleActionCaptureToHostPostModDomain>
    {
        public OltRuleActionCaptureToHostPostModDomainDescriptor()
            : base("OltRuleActionCaptureToHostPostModDomain", "OLT Rule Action Capture To Host Post Mod Domain", "OLT rule action for 'CaptureToHostPostModDomain'", Categories.Classification, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // An empty array, because this action has no editable fields.
            return new IFieldDescriptor[]
            {
            };
        }
    }

    /// <summary>
    /// Each L3 mode entry is a single bit, from 1 up to 32768, so the sixteen entries cover every
    /// bit of the ushort and can be combined. For example, DhcpSnooping plus DhcpLearning is 3. The
    /// final true flag is set here, as it is for LoopbackOption, whose value is also a single bit.
    /// </summary>
    internal class OltL3ModeDescriptor : EnumDescriptor<OltL3Mode, ushort>
    {
        public OltL3ModeDescriptor()
            : base("OltL3Mode", "OLT L3 Mode", "L3 mode bits", Categories.Layer3, true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            return new EnumEntryDescriptor<ushort>[]
            {
                new EnumEntryDescriptor<ushort>("DhcpSnooping","Dhcp Snooping","DHCP Snooping Enable",1),
                new EnumEntryDescriptor<ushort>("DhcpLearning","Dhcp Learning","DHCP IP / MAC Address Learning Enable",2),
                new EnumEntryDescriptor<ushort>("RelayAgent","Relay Agent","DHCP Relay Agent (insert Option 82 if prov’d)",4),
                new EnumEntryDescriptor<ushort>("RelayAgentSetGiaddr","Relay Agent Set Giaddr","DHCP Relay Agent Set 'giaddr'",8),
                new EnumEntryDescriptor<ushort>("InsertOpt82ForUnicast","Insert Opt82 For Unicast","Insert Opt 82 for Unicast DHCP Requests also",16),
                new EnumEntryDescriptor<ushort>("TrustOtherRelayAgent","Trust Other Relay Agent","Trust Other DHCP Relay Agent",32),
                new EnumEntryDescriptor<ushort>("ArpSnooping","Arp Snooping","ARP Snooping Enable (Needs DHCP IP Learning)",64),
                new EnumEntryDescriptor<ushort>("ArpProxy","Arp Proxy","ARP Mode (0 = Directed ARP, 1 =ARP Proxy)",128),
                new EnumEntryDescriptor<ushort>("RarpSnooping","Rarp Snooping","RARP Snooping Enable",256),
                new EnumEntryDescriptor<ushort>("RarpProxy","Rarp Proxy","RARP Mode (0=Directed RARP, 1=RARP Proxy)",512),
                new EnumEntryDescriptor<ushort>("DisableUpArpReqValidation","Disable Up Arp Req Validation","Disable Upstream ARP Request validation",1024),
                new EnumEntryDescriptor<ushort>("DisableDnArpReplyValidation","Disable Dn Arp Reply Validation","Disable Downstream ARP Reply validation",2048),
                new EnumEntryDescriptor<ushort>("DisableUpArpReplyValidation","Disable Up Arp Reply Validation","Disable Upstream ARP Reply validation",4096),
                new EnumEntryDescriptor<ushort>("ExcludeUdpFragments","Exclude Udp Fragments","Exclude UDP multicast IP fragments",8192),
                new EnumEntryDescriptor<ushort>("ValidateIpChecksum","Validate IP Checksum","Validate IP Checksum on received frames",16384),
                new EnumEntryDescriptor<ushort>("ValidateUdpChecksum","Validate Udp Checksum","Validate UDP Checksum on received frames",32768)
            };
        }
    }

    /// <summary>
    /// Four sequential byte codes, 0 to 3; like the other sequential enums, this one passes false
    /// as its final flag.
    /// </summary>
    internal class MdiModeDescriptor : EnumDescriptor<MdiMode, byte>
    {
        public MdiModeDescriptor()
            : base("MdiMode", "Mdi Mode", "Mdi Mode", Categories.PortManagement, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("None","None","None",0),
                new EnumEntryDescriptor<byte>("Auto","Auto","Auto",1),
                new EnumEntryDescriptor<byte>("Manual","Manual","Manual",2),
                new EnumEntryDescriptor<byte>("Crossover","Crossover","Crossover",3)
            };
        }
    }

    /// <summary>
    /// Loopback options as bits of a ushort. Only bit 1 is defined, and the true flag matches the
    /// other single-bit enum, OltL3Mode.
    /// </summary>
    internal class LoopbackOptionDescriptor : EnumDescriptor<LoopbackOption, ushort>
    {
        public LoopbackOptionDescriptor()
            : base("LoopbackOption", "Loopback Option", "Loopback option bits", Categories.Loopback, true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            return new EnumEntryDescriptor<ushort>[]
            {
                new EnumEntryDescriptor<ushort>("RestoreDynamicMacs","Restore Dynamic Macs","Restore dynamically learned MAC addresses when finished",1)
            };
        }
    }

}
