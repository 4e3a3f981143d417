/*
 * Supplies the framework metadata for the host OAM debug query: request and response types,
 * message ID 0x108, display strings, the Developer category, and the fields that generic code can
 * read and write. Two converters link this query to message 0x109. One turns a request into a Set
 * response and the other turns a response into a Set request, each by delegating to a ToSet method
 * on the source object. The field descriptors below bind to the shared request and response base
 * types, so one descriptor serves both sides.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetHostOamDebugDescriptor : MessageDescriptor
    {
        #region Constructor

        public GetHostOamDebugDescriptor() : 
            base(
                typeof(GetHostOamDebugRequest), 
                typeof(GetHostOamDebugResponse), 
                0x108, "GetHostOamDebug",
                "Get Host OAM Debug",
                "Causes OLT to forward OAM frames on a particular link to the host for debugging purposes.",
                Categories.Developer)
        {
        }
        #endregion

        #region MessageDescriptor Overrides

        public override MessageOptions Options
        {
            // Returns the Event flag alone instead of combining it with other options.
            get { return MessageOptions.Event; }
        }

        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array is built on each read, so callers never share a list; the label and
                // 0x109 identify the converter, and ToSetResponse does the mapping.
                return new IMessageConverter[]
                {
                 new MessageConverter<GetHostOamDebugRequest,SetHostOamDebugResponse>("Set Host OAM Debug Response",0x109,new MessagePartConverter<GetHostOamDebugRequest,SetHostOamDebugResponse>(ToSetResponse))
                };
            }
        }
        /// <summary>
        /// Static, so the method group converts to the MessagePartConverter delegate without
        /// capturing the descriptor.
        /// </summary>
        private static SetHostOamDebugResponse ToSetResponse(GetHostOamDebugRequest source)
        {
            return source.ToSetResponse();
        }


        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirror of RequestConverters in the other direction: a Get response becomes a Set
                // request through the response's own ToSetRequest.
                return new IMessageConverter[]
                {
                 new MessageConverter<GetHostOamDebugResponse,SetHostOamDebugRequest>("Set Host OAM Debug Request",0x109,new MessagePartConverter<GetHostOamDebugResponse,SetHostOamDebugRequest>(ToSetRequest))
                };
            }
        }
        private static SetHostOamDebugRequest ToSetRequest(GetHostOamDebugResponse source)
        {
            return source.ToSetRequest();
        }
        #endregion

        #region MessageDescriptorExtension


        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Order matches GetResponseFields: LinkMac first, then DebugActive, which only the
            // response carries.
            return new IFieldDescriptor[]
            {
                new GetHostOamDebug_IDField_LinkMacFieldDescriptor(),
                new GetHostOamDebug_Response_DebugActiveFieldDescriptor(),
            };
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetHostOamDebug_IDField_LinkMacFieldDescriptor(),
            };
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetHostOamDebug_IDField_LinkMacFieldDescriptor(),
            };
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetHostOamDebug_IDField_LinkMacFieldDescriptor(),
                new GetHostOamDebug_Response_DebugActiveFieldDescriptor(),
            };
        }

        #endregion
    }
    #region FieldDescritors

        /// <summary>
        /// Three-type form with a getter and setter overload per base type, so one descriptor
        /// reaches LinkMac on both the request and the response.
        /// </summary>
        internal class GetHostOamDebug_IDField_LinkMacFieldDescriptor : FieldDescriptor<Utilities.MacAddress, GetHostOamDebugRequestBase, GetHostOamDebugResponseBase>
        {
            public GetHostOamDebug_IDField_LinkMacFieldDescriptor() : base("LinkMac", "Link MAC","The link") { }
            public override Utilities.MacAddress GetValue(GetHostOamDebugRequestBase parent)
            {
                return parent.LinkMac;
            }
            public override void SetValue(GetHostOamDebugRequestBase parent, Utilities.MacAddress value)
            {
                parent.LinkMac = value;
            }

            public override Utilities.MacAddress GetValue(GetHostOamDebugResponseBase parent)
            {
                return parent.LinkMac;
            }
            public override void SetValue(GetHostOamDebugResponseBase parent, Utilities.MacAddress value)
            {
                parent.LinkMac = value;
            }
        }

        /// <summary>
        /// Two-type form, since DebugActive lives only on the response base.
        /// </summary>
        internal class GetHostOamDebug_Response_DebugActiveFieldDescriptor : FieldDescriptor<bool, GetHostOamDebugResponseBase>
        {
            public GetHostOamDebug_Response_DebugActiveFieldDescriptor() : base("DebugActive", "Debug Active","On / Off") { }
            public override bool GetValue(GetHostOamDebugResponseBase parent)
            {
                return parent.DebugActive;
            }
            public override void SetValue(GetHostOamDebugResponseBase parent, bool value)
            {
                parent.DebugActive = value;
            }
        }

    #endregion
}
