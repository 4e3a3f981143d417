/*
 * Describes how a TelbezoExtAttributeValueBase is classified by its Leaf field. The descriptor
 * passes a Leaf field descriptor to the base class as the classifier, reports Leaf as the one
 * common field, and lists which concrete subtype goes with each TelbezoLeafExtAttribute value. The
 * companion field descriptor gives generic code read and write access to Leaf on any such value.
 * Both lists are built with iterators, so nothing is created until they are enumerated, and each
 * enumeration creates fresh descriptor objects. To support another leaf value, its subtype and
 * enum member are paired in one more yield line in GetSubStructures.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Maps each leaf value to the concrete attribute value type that is built when unpacking.
    /// </summary>
    internal class TelbezoExtAttributeValueBaseDescriptor : ClassifiedStructureDescriptor<TelbezoExtAttributeValueBase, TelbezoLeafExtAttribute>
    {
        /// <summary>
        /// The Leaf field is the classifier that selects which substructure to build.
        /// </summary>
        public TelbezoExtAttributeValueBaseDescriptor() : base("TelbezoExtAttributeValueBase","TELBEZO Ext Attribute Value Base","", Categories.Misc, null, new TelbezoExtAttributeValueBase_LeafFieldDescriptor()) { }

        /// <summary>
        /// Leaf is common to every substructure, so it is listed once here rather than in each
        /// subtype.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetCommonFields()
        {
			// A new field descriptor is created on every enumeration, and it is a different object
			// from the one handed to the base constructor, so the two are equal in content but not
			// in reference.
			yield return new TelbezoExtAttributeValueBase_LeafFieldDescriptor();
        }

        /// <summary>
        /// Each entry pairs a leaf value with the type that parses it; a leaf value should appear
        /// at most once, or the choice of type becomes ambiguous.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<SubStructureDescriptor<TelbezoLeafExtAttribute>> GetSubStructures()
        {
            // This entry has no leaf value, so it acts as the fallback for leaf values not listed
            // below.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueUnknown));
            // End gets its own type so the terminating entry of a sequence can be recognised.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueEnd), TelbezoLeafExtAttribute.End);
            // From here on each entry names both a subtype and an enum member; nothing in this
            // method checks that the type really parses that leaf, so each pairing has to be right
            // by hand.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueOnuSerialNumber), TelbezoLeafExtAttribute.OnuSerialNumber);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueFirmwareVersion), TelbezoLeafExtAttribute.FirmwareVersion);
            // Line order here does not follow the enum's numeric values; entries are grouped by
            // topic instead.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueChipsetID), TelbezoLeafExtAttribute.ChipsetID);
            // The first capabilities leaf maps to the type numbered 1, kept apart from the types
            // numbered 2 and 3 below.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueOnuCapabilities1), TelbezoLeafExtAttribute.OnuCapabilities1);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueOpticalTransceiverDiagnosis), TelbezoLeafExtAttribute.OpticalTransceiverDiagnosis);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueServiceSla), TelbezoLeafExtAttribute.ServiceSla);
            // OnuCapabilities2 gets its own type, separate from the OnuCapabilities1 type above
            // and the OnuCapabilities3 type further down.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueOnuCapabilities2), TelbezoLeafExtAttribute.OnuCapabilities2);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueHoldoverConfig), TelbezoLeafExtAttribute.HoldoverConfig);
            // The global and SNMP management leaves are two separate entries, each with a type of
            // its own rather than one shared type.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueMxuManageGlobalParameter), TelbezoLeafExtAttribute.MxuManageGlobalParameter);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueMxuManageSnmpParameter), TelbezoLeafExtAttribute.MxuManageSnmpParameter);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueActivePonIFAdmin), TelbezoLeafExtAttribute.ActivePonIFAdmin);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueOnuCapabilities3), TelbezoLeafExtAttribute.OnuCapabilities3);
            // The Ethernet port entries from EthLinkState through EthPortDownRateLimiting each map
            // to a dedicated type, so a change to one of those types does not affect the others.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueEthLinkState), TelbezoLeafExtAttribute.EthLinkState);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueEthPortPause), TelbezoLeafExtAttribute.EthPortPause);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueEthPortPolicing), TelbezoLeafExtAttribute.EthPortPolicing);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueVoipPort), TelbezoLeafExtAttribute.VoipPort);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueE1Port), TelbezoLeafExtAttribute.E1Port);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueEthPortDownRateLimiting), TelbezoLeafExtAttribute.EthPortDownRateLimiting);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValuePortLoopDetect), TelbezoLeafExtAttribute.PortLoopDetect);
            // The VLAN entry is kept apart from MulticastVlan below; the two leaf values select
            // different types.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueVlan), TelbezoLeafExtAttribute.Vlan);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueClassificationAndMarking), TelbezoLeafExtAttribute.ClassificationAndMarking);
            // The multicast entries from MulticastVlan through FastLeaveAdminState form one topic
            // group, with each leaf value mapped to its own type.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueMulticastVlan), TelbezoLeafExtAttribute.MulticastVlan);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueMulticastTagOperation), TelbezoLeafExtAttribute.MulticastTagOperation);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueMulticastSwitch), TelbezoLeafExtAttribute.MulticastSwitch);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueMulticastControl), TelbezoLeafExtAttribute.MulticastControl);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueGroupMax), TelbezoLeafExtAttribute.GroupMax);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueFastLeaveAbility), TelbezoLeafExtAttribute.FastLeaveAbility);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueFastLeaveAdminState), TelbezoLeafExtAttribute.FastLeaveAdminState);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueLlidQueueConfig), TelbezoLeafExtAttribute.LlidQueueConfig);
            // The IAD and VoIP entries start here; IadInformation and IadOperation are separate
            // leaf values with separate types.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueIadInformation), TelbezoLeafExtAttribute.IadInformation);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueVoipGlobalParameters), TelbezoLeafExtAttribute.VoipGlobalParameters);
            // The four H248 entries each have their own type, so user TID information and RTP TID
            // configuration and information are not parsed by the H248Parameters type.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueH248Parameters), TelbezoLeafExtAttribute.H248Parameters);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueH248UserTidInformation), TelbezoLeafExtAttribute.H248UserTidInformation);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueH248RtpTidConfiguration), TelbezoLeafExtAttribute.H248RtpTidConfiguration);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueH248RtpTidInformation), TelbezoLeafExtAttribute.H248RtpTidInformation);
            // SipParameters and SipUserParameters are distinct leaf values with distinct types;
            // SipDigitMap further down is a third SIP entry with its own type.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueSipParameters), TelbezoLeafExtAttribute.SipParameters);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueSipUserParameters), TelbezoLeafExtAttribute.SipUserParameters);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueFaxModemConfiguration), TelbezoLeafExtAttribute.FaxModemConfiguration);
            // Operation status here and PotsStatus on the next line are read-type entries listed
            // next to the configuration entries, with no ordering between them beyond grouping.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueH248IadOperationStatus), TelbezoLeafExtAttribute.H248IadOperationStatus);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValuePotsStatus), TelbezoLeafExtAttribute.PotsStatus);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueIadOperation), TelbezoLeafExtAttribute.IadOperation);
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueSipDigitMap), TelbezoLeafExtAttribute.SipDigitMap);
            // The two alarm entries are the last group; AlarmAdminState and AlarmThreshold map to
            // different types.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueAlarmAdminState), TelbezoLeafExtAttribute.AlarmAdminState);
            // This is the final entry, so a new pair appended after it extends the classification
            // without changing any existing mapping.
            yield return new SubStructureDescriptor<TelbezoLeafExtAttribute>(typeof(TelbezoExtAttributeValueAlarmThreshold), TelbezoLeafExtAttribute.AlarmThreshold);
        }
    }
	/// <summary>
	/// Leaf can be read and set, unlike derived length fields.
	/// </summary>
	internal class TelbezoExtAttributeValueBase_LeafFieldDescriptor : FieldDescriptor<TelbezoLeafExtAttribute, TelbezoExtAttributeValueBase>
	{
		/// <summary>
		/// The field name and display name are both Leaf, matching the property that GetValue and
		/// SetValue read and write.
		/// </summary>
		public TelbezoExtAttributeValueBase_LeafFieldDescriptor() : base("Leaf","Leaf","") { }
		/// <summary>
		/// The value is read straight from the parent with no null check, so a null parent raises a
		/// NullReferenceException.
		/// </summary>
		public override TelbezoLeafExtAttribute GetValue(TelbezoExtAttributeValueBase parent) { return parent.Leaf; }
		/// <summary>
		/// The write goes through the Leaf property, so any side effect of that setter happens here
		/// too; changing Leaf on an already built value does not change its concrete type, since an
		/// object's runtime type is fixed.
		/// </summary>
		public override void SetValue(TelbezoExtAttributeValueBase parent, TelbezoLeafExtAttribute value) { parent.Leaf = value; }
	}
}
