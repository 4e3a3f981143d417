using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
	/// <summary>
	/// Message Descriptor
	/// </summary>

	class SetTelbezoOnuPortMulticastConfigDescriptor : MessageDescriptor {
		#region Constructors

		/// <summary>
		/// Creates a new  SetTelbezoOnuPortMulticastConfig_Descriptor.
		/// </summary>

		public SetTelbezoOnuPortMulticastConfigDescriptor() :
			base(typeof(SetTelbezoOnuPortMulticastConfigRequest), typeof(SetTelbezoOnuPortMulticastConfigResponse),
				(ushort) 0x0133, @"SetTelbezoOnuPortMulticastConfig", @"Set Telbezo ONU Port Multicast Config", @"Manage TELBEZO ONU port multicast parameters",
				Categories.Telbezo)
		{
		}

		#endregion

		#region Fields and Properties

		/// <summary>
		/// Get request and response use ID 0x0132, one below the Set ID 0x0133.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[] { new MessageConverter<SetTelbezoOnuPortMulticastConfigRequest, GetTelbezoOnuPortMulticastConfigResponse> ("Get Telbezo ONU Port Multicast Config Response", (ushort) 0x0132, ToGetResponse ) };
			}
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] { new MessageConverter<SetTelbezoOnuPortMulticastConfigResponse, GetTelbezoOnuPortMulticastConfigRequest> ("Get Telbezo ONU Port Multicast Config Request", (ushort) 0x0132, ToGetRequest ) };
			}
		}

		#endregion

		#region Functions
		
		static private GetTelbezoOnuPortMulticastConfigResponse ToGetResponse( SetTelbezoOnuPortMulticastConfigRequest source) {
			return source.ToGetResponse();
		}

		static private GetTelbezoOnuPortMulticastConfigRequest ToGetRequest( SetTelbezoOnuPortMulticastConfigResponse source) {
			return source.ToGetRequest();
		}

		/// <summary>
		/// Static field that returns all of the Request and Response fields sorted by field tag.
		/// </summary>
		/// <returns>Sorted IEnumerable of FieldDescriptors.</returns>

		override public System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields() {
				// TargetPort is listed first because it is the ID field that the reply must match.
				return new IFieldDescriptor[] { new GetTelbezoOnuPortMulticastConfig_IDField_TargetPortFieldDescriptor(),
				                                new GetTelbezoOnuPortMulticastConfig_Response_ReservedFieldDescriptor(),
				                                new GetTelbezoOnuPortMulticastConfig_Response_StripVlanTagFieldDescriptor() };
		}

		/// <summary>
		/// Static field that returns all of the ID fields sorted by field tag.
		/// </summary>
		/// <returns>Sorted IEnumerable of FieldDescriptors.</returns>

		override public System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields() {
				return new IFieldDescriptor[] { new GetTelbezoOnuPortMulticastConfig_IDField_TargetPortFieldDescriptor() };
		}

		/// <summary>
		/// Static field that returns all of the Request fields sorted by field tag.
		/// </summary>
		/// <returns>Sorted IEnumerable of FieldDescriptors.</returns>

		override public System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields() {
				return new IFieldDescriptor[] { new GetTelbezoOnuPortMulticastConfig_IDField_TargetPortFieldDescriptor(),
				                                new GetTelbezoOnuPortMulticastConfig_Response_ReservedFieldDescriptor(),
				                                new GetTelbezoOnuPortMulticastConfig_Response_StripVlanTagFieldDescriptor() };
		}

		/// <summary>
		/// Static field that returns all of the Response fields sorted by field tag.
		/// </summary>
		/// <returns>Sorted IEnumerable of FieldDescriptors.</returns>

		override public System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields() {
				// The response carries only the TargetPort ID field, not the settings.
				return new IFieldDescriptor[] { new GetTelbezoOnuPortMulticastConfig_IDField_TargetPortFieldDescriptor() };
		}

		#endregion
	}
}
