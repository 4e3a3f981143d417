using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Provides a descriptor for the OLT RSTP Pass Through read message.
    /// </summary>
    class GetOltRstpPassThroughDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <c>GetOltRstpPassThroughDescriptor</c> class.
        /// </summary>
        public GetOltRstpPassThroughDescriptor()
            : base(typeof(GetOltRstpPassThroughRequest),
                   typeof(GetOltRstpPassThroughResponse),
                   MessageIDMap.GetOltRstpPassThroughRequest,
                   "GetOltRstpPassThrough", "Get OLT RSTP Pass Through", "OLT port RSTP pass-through configuration", Categories.Rstp)
        { }


        /// <summary>
        /// Gets the list of message converters for the request message.
        /// </summary>
        /// <remarks>This includes "send-and-forget" rules for base versions of the request message.  Use the
        /// <see cref="GetChildConverters"/> method to get rules for the child response messages.</remarks>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A read request converts only into the write response, because the request
                // carries the Target ID alone.
                return new IMessageConverter[]
                           {
                               new MessageConverter<GetOltRstpPassThroughRequest, SetOltRstpPassThroughResponse>("Set OLT RSTP Pass Through Response", MessageIDMap.SetOltRstpPassThroughRequest, ToSetResponse),

                           };
            }
        }

        /// <summary>
        /// Gets the list of message converters for the response message.
        /// </summary>
        /// <remarks>This includes "send-and-forget" rules for base versions of the response message.  Use the
        /// <see cref="GetChildConverters"/> method to get rules for the child response messages.</remarks>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A read response converts into a write request, so a port's settings can be read,
                // edited and written back.
                return new IMessageConverter[]
                           {
                               new MessageConverter<GetOltRstpPassThroughResponse, SetOltRstpPassThroughRequest>("Set OLT RSTP Pass Through Request", MessageIDMap.SetOltRstpPassThroughRequest, ToSetRequest),

                           };
            }
        }

        private static SetOltRstpPassThroughResponse ToSetResponse(GetOltRstpPassThroughRequest source)
        {
          return source.ToSetResponse();
        }

        private static SetOltRstpPassThroughRequest ToSetRequest(GetOltRstpPassThroughResponse source)
        {
          return source.ToSetRequest();
        }

        /// <summary>
        /// Gets descriptors for all fields in both request and response messages.
        /// </summary>
        /// <returns>All message fields.  Field descriptors with the same <c>FieldName</c> are considered to be the
        /// same field.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Target is listed once although both messages carry it, because descriptors with the
            // same field name count as one field.
            return new IFieldDescriptor[]
                       {
                           new GetOltRstpPassThrough_IDField_TargetFieldDescriptor(),
                           new GetOltRstpPassThrough_Response_ParamFieldDescriptor()

                       };
        }

        /// <summary>
        /// Gets descriptors for only those fields that appear in both the request message and response message.  These
        /// are the "ID fields", which are used to pair request and response messages.
        /// </summary>
        /// <returns>The fields appearing in both request and response messages.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Target is the only field in both messages, so it alone pairs a response with its
            // request.
            return new IFieldDescriptor[]
                       {

                           new GetOltRstpPassThrough_IDField_TargetFieldDescriptor(),

                       };
        }

        /// <summary>
        /// Gets all field descriptors for the request message.
        /// </summary>
        /// <returns>The descriptors for the message fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // A read request names only the port and carries no parameters.
            return new IFieldDescriptor[]
                       {

                           new GetOltRstpPassThrough_IDField_TargetFieldDescriptor(),

                       };
        }

        /// <summary>
        /// Gets all field descriptors for the response message.
        /// </summary>
        /// <returns>The descriptors for the message fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response repeats the port and adds its parameters.
            return new IFieldDescriptor[]
                       {

                           new GetOltRstpPassThrough_IDField_TargetFieldDescriptor(),
                           new GetOltRstpPassThrough_Response_ParamFieldDescriptor()

                       };
        }
    }

    /// <summary>
    /// One descriptor serves both message bases, so Target is edited the same way on either side.
    /// </summary>
    class GetOltRstpPassThrough_IDField_TargetFieldDescriptor : FieldDescriptor<Structures.PortLabel, GetOltRstpPassThroughRequestBase, GetOltRstpPassThroughResponseBase>
    {
        public GetOltRstpPassThrough_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "Target OLT port")
        {

        }

        public override Structures.PortLabel GetValue(GetOltRstpPassThroughRequestBase parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetOltRstpPassThroughRequestBase parent, Structures.PortLabel value)
        {
            parent.Target = value;
        }

        public override Structures.PortLabel GetValue(GetOltRstpPassThroughResponseBase parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetOltRstpPassThroughResponseBase parent, Structures.PortLabel value)
        {
            parent.Target = value;
        }

    }

    /// <summary>
    /// Param exists only on the response base, so this descriptor takes a single parent type.
    /// </summary>
    class GetOltRstpPassThrough_Response_ParamFieldDescriptor : FieldDescriptor<Structures.PassThroughParams, GetOltRstpPassThroughResponseBase>
    {

        public GetOltRstpPassThrough_Response_ParamFieldDescriptor()
            : base("Param", "Param", "RSTP configuration parameters")
        {

        }

        public override Structures.PassThroughParams GetValue(GetOltRstpPassThroughResponseBase parent)
        {
            return parent.Param;
        }

        public override void SetValue(GetOltRstpPassThroughResponseBase parent, Structures.PassThroughParams value)
        {
            parent.Param = value;
        }

    }

}
