/*
 * Field descriptors that let the framework read and write each field of message 0x027a by name.
 * The Onu descriptor serves both the request base type and the response base type, so the ID field
 * can be reached on either side. SleepFlags and LueStatIndex apply only to the response base. Each
 * descriptor gives its base a name, a display name and a description, and its getters and setters
 * pass straight through to the matching property.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	class GetOnuOpticalPowerSave_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuOpticalPowerSaveRequestBase, GetOnuOpticalPowerSaveResponseBase>
	{
		public GetOnuOpticalPowerSave_IDField_OnuFieldDescriptor()
			: base("Onu", "Onu", "ONU to add to power saving list, or to modify provisioning for.")
		{
		}

		public override MacAddress GetValue(GetOnuOpticalPowerSaveRequestBase parent)
		{
			return parent.Onu; 
		}

		public override void SetValue(GetOnuOpticalPowerSaveRequestBase parent, MacAddress value)
		{
			parent.Onu = value;
		}

		public override MacAddress GetValue(GetOnuOpticalPowerSaveResponseBase parent)
		{
			return parent.Onu;
		}

		public override void SetValue(GetOnuOpticalPowerSaveResponseBase parent, MacAddress value)
		{
			// Uses the response's property setter, so an equal value raises no change event and
			// null is rejected.
			parent.Onu = value;
		}
	}

	class GetOnuOpticalPowerSave_Response_SleepFlagsFieldDescriptor : FieldDescriptor<OpticalSleepFlags, GetOnuOpticalPowerSaveResponseBase>
	{
		public GetOnuOpticalPowerSave_Response_SleepFlagsFieldDescriptor()
			: base("SleepFlags", "Sleep Flags", "Options for how the ONU sleeps")
		{
		}

		public override OpticalSleepFlags GetValue(GetOnuOpticalPowerSaveResponseBase parent)
		{
			return parent.SleepFlags; 
		}

		public override void SetValue(GetOnuOpticalPowerSaveResponseBase parent, OpticalSleepFlags value)
		{
			// Any OpticalSleepFlags value is stored, because the setter adds no range check.
			parent.SleepFlags = value;
		}
	}

	class GetOnuOpticalPowerSave_Response_LueStatIndexFieldDescriptor : FieldDescriptor<ushort, GetOnuOpticalPowerSaveResponseBase>
	{
		public GetOnuOpticalPowerSave_Response_LueStatIndexFieldDescriptor()
			: base("LueStatIndex", "Lue Stat Index", "If this LUE statistic index increments, the ONU won't sleep")
		{
		}

		public override UInt16 GetValue(GetOnuOpticalPowerSaveResponseBase parent)
		{
			return parent.LueStatIndex; 
		}

		public override void SetValue(GetOnuOpticalPowerSaveResponseBase parent, ushort value)
		{
			parent.LueStatIndex = value;
		}
	}
}
