/*
 * Registers message 361 with the framework: its request and response types, its names, the
 * Developer category, the converters to message 362, and the field descriptors for its values.
 * Each converter hands the source message to a static helper, which calls the message's own
 * ToSetResponse or ToSetRequest. Those methods build a new message 362 holding cloned values. Port
 * is the only ID field and the only request field. The response list and the all-field list both
 * carry Port followed by the same nine response fields, in the same order.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Every property and method below builds new arrays and new descriptor instances on each call,
    /// so callers may keep or change what they get without touching other callers.
    /// </summary>
    internal class GetOltEponStrobesParametersDescriptor: MessageDescriptor
    {
        /// <summary>
        /// The base constructor takes the request type, the response type, the message ID, the
        /// internal name, the display name, the description and the category, in that order.
        /// </summary>
        public GetOltEponStrobesParametersDescriptor()
            : base(typeof(GetOltEponStrobesParametersRequest), 
                   typeof(GetOltEponStrobesParametersResponse),
                   361,
                   "GetOltEponStrobesParameters",
                   "Get OLT EPON Strobes Parameters ",
                   "Configure OLT strobes",
                   Categories.Developer)
        {
        }

        #region IMessageDescriptor Members

        /// <summary>
        /// Turns a get request into a set response with ID 362. Only Port is copied over, because
        /// Port is all that a get request holds.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter []
                    {
                        new MessageConverter<GetOltEponStrobesParametersRequest, SetOltEponStrobesParametersResponse>("Set OLT EPON Strobes Parameters Response", 362, ToSetResponse)
                    };
            }
        }

        /// <summary>
        /// Turns a get response into a set request with ID 362. All ten values are copied, so the
        /// parameters that were read can be written back without change.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter [] 
                    {
                        new MessageConverter<GetOltEponStrobesParametersResponse, SetOltEponStrobesParametersRequest>("Set OLT EPON Strobes Parameters Request", 362, ToSetRequest)
                    };
            }
        }

        /// <summary>
        /// Matches the delegate shape that MessageConverter expects and forwards to the request's
        /// own conversion.
        /// </summary>
        static SetOltEponStrobesParametersResponse ToSetResponse(GetOltEponStrobesParametersRequest source)
        {
          return source.ToSetResponse();
        }

        /// <summary>
        /// Forwards to the response's own conversion. That method clones Port and the seven strobe
        /// and offset values, and assigns the two polarity values as they are.
        /// </summary>
        static SetOltEponStrobesParametersRequest ToSetRequest(GetOltEponStrobesParametersResponse source)
        {
          return source.ToSetRequest();
        }

        /// <summary>
        /// Port comes first because its descriptor works on both the request and the response base.
        /// The other nine descriptors accept only a response base.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetOltEponStrobesParameters_IDField_PortFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_AgcFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_CdrFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_FirstReceiveFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_SecondReceiveFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_RangingPeriodFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_RangingOffsetFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_RangingPolarityFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_UnassignedGrantOffsetFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_UnassignedGrantPolarityFieldDescriptor()
                    };
        }

        /// <summary>
        /// Port is also the value that SendResult compares between the request and the response,
        /// and it throws IDFieldMismatchException when the two differ.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor [] 
                {
                    new GetOltEponStrobesParameters_IDField_PortFieldDescriptor()
                };
        }
          
        /// <summary>
        /// The request carries nothing but the target port.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
          return new IFieldDescriptor []
                {
                    new GetOltEponStrobesParameters_IDField_PortFieldDescriptor()
                };
        }

        /// <summary>
        /// Same content and order as GetAllFields, since every field of this message is present in
        /// the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetOltEponStrobesParameters_IDField_PortFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_AgcFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_CdrFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_FirstReceiveFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_SecondReceiveFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_RangingPeriodFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_RangingOffsetFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_RangingPolarityFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_UnassignedGrantOffsetFieldDescriptor(),
                    new GetOltEponStrobesParameters_Response_UnassignedGrantPolarityFieldDescriptor()
                    };
        }

        #endregion
    }
}
