/*
 * Describes message 369 to the message framework: its request and response types, names, category,
 * field layout and conversions to message 368. Fields are read or written through the nested
 * descriptors. Each takes an untyped parent, tries each known message type in turn and uses the
 * first one the parent's type is assignable to. Port is the ID field shared by all four
 * number-of-links messages, while MaxLinks is handled only on the Set request and the Get
 * response. The converters just call ToGetResponse and ToGetRequest on the message objects.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message descriptor for SetNumberOfLinks / GetNumberOfLinks messages.
    /// </summary>
    internal sealed class SetNumberOfLinksDescriptor : MessageDescriptor
    {
        #region MessageDescriptor property accessors

        /// <summary>
        /// RequestType and ResponseType name the Set pair, so ID 369 is tied to
        /// SetNumberOfLinksRequest and SetNumberOfLinksResponse.
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(SetNumberOfLinksRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetNumberOfLinksResponse); }
        }

        /// <summary>
        /// 369 identifies this Set pair. The converters below name 368 as the ID of the message
        /// they produce.
        /// </summary>
        public override ushort MessageID
        {
            get { return 369; }
        }

        public override string ShortName
        {
            get { return "SetNumberOfLinks"; }
        }

        public override string LongName
        {
            get { return "Set Number of Links"; }
        }

        public override string Description
        {
            get { return "Control maximum number of OLT links"; }
        }

        public override ICategory Category
        {
            get { return Categories.NetworkParams; }
        }

        /// <summary>
        /// Turns a Set request into a Get response. A new converter array is built on each read of
        /// this property.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetNumberOfLinksRequest, GetNumberOfLinksResponse>(
                        "To Get Number of Links Response", 368,
                            ToGetResponse)
                };
            }
        }

        /// <summary>
        /// Turns a Set response into a Get request through the message's ToGetRequest. As above,
        /// each read returns a new array.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetNumberOfLinksResponse, GetNumberOfLinksRequest>(
                        "To Get Number of Links Request", 368,
                            ToGetRequest)
                };
            }
        }

        #region Message converter forwarding functions

        /// <summary>
        /// Static forwarders give MessageConverter a plain delegate. What gets copied is decided by
        /// the message classes' own methods, not here.
        /// </summary>
        private static GetNumberOfLinksResponse ToGetResponse(SetNumberOfLinksRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetNumberOfLinksRequest ToGetRequest(SetNumberOfLinksResponse source)
        {
            return source.ToGetRequest();
        }
        
        #endregion

        #endregion

        /// <summary>
        /// Lists Port plus MaxLinks, with Port as the only ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new MaxLinksResponseFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor()
            };
        }

        /// <summary>
        /// The request lists MaxLinks because it is the Set message. The response lists only Port,
        /// so asking MaxLinksResponseFieldDescriptor for a value on a Set response would throw.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new MaxLinksResponseFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
            };
        }
        
        #region Field Descriptors

        /// <summary>
        /// Reads and writes Port on every number-of-links message, whether Get or Set, request or
        /// response.
        /// </summary>
        private class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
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
            /// Null is rejected before any type test. Each IsAssignableFrom test also accepts
            /// subclasses, so the order of the tests decides which cast is used; a parent of none
            /// of the four types ends in ArgumentException. Example: a GetNumberOfLinksResponse
            /// fails the first test and returns from the second.
            /// </summary>
            public override PortLabel GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetNumberOfLinksRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetNumberOfLinksRequest)parent).Port;
                if (parent != null && typeof(GetNumberOfLinksResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetNumberOfLinksResponse)parent).Port;
                if (parent != null && typeof(SetNumberOfLinksRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetNumberOfLinksRequest)parent).Port;
                if (parent != null && typeof(SetNumberOfLinksResponse).IsAssignableFrom(parent.GetType()))
                    return ((SetNumberOfLinksResponse)parent).Port;
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same dispatch as GetValue. Only the first matching branch assigns, and an
            /// unknown type throws without changing anything.
            /// </summary>
            public override void SetValue(Object parent, PortLabel value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetNumberOfLinksRequest).IsAssignableFrom(parent.GetType()))
                    ((GetNumberOfLinksRequest)parent).Port = value;
                else if (parent != null && typeof(GetNumberOfLinksResponse).IsAssignableFrom(parent.GetType()))
                    ((GetNumberOfLinksResponse)parent).Port = value;
                else if (parent != null && typeof(SetNumberOfLinksRequest).IsAssignableFrom(parent.GetType()))
                    ((SetNumberOfLinksRequest)parent).Port = value;
                else if (parent != null && typeof(SetNumberOfLinksResponse).IsAssignableFrom(parent.GetType()))
                    ((SetNumberOfLinksResponse)parent).Port = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// MaxLinks is an unsigned 16-bit value, so it ranges from 0 to 65535 and, being a value
        /// type, is never null.
        /// </summary>
        private class MaxLinksResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "MaxLinks"; }
            }

            public override string LongName
            {
                get { return "Max Links"; }
            }

            public override string Description
            {
                get { return "Maximum number of links OLT will allow"; }
            }

            /// <summary>
            /// Only GetNumberOfLinksResponse and SetNumberOfLinksRequest are tried. A Get request
            /// or a Set response falls through to ArgumentException.
            /// </summary>
            public override ushort GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetNumberOfLinksResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetNumberOfLinksResponse)parent).MaxLinks;
                if (parent != null && typeof(SetNumberOfLinksRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetNumberOfLinksRequest)parent).MaxLinks;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes through the MaxLinks property of the matched message. Because the parameter
            /// is a ushort, a value outside 0 to 65535 cannot arrive here.
            /// </summary>
            public override void SetValue(Object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetNumberOfLinksResponse).IsAssignableFrom(parent.GetType()))
                    ((GetNumberOfLinksResponse)parent).MaxLinks = value;
                else if (parent != null && typeof(SetNumberOfLinksRequest).IsAssignableFrom(parent.GetType()))
                    ((SetNumberOfLinksRequest)parent).MaxLinks = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        #endregion
    }
}
