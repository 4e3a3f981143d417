using System;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class GetOltAdditionalVlanEthertype_Response_CvlanEtherTypeFieldDescriptor : FieldDescriptor<ushort, GetOltAdditionalVlanEthertypeResponseBase>
	{
		public GetOltAdditionalVlanEthertype_Response_CvlanEtherTypeFieldDescriptor()
			: base("CvlanEtherType", "Cvlan Ether Type", "Alternate CVLAN type (in addition to 0x8100) that OLT will recognize as CVLAN") {}

		public override ushort GetValue(GetOltAdditionalVlanEthertypeResponseBase parent)
		{
			return parent.CvlanEtherType;
		}
		public override void SetValue(GetOltAdditionalVlanEthertypeResponseBase parent, ushort value)
		{
			parent.CvlanEtherType = value;
		}
	}

	internal class GetOltAdditionalVlanEthertype_Response_UseCvlanUpFieldDescriptor : FieldDescriptor<bool, GetOltAdditionalVlanEthertypeResponseBase>
	{
		public GetOltAdditionalVlanEthertype_Response_UseCvlanUpFieldDescriptor()
			: base("UseCvlanUp", "Use Cvlan Up", "Use this CVLAN type to tag upstream") {}

		public override bool GetValue(GetOltAdditionalVlanEthertypeResponseBase parent)
		{
			return parent.UseCvlanUp;
		}
		public override void SetValue(GetOltAdditionalVlanEthertypeResponseBase parent, bool value)
		{
			parent.UseCvlanUp = value;
		}
	}

	internal class GetOltAdditionalVlanEthertype_Response_UseCvlanDownFieldDescriptor : FieldDescriptor<bool, GetOltAdditionalVlanEthertypeResponseBase>
	{
		public GetOltAdditionalVlanEthertype_Response_UseCvlanDownFieldDescriptor()
			: base("UseCvlanDown", "Use Cvlan Down", "Use this CVLAN type to tag downstream") {}

		public override bool GetValue(GetOltAdditionalVlanEthertypeResponseBase parent)
		{
			return parent.UseCvlanDown;
		}
		public override void SetValue(GetOltAdditionalVlanEthertypeResponseBase parent, bool value)
		{
			parent.UseCvlanDown = value;
		}
	}

	internal class GetOltAdditionalVlanEthertype_Response_SvlanEtherTypeFieldDescriptor : FieldDescriptor<ushort, GetOltAdditionalVlanEthertypeResponseBase>
	{
		public GetOltAdditionalVlanEthertype_Response_SvlanEtherTypeFieldDescriptor()
			: base("SvlanEtherType", "Svlan Ether Type", "Alternate SVLAN type (in addition to 0x88A8) that OLT will recognize as SVLAN") {}

		public override ushort GetValue(GetOltAdditionalVlanEthertypeResponseBase parent)
		{
			return parent.SvlanEtherType;
		}
		public override void SetValue(GetOltAdditionalVlanEthertypeResponseBase parent, ushort value)
		{
			parent.SvlanEtherType = value;
		}
	}
}
