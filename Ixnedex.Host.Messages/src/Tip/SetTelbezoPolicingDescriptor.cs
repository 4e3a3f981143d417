/*
 * Describes message 271, which sets the policing policy of an ONU Ethernet port, and links it to
 * the matching Get message through two converters. A Set request carries the same five values as a
 * Get response, so it converts into one by copying each field. A Set response holds only
 * TargetPort, so it converts into a Get request for that same port. The field lists reuse the
 * GetTelbezoPolicing descriptors, since the Set types derive from the Get bases.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetTelbezoPolicingDescriptor : MessageDescriptor
    {
        public SetTelbezoPolicingDescriptor()
            : base(
                typeof(SetTelbezoPolicingRequest), 
                typeof(SetTelbezoPolicingResponse), 
                271, 
                "SetTelbezoPolicing", 
                "TELBEZO Set Policing", 
                "Manage the policing policy of an ONU ethernet port", 
                Categories.Telbezo)
        {
            
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // This converter is labelled with the Get response's name and the number 270, and
                // it hands each request to ToGetResponse below.
                return new IMessageConverter[] {
                    new MessageConverter<SetTelbezoPolicingRequest, GetTelbezoPolicingResponse>(
                        "TELBEZO Get Policing Response",
                        270,
                        ToGetResponse
                    )
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetTelbezoPolicingResponse, GetTelbezoPolicingRequest>(
                        "TELBEZO Get Policing Request",
                        270,
                        ToGetRequest
                    )
                };
            }
        }


        /// <summary>
        /// Delegates to the request's own ToGetResponse. That method assigns clones of TargetPort,
        /// Cir, PoliceBucket and ExtraBucket and copies PolicingEnabled as a plain value.
        /// </summary>
        private static GetTelbezoPolicingResponse ToGetResponse(SetTelbezoPolicingRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Only TargetPort is carried over, as a clone, because it is the only value the response
        /// holds.
        /// </summary>
        private static GetTelbezoPolicingRequest ToGetRequest(SetTelbezoPolicingResponse source)
        {
            return source.ToGetRequest();
        }

/// <summary>
/// The full and request lists name all five values. The ID and response lists hold only TargetPort,
/// and each call creates new descriptor instances.
/// </summary>
public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new GetTelbezoPolicing_IDField_TargetPortFieldDescriptor(), new GetTelbezoPolicing_Response_PolicingEnabledFieldDescriptor(), new GetTelbezoPolicing_Response_CirFieldDescriptor(), new GetTelbezoPolicing_Response_PoliceBucketFieldDescriptor(), new GetTelbezoPolicing_Response_ExtraBucketFieldDescriptor() };}
public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new GetTelbezoPolicing_IDField_TargetPortFieldDescriptor() };}
public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new GetTelbezoPolicing_IDField_TargetPortFieldDescriptor(), new GetTelbezoPolicing_Response_PolicingEnabledFieldDescriptor(), new GetTelbezoPolicing_Response_CirFieldDescriptor(), new GetTelbezoPolicing_Response_PoliceBucketFieldDescriptor(), new GetTelbezoPolicing_Response_ExtraBucketFieldDescriptor() };}
public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new GetTelbezoPolicing_IDField_TargetPortFieldDescriptor() };}
    }
}
