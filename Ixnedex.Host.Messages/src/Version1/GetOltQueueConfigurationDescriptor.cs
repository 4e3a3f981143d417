/*
 * Describes Get OLT Queue Configuration (message 258) to the message framework: which request and
 * response classes carry it, how each converts into its Set counterpart (message 259), and which
 * fields the response exposes. Each field descriptor reads and writes one OltOneQueueConfig
 * property of GetOltQueueConfigurationResponseBase, so generic code can reach UpUni, DnUni and
 * DnMulti without knowing the concrete message type.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System.Collections.Generic;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;

    internal class GetOltQueueConfigurationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Binds the request and response types to ID 258, which matches the MessageID both message
        /// classes return, and files the message under Categories.OltManagement.
        /// </summary>
        public GetOltQueueConfigurationDescriptor()
            : base(typeof(GetOltQueueConfigurationRequest), typeof(GetOltQueueConfigurationResponse), 258, "GetOltQueueConfiguration", "Get OLT Queue Configuration", "Control OLT queue configuration", Categories.OltManagement)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each read of this property builds a new array and converter, so callers get
                // fresh instances rather than a shared list.
                return new IMessageConverter[]{
                        new MessageConverter<GetOltQueueConfigurationRequest,SetOltQueueConfigurationResponse>(
                            "Set OLT Queue Configuration Response", 259,
                            ToSetResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The response-to-request conversion goes through
                // GetOltQueueConfigurationResponse.ToSetRequest, which clones UpUni, DnUni and
                // DnMulti, so editing the new Set request leaves the fetched response unchanged.
                return new IMessageConverter[]{
                        new MessageConverter<GetOltQueueConfigurationResponse,SetOltQueueConfigurationRequest>(
                            "Set OLT Queue Configuration Request", 259,
                            ToSetRequest),
                };
            }
        }

        /// <summary>
        /// GetOltQueueConfigurationRequest.ToSetResponse copies nothing from the request; it
        /// returns a newly constructed SetOltQueueConfigurationResponse.
        /// </summary>
        private static SetOltQueueConfigurationResponse ToSetResponse(GetOltQueueConfigurationRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOltQueueConfigurationRequest ToSetRequest(GetOltQueueConfigurationResponse source)
        {
            return source.ToSetRequest();
        }
        /// <summary>
        /// Lists the same three response fields as GetResponseFields, built as separate instances
        /// on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                    new GetOltQueueConfiguration_Response_UpUniFieldDescriptor(),
                    new GetOltQueueConfiguration_Response_DnUniFieldDescriptor(),
                    new GetOltQueueConfiguration_Response_DnMultiFieldDescriptor(),
                };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                    new GetOltQueueConfiguration_Response_UpUniFieldDescriptor(),
                    new GetOltQueueConfiguration_Response_DnUniFieldDescriptor(),
                    new GetOltQueueConfiguration_Response_DnMultiFieldDescriptor(),
                };
        }

    }

    /// <summary>
    /// Binds the name "UpUni" to the UpUni property of the response base, so any class derived from
    /// GetOltQueueConfigurationResponseBase can be read or written through it.
    /// </summary>
    internal class GetOltQueueConfiguration_Response_UpUniFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.OltOneQueueConfig, GetOltQueueConfigurationResponseBase>
    {
        public GetOltQueueConfiguration_Response_UpUniFieldDescriptor()
            : base("UpUni", "Up Uni", "Upstream unicast queue configuration")
        {
        }

        /// <summary>
        /// Returns the stored object itself, not a clone, so changes made through the returned
        /// value show up in the parent message.
        /// </summary>
        public override Ixnedex.Host.Messages.Version1.Structures.OltOneQueueConfig GetValue(GetOltQueueConfigurationResponseBase parent)
        {
            return parent.UpUni;
        }

        /// <summary>
        /// Stores the given reference directly; any validation belongs to the parent's property
        /// setter.
        /// </summary>
        public override void SetValue(GetOltQueueConfigurationResponseBase parent, Ixnedex.Host.Messages.Version1.Structures.OltOneQueueConfig value)
        {
            parent.UpUni = value;
        }
    }

    internal class GetOltQueueConfiguration_Response_DnUniFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.OltOneQueueConfig, GetOltQueueConfigurationResponseBase>
    {
        public GetOltQueueConfiguration_Response_DnUniFieldDescriptor()
            : base("DnUni", "Dn Uni", "Downstream unicast queue configuration")
        {
        }

        public override Ixnedex.Host.Messages.Version1.Structures.OltOneQueueConfig GetValue(GetOltQueueConfigurationResponseBase parent)
        {
            return parent.DnUni;
        }

        public override void SetValue(GetOltQueueConfigurationResponseBase parent, Ixnedex.Host.Messages.Version1.Structures.OltOneQueueConfig value)
        {
            parent.DnUni = value;
        }
    }

    internal class GetOltQueueConfiguration_Response_DnMultiFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.OltOneQueueConfig, GetOltQueueConfigurationResponseBase>
    {
        public GetOltQueueConfiguration_Response_DnMultiFieldDescriptor()
            : base("DnMulti", "Dn Multi", "Downstream multicast queue configuration")
        {
        }

        public override Ixnedex.Host.Messages.Version1.Structures.OltOneQueueConfig GetValue(GetOltQueueConfigurationResponseBase parent)
        {
            return parent.DnMulti;
        }

        public override void SetValue(GetOltQueueConfigurationResponseBase parent, Ixnedex.Host.Messages.Version1.Structures.OltOneQueueConfig value)
        {
            parent.DnMulti = value;
        }
    }
}
