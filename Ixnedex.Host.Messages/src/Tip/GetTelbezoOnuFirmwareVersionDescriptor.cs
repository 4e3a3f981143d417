#pragma warning disable 1591

using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Descriptor class for <see cref="GetTelbezoOnuFirmwareVersion"/> message.
	/// </summary>
	class GetTelbezoOnuFirmwareVersionDescriptor: MessageDescriptor
	{
		/// <summary>Default constructor for GetTelbezoOnuFirmwareVersionDescriptor</summary>
		public GetTelbezoOnuFirmwareVersionDescriptor() :
			base(
				typeof(GetTelbezoOnuFirmwareVersionRequest),
				typeof(GetTelbezoOnuFirmwareVersionResponse),
				(ushort)0xE9,
				("GetTelbezoOnuFirmwareVersion"),
				("TELBEZO Get ONU Firmware Version"),
				("Get ONU TELBEZO firmware version"),
				Categories.Telbezo)
		{}
		
		/// <summary>Gets a list of all defined MessageConverters for the request.</summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			// Both converter lists are always empty, so no request or response conversion is
			// registered for this message.
			get { return new IMessageConverter[]{}; }
		}
		
		/// <summary>Gets a list of all defined MessageConverters for the response.</summary>
		public override IEnumerable<IMessageConverter> ResponseConverters {
			// A new array is returned on each call, so callers cannot alter a shared list.
			get { return new IMessageConverter[]{}; }
		}
		

		// Message members
		/// <summary>Gets a list of all fields defined in this message.</summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new GetTelbezoOnuFirmwareVersion_IDField_OnuMacFieldDescriptor(), new GetTelbezoOnuFirmwareVersion_Response_ParamFieldDescriptor() }; }
		
		/// <summary>Gets a list of fields that make up the message's id.</summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new GetTelbezoOnuFirmwareVersion_IDField_OnuMacFieldDescriptor() }; }
		
		
		/// <summary>Gets a list of fields defined in this message's Request part</summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new GetTelbezoOnuFirmwareVersion_IDField_OnuMacFieldDescriptor() }; }
		
		/// <summary>Gets a list of fields defined in this message's Response part</summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new GetTelbezoOnuFirmwareVersion_IDField_OnuMacFieldDescriptor(), new GetTelbezoOnuFirmwareVersion_Response_ParamFieldDescriptor() }; }
	}
}

#pragma warning restore 1591
