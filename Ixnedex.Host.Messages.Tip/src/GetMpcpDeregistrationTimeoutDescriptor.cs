/*
 * Describes the MPCP deregistration timeout read exchange to the message framework. It names the
 * request and response types, the message ID, the display text and the category, and it supplies
 * converters and per-field accessors. The converters turn a read into the matching write, so a Get
 * response becomes a Set request that carries the same WaitTime. The two nested field descriptors
 * read and write fields on object-typed message parents and pick the cast from the runtime type.
 * Port is reachable on all four Get and Set request and response types, while WaitTime is
 * reachable on only two of them.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class GetMpcpDeregistrationTimeoutDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetMpcpDeregistrationTimeoutRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetMpcpDeregistrationTimeoutResponse); }
        }

        public override UInt16 MessageID
        {
            // The enum member is cast to the UInt16 the framework expects. It is the same value
            // that the Get request and Get response return from IMessagePart.MessageID, and this
            // match is what ties the descriptor to those types.
            get { return (ushort)Ixnedex.Host.Messages.Tip.MessageID.GetMpcpDeregistrationTimeout; }
        }

        public override string ShortName
        {
            get { return "GetMpcpDeregistrationTimeout"; }
        }

        public override string LongName
        {
            get { return "Get MPCP Deregistration Timeout"; }
        }

        public override string Description
        {
            get { return "Determines how long to wait before deregistering an ONU that is not sending MPCP reports"; }
        }

        public override ICategory Category
        {
            get { return Ixnedex.Host.Messages.Tip.Categories.NetworkParams; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // The converter is tagged with the Set message ID because it produces a
            // SetMpcpDeregistrationTimeoutResponse. ToSetResponse copies only a clone of Port,
            // since the Get request has no WaitTime to carry over.
            get { return new IMessageConverter[] { new MessageConverter<GetMpcpDeregistrationTimeoutRequest, SetMpcpDeregistrationTimeoutResponse>("To Set MPCP Deregistration Timeout Response", (ushort)Ixnedex.Host.Messages.Tip.MessageID.SetMpcpDeregistrationTimeout, ToSetResponse) }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // A Get response with Port P and WaitTime 500 becomes a Set request holding a clone of
            // P and WaitTime 500, so the value read from a port can be written back unchanged.
            get { return new IMessageConverter[] { new MessageConverter<GetMpcpDeregistrationTimeoutResponse, SetMpcpDeregistrationTimeoutRequest>("To Set MPCP Deregistration Timeout Request", (ushort)Ixnedex.Host.Messages.Tip.MessageID.SetMpcpDeregistrationTimeout, ToSetRequest) }; }
        }

        static SetMpcpDeregistrationTimeoutResponse ToSetResponse(GetMpcpDeregistrationTimeoutRequest source)
        {
            return source.ToSetResponse();
        }

        static SetMpcpDeregistrationTimeoutRequest ToSetRequest(GetMpcpDeregistrationTimeoutResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Each call builds a new array and new descriptor instances.
            return new IFieldDescriptor[] { new PortIDFieldDescriptor(), new WaitTimeResponseFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Port is the only ID field. Each Send result compares the response Port with the
            // request Port and throws IDFieldMismatchException when they differ.
            return new IFieldDescriptor[] { new PortIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries only Port, and WaitTime appears only in the response. This
            // matches the packed sizes: a PortLabel alone for the request, and a PortLabel plus 4
            // bytes for the response.
            return new IFieldDescriptor[] { new PortIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new PortIDFieldDescriptor(), new WaitTimeResponseFieldDescriptor() };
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
            /// Tests the parent against each message type that has a Port and casts to the first
            /// match. A null parent throws ArgumentNullException, and an object of any other type
            /// throws ArgumentException.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.PortLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetMpcpDeregistrationTimeoutRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetMpcpDeregistrationTimeoutRequest)parent).Port;
                }

                if (parent != null && typeof(GetMpcpDeregistrationTimeoutResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetMpcpDeregistrationTimeoutResponse)parent).Port;
                }

                if (parent != null && typeof(SetMpcpDeregistrationTimeoutRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetMpcpDeregistrationTimeoutRequest)parent).Port;
                }

                if (parent != null && typeof(SetMpcpDeregistrationTimeoutResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetMpcpDeregistrationTimeoutResponse)parent).Port;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Dispatches the same way as GetValue. On the Get request, Get response and Set
            /// request, a null value is rejected by the Port setter with ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetMpcpDeregistrationTimeoutRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetMpcpDeregistrationTimeoutRequest)parent).Port = value;
                    return;
                }

                if (parent != null && typeof(GetMpcpDeregistrationTimeoutResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetMpcpDeregistrationTimeoutResponse)parent).Port = value;
                    return;
                }

                if (parent != null && typeof(SetMpcpDeregistrationTimeoutRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetMpcpDeregistrationTimeoutRequest)parent).Port = value;
                    return;
                }

                if (parent != null && typeof(SetMpcpDeregistrationTimeoutResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetMpcpDeregistrationTimeoutResponse)parent).Port = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// WaitTime exists only on the Get response and the Set request. This descriptor therefore
        /// throws ArgumentException for a Get request or Set response parent, even though the Port
        /// descriptor accepts both.
        /// </summary>
        class WaitTimeResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName
            {
                get { return "WaitTime"; }
            }

            public override string LongName
            {
                get { return "Wait Time"; }
            }

            public override string Description
            {
                get { return "Milliseconds to wait before deregistering ONU. Set to zero to immediately deregister"; }
            }

            /// <summary>
            /// Returns the raw UInt32 with no scaling, in the range 0 to 4294967295 milliseconds. A
            /// value of 0 passes through unchanged, which the field description reads as immediate
            /// deregistration.
            /// </summary>
            public override UInt32 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetMpcpDeregistrationTimeoutResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetMpcpDeregistrationTimeoutResponse)parent).WaitTime;
                }

                if (parent != null && typeof(SetMpcpDeregistrationTimeoutRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetMpcpDeregistrationTimeoutRequest)parent).WaitTime;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Any UInt32 is accepted because the WaitTime setters store the value without checks.
            /// For example, 30000 is stored as 30000 milliseconds and later packed as 4 bytes.
            /// </summary>
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetMpcpDeregistrationTimeoutResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetMpcpDeregistrationTimeoutResponse)parent).WaitTime = value;
                    return;
                }

                if (parent != null && typeof(SetMpcpDeregistrationTimeoutRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetMpcpDeregistrationTimeoutRequest)parent).WaitTime = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
