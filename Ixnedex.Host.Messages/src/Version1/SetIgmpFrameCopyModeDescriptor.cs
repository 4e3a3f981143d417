/*
 * Registers the IGMP frame-copy set operation with the message framework, naming the request and
 * response types, message ID 0xD6, display names, description and the Igmp category, and listing
 * the field descriptors that make up each side. The two converter lists let a Set request be
 * viewed as a Get response and a Set response as a Get request, using message ID 0xD5 for the Get
 * side.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
	internal class SetIgmpFrameCopyModeDescriptor : MessageDescriptor {

		public SetIgmpFrameCopyModeDescriptor() : 
			base( typeof( SetIgmpFrameCopyModeRequest ), typeof( SetIgmpFrameCopyModeResponse ), 0xD6 /* 214 */, "SetIgmpFrameCopyMode", "Set IGMP Frame Copy Mode", "IGMP frame copy -- See host interface document for detailed information", Categories.Igmp ) {
			
		}

		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				// Each call returns a new array holding one converter that delegates to
				// SetIgmpFrameCopyModeRequest.ToGetResponse.
				return new IMessageConverter[] {
						new MessageConverter<SetIgmpFrameCopyModeRequest, GetIgmpFrameCopyModeResponse>("Get IGMP Frame Copy Mode Response", 0xD5, new MessagePartConverter<SetIgmpFrameCopyModeRequest,GetIgmpFrameCopyModeResponse>( ToGetResponse )),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] {
						new MessageConverter<SetIgmpFrameCopyModeResponse, GetIgmpFrameCopyModeRequest>("Get IGMP Frame Copy Mode Request", 0xD5, new MessagePartConverter<SetIgmpFrameCopyModeResponse,GetIgmpFrameCopyModeRequest>( ToGetRequest )),
				};
			}
		}

		private static GetIgmpFrameCopyModeResponse ToGetResponse( SetIgmpFrameCopyModeRequest source ) {
			return source.ToGetResponse();
		}
		private static GetIgmpFrameCopyModeRequest ToGetRequest( SetIgmpFrameCopyModeResponse source ) {
			return source.ToGetRequest();
		}
		

		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			// Fields are listed in wire order: Target, PerOlt, the one-byte entry count, then the
			// entries, matching GetIgmpFrameCopyModeResponseBase.Pack.
			return new IFieldDescriptor[] {
					new GetIgmpFrameCopyMode_IDField_TargetFieldDescriptor(),													
					new GetIgmpFrameCopyMode_Response_PerOltFieldDescriptor(),
					new GetIgmpFrameCopyMode_Response_VlanConfigCountFieldDescriptor(),
					new GetIgmpFrameCopyMode_Response_VlanConfigFieldDescriptor(),									
			};
		}

		
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			// Target alone serves as the ID field; it is also the field the SendResult check
			// compares between request and reply.
			return new IFieldDescriptor[] {
					new GetIgmpFrameCopyMode_IDField_TargetFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[] {
					new GetIgmpFrameCopyMode_IDField_TargetFieldDescriptor(),					
					new GetIgmpFrameCopyMode_Response_PerOltFieldDescriptor(),
					new GetIgmpFrameCopyMode_Response_VlanConfigCountFieldDescriptor(),
					new GetIgmpFrameCopyMode_Response_VlanConfigFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			// The response lists only Target, matching the single field of
			// SetIgmpFrameCopyModeResponse.
			return new IFieldDescriptor[] {
					new GetIgmpFrameCopyMode_IDField_TargetFieldDescriptor(),
			};
		}
	}
}
