/*
 * Describes the discovery parameter write exchange to the message framework. The request carries
 * Port, Frequency and WindowSize, while the response carries only Port. The converters turn a
 * write into the matching read: a Set request becomes a Get response and a Set response becomes a
 * Get request, each tagged with the Get message ID. The nested field descriptors give typed get
 * and set access to each field on object-typed message parents. They choose the cast by the
 * parent's runtime type and throw for types that lack the field.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class SetDiscoveryParametersDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(SetDiscoveryParametersRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetDiscoveryParametersResponse); }
        }

        public override UInt16 MessageID
        {
            // Cast from the shared MessageID enum to the UInt16 that the descriptor exposes as the
            // message ID.
            get { return (ushort)Ixnedex.Host.Messages.Tip.MessageID.SetDiscoveryParameters; }
        }

        public override string ShortName
        {
            get { return "SetDiscoveryParameters"; }
        }

        public override string LongName
        {
            get { return "Set Discovery Parameters"; }
        }

        public override string Description
        {
            get { return "This command sets the parameters which control the discovery process"; }
        }

        public override ICategory Category
        {
            // Shares the NetworkParams category with the MPCP deregistration timeout descriptor.
            get { return Ixnedex.Host.Messages.Tip.Categories.NetworkParams; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // The converter turns a Set request into a Get response and is tagged with the Get
            // message ID because that is the type it produces. The copying itself is done by the
            // request's ToGetResponse.
            get { return new IMessageConverter[] { new MessageConverter<SetDiscoveryParametersRequest, GetDiscoveryParametersResponse>("To Get Discovery Parameters Response", (ushort)Ixnedex.Host.Messages.Tip.MessageID.GetDiscoveryParameters, ToGetResponse) }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // Turns a Set response into a Get request, again tagged with the Get message ID. The
            // response's ToGetRequest builds the result.
            get { return new IMessageConverter[] { new MessageConverter<SetDiscoveryParametersResponse, GetDiscoveryParametersRequest>("To Get Discovery Parameters Request", (ushort)Ixnedex.Host.Messages.Tip.MessageID.GetDiscoveryParameters, ToGetRequest) }; }
        }

        static GetDiscoveryParametersResponse ToGetResponse(SetDiscoveryParametersRequest source)
        {
            return source.ToGetResponse();
        }

        static GetDiscoveryParametersRequest ToGetRequest(SetDiscoveryParametersResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists every field the exchange carries in either direction, with Port first, then
            // Frequency and WindowSize. Each call returns new descriptor instances.
            return new IFieldDescriptor[] { new PortIDFieldDescriptor(), new FrequencyResponseFieldDescriptor(), new WindowSizeResponseFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Port alone selects which OLT EPON port the exchange targets, so it is the only ID
            // field.
            return new IFieldDescriptor[] { new PortIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // A write sends all three values, so the request fields are the same as the full list.
            return new IFieldDescriptor[] { new PortIDFieldDescriptor(), new FrequencyResponseFieldDescriptor(), new WindowSizeResponseFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response carries only Port. The Frequency and WindowSize descriptors reject a
            // SetDiscoveryParametersResponse parent with ArgumentException.
            return new IFieldDescriptor[] { new PortIDFieldDescriptor() };
        }
        class PortIDFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PortLabel>
        {
            public override string ShortName
            {
                get { return "Port"; }
            }

            public override string LongName
            {
                get { return "Port"; }
            }

            public override string Description
            {
                get { return "OLT EPON port to control"; }
            }

            /// <summary>
            /// Returns Port from the Get request, Get response, Set request or Set response,
            /// testing them in that order. A null parent throws ArgumentNullException, and any
            /// other type throws ArgumentException.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.PortLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetDiscoveryParametersRequest)parent).Port;
                }

                if (parent != null && typeof(GetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetDiscoveryParametersResponse)parent).Port;
                }

                if (parent != null && typeof(SetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetDiscoveryParametersRequest)parent).Port;
                }

                if (parent != null && typeof(SetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetDiscoveryParametersResponse)parent).Port;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue with the same type order and the same exceptions. The value is
            /// handed to the matching Port setter, and the method returns right after the first
            /// match.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDiscoveryParametersRequest)parent).Port = value;
                    return;
                }

                if (parent != null && typeof(GetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDiscoveryParametersResponse)parent).Port = value;
                    return;
                }

                if (parent != null && typeof(SetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetDiscoveryParametersRequest)parent).Port = value;
                    return;
                }

                if (parent != null && typeof(SetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetDiscoveryParametersResponse)parent).Port = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Frequency lives only on the Get response and the Set request, the two types that carry
        /// the discovery values rather than just the port.
        /// </summary>
        class FrequencyResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "Frequency"; }
            }

            public override string LongName
            {
                get { return "Frequency"; }
            }

            public override string Description
            {
                get { return "How often to send a discovery gate for ONU's to register in. Units in milliseconds. To disable discovery set to zero"; }
            }

            /// <summary>
            /// Reads the UInt16 as stored, so the range is 0 to 65535 milliseconds. The description
            /// states that 0 disables discovery, and this accessor passes 0 through like any other
            /// value.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetDiscoveryParametersResponse)parent).Frequency;
                }

                if (parent != null && typeof(SetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetDiscoveryParametersRequest)parent).Frequency;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes any UInt16 with no range check here. For example, 1000 asks for a discovery
            /// gate every 1000 milliseconds according to the description. A Get request or Set
            /// response parent throws ArgumentException rather than being skipped.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDiscoveryParametersResponse)parent).Frequency = value;
                    return;
                }

                if (parent != null && typeof(SetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetDiscoveryParametersRequest)parent).Frequency = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// WindowSize is carried as a UInt32 on the same two types as Frequency.
        /// </summary>
        class WindowSizeResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName
            {
                get { return "WindowSize"; }
            }

            public override string LongName
            {
                get { return "Window Size"; }
            }

            public override string Description
            {
                get { return "Discovery window size"; }
            }

            /// <summary>
            /// Returns WindowSize from a Get response or Set request. A null parent throws
            /// ArgumentNullException, and every other type, including the Port-only Get request and
            /// Set response, throws ArgumentException.
            /// </summary>
            public override UInt32 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetDiscoveryParametersResponse)parent).WindowSize;
                }

                if (parent != null && typeof(SetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetDiscoveryParametersRequest)parent).WindowSize;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Follows the same dispatch as GetValue. Because Frequency and WindowSize accept only
            /// the same two types, copying every descriptor from GetAllFields onto a Get request
            /// succeeds for Port and then throws at Frequency.
            /// </summary>
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDiscoveryParametersResponse)parent).WindowSize = value;
                    return;
                }

                if (parent != null && typeof(SetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetDiscoveryParametersRequest)parent).WindowSize = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
