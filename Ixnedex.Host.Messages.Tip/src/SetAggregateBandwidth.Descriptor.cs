/*
 * Describes the set-aggregate-bandwidth message, ID 0x173, to the message framework and links it
 * to the get-aggregate-bandwidth messages. The set request carries a port and its shaping
 * parameters, while the set response carries only the port, which is also the ID field. Converters
 * turn a set request into a get response and a set response into a get request. Each one calls a
 * conversion method on the message itself. The port descriptor accepts all four get and set
 * message types, and the parameter descriptor accepts the two that hold parameters. This lets one
 * descriptor read a field on either side of a conversion.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class SetAggregateBandwidthDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(SetAggregateBandwidthRequest); } }
        public override Type ResponseType { get { return typeof(SetAggregateBandwidthResponse); } }

        public override ushort MessageID { get { return 0x173; } }
        public override string ShortName { get { return "SetAggregateBandwidth"; } }
        public override string LongName { get { return "Set Aggregate Bandwidth"; } }
        public override string Description { get { return "Manage egress aggregate bandwidth limit on an OLT port"; } }
        public override ICategory Category { get { return Categories.SlaControl; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Lets a set request be turned into a get response, through the ToGetResponse
                // adapter below and SetAggregateBandwidthRequest.ToGetResponse.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetAggregateBandwidthRequest, GetAggregateBandwidthResponse>(
                        "To Get Aggregate Bandwidth Response", 0x172,
                        new MessagePartConverter<SetAggregateBandwidthRequest, GetAggregateBandwidthResponse>(ToGetResponse))
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A set response, which holds only the port, is converted the other way, into a
                // get request.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetAggregateBandwidthResponse, GetAggregateBandwidthRequest>(
                        "To Get Aggregate Bandwidth Request", 0x172,
                        new MessagePartConverter<SetAggregateBandwidthResponse, GetAggregateBandwidthRequest>(ToGetRequest))
                };
            }
        }

        /// <summary>
        /// Static adapters that the MessagePartConverter delegates are built from; each only
        /// forwards to the message's own conversion method.
        /// </summary>
        private static GetAggregateBandwidthResponse ToGetResponse(SetAggregateBandwidthRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetAggregateBandwidthRequest ToGetRequest(SetAggregateBandwidthResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new ParamResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Port is the only ID field, so it is the value that must match between a request and its
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// Param belongs to the request side only, since GetResponseFields lists just the port for
        /// the set response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new ParamResponseFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// Handles both get and set messages, so one descriptor reads the port on either side of a
        /// conversion. The type checks run in order and the first match wins; any other parent type
        /// throws ArgumentException.
        /// </summary>
        private sealed class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName { get { return "Port"; } }
            public override string LongName { get { return "Port"; } }
            public override string Description { get { return "OLT EPON/NNI port to control"; } }

            public override PortLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetAggregateBandwidthRequest)
                {
                    return ((GetAggregateBandwidthRequest)parent).Port;
                }

                if (parent is GetAggregateBandwidthResponse)
                {
                    return ((GetAggregateBandwidthResponse)parent).Port;
                }

                if (parent is SetAggregateBandwidthRequest)
                {
                    return ((SetAggregateBandwidthRequest)parent).Port;
                }

                if (parent is SetAggregateBandwidthResponse)
                {
                    return ((SetAggregateBandwidthResponse)parent).Port;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A null value is passed straight to the chosen message's Port setter, and that setter
            /// decides whether to accept it.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetAggregateBandwidthRequest)
                {
                    ((GetAggregateBandwidthRequest)parent).Port = value;
                    return;
                }

                if (parent is GetAggregateBandwidthResponse)
                {
                    ((GetAggregateBandwidthResponse)parent).Port = value;
                    return;
                }

                if (parent is SetAggregateBandwidthRequest)
                {
                    ((SetAggregateBandwidthRequest)parent).Port = value;
                    return;
                }

                if (parent is SetAggregateBandwidthResponse)
                {
                    ((SetAggregateBandwidthResponse)parent).Port = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Only GetAggregateBandwidthResponse and SetAggregateBandwidthRequest hold parameters; a
        /// get request or a set response throws ArgumentException here.
        /// </summary>
        private sealed class ParamResponseFieldDescriptor : FieldDescriptor<AggregateBandwidthParams>
        {
            public override string ShortName { get { return "Param"; } }
            public override string LongName { get { return "Param"; } }
            public override string Description { get { return "Aggregate shaping parameters"; } }

            public override AggregateBandwidthParams GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetAggregateBandwidthResponse)
                {
                    return ((GetAggregateBandwidthResponse)parent).Param;
                }

                if (parent is SetAggregateBandwidthRequest)
                {
                    return ((SetAggregateBandwidthRequest)parent).Param;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue: it accepts the same two message types and leaves any null check on
            /// value to their Param setters.
            /// </summary>
            public override void SetValue(object parent, AggregateBandwidthParams value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetAggregateBandwidthResponse)
                {
                    ((GetAggregateBandwidthResponse)parent).Param = value;
                    return;
                }

                if (parent is SetAggregateBandwidthRequest)
                {
                    ((SetAggregateBandwidthRequest)parent).Param = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
