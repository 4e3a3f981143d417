/*
 * Describes the Get FEC Mode message to the message framework: the base constructor ties
 * GetFecModeRequest and GetFecModeResponse to message ID 474, the ID both message classes report,
 * and the overrides supply converters and field descriptors. The converters map a get request to a
 * set response and a get response to a set request. The field descriptors let generic code read
 * and write Target and the two FEC flags without knowing the concrete message types.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    internal class GetFecModeDescriptor : MessageDescriptor
    {
        public GetFecModeDescriptor()
            : base(typeof(GetFecModeRequest), typeof(GetFecModeResponse), (ushort)474, "GetFecMode", "Get FEC Mode", "Control FEC on a per-ONU or per-link basis", Categories.NetworkParams)
        { }

        //Converter

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each get builds a new array; this converter, registered under ID 475, delegates
                // to GetFecModeRequest.ToSetResponse, which carries over only a cloned Target.
                return new IMessageConverter[] {
                    new MessageConverter<GetFecModeRequest, SetFecModeResponse>("Set FEC Mode Response",(ushort) 475, new MessagePartConverter<GetFecModeRequest, SetFecModeResponse>(ToSetResponse))

                        
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // ToSetRequest clones Target and copies both FEC flags, so a state read back from
                // the device can be sent again unchanged as a set request.
                return new IMessageConverter[] { 
                    new MessageConverter<GetFecModeResponse, SetFecModeRequest>("Set FEC Mode Request", (ushort) 475, new MessagePartConverter<GetFecModeResponse, SetFecModeRequest>(ToSetRequest))
                };
            }
        }

        private static SetFecModeResponse ToSetResponse(GetFecModeRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetFecModeRequest ToSetRequest(GetFecModeResponse source)
        {
            return source.ToSetRequest();
        }

        //Fields
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                new GetFecMode_IDField_TargetFieldDescriptor(), 
                new GetFecMode_Response_UpstreamFecEnabledFieldDescriptor(),
                new GetFecMode_Response_DownstreamFecEnabledFieldDescriptor()};
        }
        /// <summary>
        /// Target is the only ID field; GetFecModeRequest.SendResult enforces this at run time by
        /// throwing IDFieldMismatchException when the response Target differs from the request
        /// Target.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new GetFecMode_IDField_TargetFieldDescriptor()};
        }


        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { 
                new GetFecMode_IDField_TargetFieldDescriptor()};
        }
        /// <summary>
        /// The request's only field is repeated here because the response echoes Target ahead of
        /// the two flags, in the same order GetFecModeResponseBase.Pack writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { 
                new GetFecMode_IDField_TargetFieldDescriptor(), 
                new GetFecMode_Response_UpstreamFecEnabledFieldDescriptor(),
                new GetFecMode_Response_DownstreamFecEnabledFieldDescriptor()};
        }
    }


    /// <summary>
    /// Serves both message directions because both base types expose Target; SetValue goes through
    /// the Target property, which ignores the same instance and throws ArgumentNullException for
    /// null.
    /// </summary>
    internal class GetFecMode_IDField_TargetFieldDescriptor : FieldDescriptor<TaggedLabelBase, GetFecModeRequestBase, GetFecModeResponseBase>
    {
        public GetFecMode_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "Target ONU or ONU logical link")
        { }

        public override TaggedLabelBase GetValue(GetFecModeRequestBase parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetFecModeRequestBase parent, TaggedLabelBase value)
        {
            parent.Target = value;
        }
        public override TaggedLabelBase GetValue(GetFecModeResponseBase parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetFecModeResponseBase parent, TaggedLabelBase value)
        {
            parent.Target = value;
        }
    }
    


    /// <summary>
    /// Typed only against the response base, since only the response carries FEC flags; setting an
    /// unchanged value raises no PropertyChanged.
    /// </summary>
    internal class GetFecMode_Response_UpstreamFecEnabledFieldDescriptor : FieldDescriptor<bool, GetFecModeResponseBase>
    {
        public GetFecMode_Response_UpstreamFecEnabledFieldDescriptor()
            : base("UpstreamFecEnabled", "Upstream Fec Enabled", "Is FEC enabled upstream?")
        { }

        public override bool GetValue(GetFecModeResponseBase parent)
        {
            return parent.UpstreamFecEnabled;
        }
        public override void SetValue(GetFecModeResponseBase parent, bool value)
        {
            parent.UpstreamFecEnabled = value;
        }
    }
    internal class GetFecMode_Response_DownstreamFecEnabledFieldDescriptor : FieldDescriptor<bool, GetFecModeResponseBase>
    {
        public GetFecMode_Response_DownstreamFecEnabledFieldDescriptor()
            : base("DownstreamFecEnabled", "Downstream Fec Enabled", "Is FEC enabled downstream?")
        { }

        public override bool GetValue(GetFecModeResponseBase parent)
        {
            return parent.DownstreamFecEnabled;
        }
        public override void SetValue(GetFecModeResponseBase parent, bool value)
        {
            parent.DownstreamFecEnabled = value;
        }
    }
}
