using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
	/// <summary>
	/// Message Descriptor
	/// </summary>

	class SetDiscoveryParametersDescriptor : MessageDescriptor {
		#region Constructors

		/// <summary>
		/// Creates a new  SetDiscoveryParameters_Descriptor.
		/// </summary>

		public SetDiscoveryParametersDescriptor() :
			base(typeof(SetDiscoveryParametersRequest), typeof(SetDiscoveryParametersResponse),
				(ushort) 0x0005, @"SetDiscoveryParameters", @"Set Discovery Parameters", @"This command sets the parameters which control the discovery process",
				Categories.NetworkParams)
		{
		}

		#endregion

		#region Fields and Properties

		/// <summary>
		/// Lets tools view a Set request as the Get response with ID 0x0004 and the same values.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[] { new MessageConverter<SetDiscoveryParametersRequest, GetDiscoveryParametersResponse> ("Get Discovery Parameters Response", (ushort) 0x0004, ToGetResponse ) };
			}
		}

		/// <summary>
		/// Lets tools view a Set response as the Get request with ID 0x0004; the Get request
		/// carries no fields.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] { new MessageConverter<SetDiscoveryParametersResponse, GetDiscoveryParametersRequest> ("Get Discovery Parameters Request", (ushort) 0x0004, ToGetRequest ) };
			}
		}

		#endregion

		#region Functions
		
		static private GetDiscoveryParametersResponse ToGetResponse( SetDiscoveryParametersRequest source) {
			return source.ToGetResponse();
		}

		static private GetDiscoveryParametersRequest ToGetRequest( SetDiscoveryParametersResponse source) {
			return source.ToGetRequest();
		}

		/// <summary>
		/// Static field that returns all of the Request and Response fields sorted by field tag.
		/// </summary>
		/// <returns>Sorted IEnumerable of FieldDescriptors.</returns>

		override public System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields() {
				// Both fields belong to the request; the response is empty, so only the request
				// holds them.
				return new IFieldDescriptor[] { new GetDiscoveryParameters_Response_FrequencyFieldDescriptor(),
				                                new GetDiscoveryParameters_Response_WindowSizeFieldDescriptor() };
		}

		/// <summary>
		/// Static field that returns all of the Request fields sorted by field tag.
		/// </summary>
		/// <returns>Sorted IEnumerable of FieldDescriptors.</returns>

		override public System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields() {
				return new IFieldDescriptor[] { new GetDiscoveryParameters_Response_FrequencyFieldDescriptor(),
				                                new GetDiscoveryParameters_Response_WindowSizeFieldDescriptor() };
		}

		#endregion
	}
}
