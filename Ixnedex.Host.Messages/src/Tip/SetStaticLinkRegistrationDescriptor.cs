// THIS FILE IS AUTO GENERATED. ANY HAND MODIFICATIONS MAY BE OVERWRITTEN BY LATER CODEGENS.
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Message descriptor for Set StaticLinkRegistration Messages
	/// </summary>
	internal class SetStaticLinkRegistrationDescriptor : MessageDescriptor 
	{
		#region Constructors  
        /// <summary>
        /// Request and response both register under opcode 0x232, matching the MessageID that
        /// SetStaticLinkRegistrationRequest and SetStaticLinkRegistrationResponse report through
        /// IMessagePart.
        /// </summary>
        public SetStaticLinkRegistrationDescriptor() : 
         base(typeof(SetStaticLinkRegistrationRequest), typeof(SetStaticLinkRegistrationResponse), 0x232, "SetStaticLinkRegistration", "Set Static Link Registration", "Manage static logical link registration", Categories.ProtectionSwitching)
		{}
		
		#endregion Constructors
		#region Properties  
		
		/// <summary>
		/// Maps a Set request onto a Get StaticLinkRegistration response (opcode 0x231), so values
		/// sent in a Set can be compared against what a later Get returns.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A new array and a new converter are built on every property read; callers get no
				// shared instance.
				return new IMessageConverter[]
                   {
                       new MessageConverter<SetStaticLinkRegistrationRequest,GetStaticLinkRegistrationResponse>("Get Static Link Registration Response", 0x231, ToGetResponse),
                   };
			}
		}
		
		/// <summary>
		/// Maps a Set response onto a Get request (opcode 0x231) that carries only LinkMac, which
		/// lets the link just configured be read back.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
                   {
                       new MessageConverter<SetStaticLinkRegistrationResponse,GetStaticLinkRegistrationRequest>("Get Static Link Registration Request", 0x231, ToGetRequest),
                   };
			}
		}
		#endregion  Properties
		#region Methods  
		/// <summary>
		/// Static adapter with the delegate shape MessageConverter expects.
		/// SetStaticLinkRegistrationRequest.ToGetResponse copies all fourteen fields and clones the
		/// MacAddress and Oui ones, so the result shares no mutable structure with the source.
		/// </summary>
		private static GetStaticLinkRegistrationResponse ToGetResponse(SetStaticLinkRegistrationRequest source)
		{
             return source.ToGetResponse();
		}
		/// <summary>
		/// Static adapter for the response converter; ToGetRequest clones LinkMac into a fresh Get
		/// request.
		/// </summary>
		private static GetStaticLinkRegistrationRequest ToGetRequest(SetStaticLinkRegistrationResponse source)
		{
             return source.ToGetRequest();
		}
		
		/// <summary>
		/// The fourteen descriptors follow the same order in which
		/// SetStaticLinkRegistrationRequestBase.Pack writes its fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
                   {
                       new SetStaticLinkRegistration_IDField_LinkMacFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_BaseOnuMacFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_OuiFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_ProductCodeFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_ProductVersionFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_LlidAssignedFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_RttFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_DownstreamOltEponPortFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_UpstreamOltEponPortFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_ProtectionOptsFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_VendorTypeFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_ReportingFormatsFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_PendingGrantsLimitFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_MiroRaVersionFieldDescriptor(),
                   };
		}
		/// <summary>
		/// LinkMac is the only ID field. SendResult enforces it: on a successful send, a response
		/// LinkMac that differs from the request's throws IDFieldMismatchException.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
                   {
                       new SetStaticLinkRegistration_IDField_LinkMacFieldDescriptor(),
                   };
		}
		/// <summary>
		/// Same list as GetAllFields, because every field except the shared LinkMac belongs to the
		/// request only.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
                   {
                       new SetStaticLinkRegistration_IDField_LinkMacFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_BaseOnuMacFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_OuiFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_ProductCodeFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_ProductVersionFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_LlidAssignedFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_RttFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_DownstreamOltEponPortFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_UpstreamOltEponPortFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_ProtectionOptsFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_VendorTypeFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_ReportingFormatsFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_PendingGrantsLimitFieldDescriptor(),
                       new SetStaticLinkRegistration_Request_MiroRaVersionFieldDescriptor(),
                   };
		}
		/// <summary>
		/// The response payload is LinkMac alone, 6 bytes by
		/// SetStaticLinkRegistrationResponseBase.GetByteLength.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
                   {
                       new SetStaticLinkRegistration_IDField_LinkMacFieldDescriptor(),
                   };
		}
		#endregion Methods
	}
	#region IDFields
	/// <summary>
	/// Takes both a request-base and a response-base type parameter, so one descriptor reads and
	/// writes LinkMac on either side of the exchange.
	/// </summary>
	internal class SetStaticLinkRegistration_IDField_LinkMacFieldDescriptor : FieldDescriptor<MacAddress,SetStaticLinkRegistrationRequestBase,SetStaticLinkRegistrationResponseBase>
	{
        public SetStaticLinkRegistration_IDField_LinkMacFieldDescriptor() : base("LinkMac", "Link MAC", "Target logical link")
		{}
		
        /// <summary>
        /// Returns the object held by the message itself, so changes made to it act on the message
        /// directly.
        /// </summary>
        public override MacAddress GetValue(SetStaticLinkRegistrationRequestBase parent)
		{
            return parent.LinkMac;
		}
        /// <summary>
        /// Assigning through the LinkMac property means an equal value is ignored, while a null
        /// throws ArgumentNullException. Any other value raises PropertyChanged.
        /// </summary>
        public override void SetValue(SetStaticLinkRegistrationRequestBase parent, MacAddress value)
		{
            parent.LinkMac = value;
		}
        
        public override MacAddress GetValue(SetStaticLinkRegistrationResponseBase parent)
		{
            return parent.LinkMac;
		}
        /// <summary>
        /// Follows the same property rules as the request side: equal values are skipped and null
        /// throws.
        /// </summary>
        public override void SetValue(SetStaticLinkRegistrationResponseBase parent, MacAddress value)
		{
            parent.LinkMac = value;
		}
	}
	#endregion IDFields
	#region RequestFields
	/// <summary>
	/// Has only a request-base type parameter because BaseOnuMac does not exist on the response.
	/// </summary>
	internal class SetStaticLinkRegistration_Request_BaseOnuMacFieldDescriptor : FieldDescriptor<MacAddress,SetStaticLinkRegistrationRequestBase>
	{
        public SetStaticLinkRegistration_Request_BaseOnuMacFieldDescriptor() : base("BaseOnuMac", "Base ONU MAC", "Base ONU MAC address (should be null for non-Ixnedex ONUs)")
		{}
		
        public override MacAddress GetValue(SetStaticLinkRegistrationRequestBase parent)
		{
            return parent.BaseOnuMac;
		}
        /// <summary>
        /// BaseOnuMac's setter rejects null with ArgumentNullException and raises PropertyChanged
        /// only when the value actually changes.
        /// </summary>
        public override void SetValue(SetStaticLinkRegistrationRequestBase parent, MacAddress value)
		{
            parent.BaseOnuMac = value;
		}
	}
	#endregion RequestFields
}
