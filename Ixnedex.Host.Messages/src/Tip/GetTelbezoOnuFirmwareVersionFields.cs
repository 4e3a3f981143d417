#pragma warning disable 1591

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	#region GetTelbezoOnuFirmwareVersion ID Fields

	/// <summary>Descriptor class for <see cref='GetTelbezoOnuFirmwareVersionRequest.OnuMac'/> and <see cref='GetTelbezoOnuFirmwareVersionResponse.OnuMac'/></summary>
	class GetTelbezoOnuFirmwareVersion_IDField_OnuMacFieldDescriptor : FieldDescriptor<MacAddress,GetTelbezoOnuFirmwareVersionRequest,GetTelbezoOnuFirmwareVersionResponse>
	{

		/// <summary>Default constructor for GetTelbezoOnuFirmwareVersion_IDField_OnuMacFieldDescriptor</summary>
		public GetTelbezoOnuFirmwareVersion_IDField_OnuMacFieldDescriptor()
			: base(
				("OnuMac"),
				("ONU MAC"),
				("Target ONU MAC address"))
		{}

		/// <summary>Gets value of OnuMac</summary>
		public override MacAddress GetValue(GetTelbezoOnuFirmwareVersionRequest parent) { return parent.OnuMac; }

		/// <summary>Sets value of OnuMac</summary>
		public override void SetValue(GetTelbezoOnuFirmwareVersionRequest parent, MacAddress value) { parent.OnuMac = value; }

		/// <summary>Gets value of OnuMac</summary>
		public override MacAddress GetValue(GetTelbezoOnuFirmwareVersionResponse parent) { return parent.OnuMac; }

		/// <summary>Sets value of OnuMac</summary>
		public override void SetValue(GetTelbezoOnuFirmwareVersionResponse parent, MacAddress value) { parent.OnuMac = value; }
	}
	#endregion

	#region GetTelbezoOnuFirmwareVersionResponse Fields

	/// <summary>Descriptor class for <see cref='GetTelbezoOnuFirmwareVersionResponse.Param'/></summary>
	class GetTelbezoOnuFirmwareVersion_Response_ParamFieldDescriptor : FieldDescriptor<TelbezoOnuFirmwareVersionParams,GetTelbezoOnuFirmwareVersionResponse>
	{

		/// <summary>Default constructor for GetTelbezoOnuFirmwareVersion_Response_ParamFieldDescriptor</summary>
		public GetTelbezoOnuFirmwareVersion_Response_ParamFieldDescriptor()
			: base(
				("Param"),
				("Param"),
				("Firmware version parameters"))
		{}

		/// <summary>Gets value of Param</summary>
		public override TelbezoOnuFirmwareVersionParams GetValue(GetTelbezoOnuFirmwareVersionResponse parent) { return parent.Param; }

		/// <summary>Sets value of Param</summary>
		public override void SetValue(GetTelbezoOnuFirmwareVersionResponse parent, TelbezoOnuFirmwareVersionParams value) { parent.Param = value; }
	}
	#endregion

}

#pragma warning restore 1591
