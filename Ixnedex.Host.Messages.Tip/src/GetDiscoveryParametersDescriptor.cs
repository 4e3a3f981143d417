/*
 * Describes the get-discovery-parameters exchange to the message framework: which request and
 * response classes it pairs, its message ID, display names, category, the fields it exposes and
 * how each message converts into the matching set message. Three nested field descriptors each
 * read and write one property on a message object passed in as an untyped parent, and they pick
 * the concrete class by a type test. The Get...Fields methods decide which of those descriptors
 * apply to the request, the response and the identifying key. The converters delegate to
 * ToSetResponse and ToSetRequest on the message classes.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip.Structures.Conversion;
using Ixnedex.Host.PropertyManagement;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetDiscoveryParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Reads and writes the Port property on any of the four discovery message classes (get and
        /// set, request and response), so one descriptor serves as the shared identifying field
        /// across both exchanges.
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
            /// Tests the parent against each supported class in turn and returns the Port of the
            /// first match. A null parent throws ArgumentNullException and an object of any other
            /// class throws ArgumentException, so callers must pass one of the four discovery
            /// messages.
            /// </summary>
            public override PortLabel GetValue(object parent)
            {
                if(parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                // All four message classes are sealed, so each IsAssignableFrom test here amounts
                // to an exact type match.
                if(parent != null && typeof(GetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetDiscoveryParametersRequest)parent).Port;
                }
                if(parent != null && typeof(GetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetDiscoveryParametersResponse)parent).Port;
                }
                if(parent != null && typeof(SetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetDiscoveryParametersRequest)parent).Port;
                }
                if(parent != null && typeof(SetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetDiscoveryParametersResponse)parent).Port;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue with the same four type tests. The assignment goes through each
            /// class's Port setter, which throws ArgumentNullException when value is null.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if(parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDiscoveryParametersRequest)parent).Port = value;
                    return;
                }
                if(parent != null && typeof(GetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDiscoveryParametersResponse)parent).Port = value;
                    return;
                }
                if(parent != null && typeof(SetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetDiscoveryParametersRequest)parent).Port = value;
                    return;
                }
                if(parent != null && typeof(SetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetDiscoveryParametersResponse)parent).Port = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes Frequency only on GetDiscoveryParametersResponse and
        /// SetDiscoveryParametersRequest, the two classes that carry it; passing a get request or a
        /// set response ends in ArgumentException. The value is a UInt16, so the longest interval
        /// it can hold is 65535, and zero is the value the description gives for turning discovery
        /// off.
        /// </summary>
        private class FrequencyResponseFieldDescriptor : FieldDescriptor<UInt16>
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

            public override UInt16 GetValue(object parent)
            {
                if(parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetDiscoveryParametersResponse)parent).Frequency;
                }
                if(parent != null && typeof(SetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetDiscoveryParametersRequest)parent).Frequency;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if(parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDiscoveryParametersResponse)parent).Frequency = value;
                    return;
                }
                if(parent != null && typeof(SetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetDiscoveryParametersRequest)parent).Frequency = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Follows the same pattern as the frequency descriptor but for the UInt32 WindowSize, and
        /// is again limited to the get response and the set request.
        /// </summary>
        private class WindowSizeResponseFieldDescriptor : FieldDescriptor<UInt32>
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

            public override UInt32 GetValue(object parent)
            {
                if(parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetDiscoveryParametersResponse)parent).WindowSize;
                }
                if(parent != null && typeof(SetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetDiscoveryParametersRequest)parent).WindowSize;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt32 value)
            {
                if(parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetDiscoveryParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDiscoveryParametersResponse)parent).WindowSize = value;
                    return;
                }
                if(parent != null && typeof(SetDiscoveryParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetDiscoveryParametersRequest)parent).WindowSize = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override Type RequestType
        {
            get { return typeof(GetDiscoveryParametersRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetDiscoveryParametersResponse); }
        }

        /// <summary>
        /// 0x16C matches the MessageID that both the get request and the get response report
        /// through IMessagePart; the converters below target 0x16D, the ID of the set pair.
        /// </summary>
        public override System.UInt16 MessageID
        {
            get { return (ushort)0x16C; }
        }

        public override string ShortName
        {
            get { return "GetDiscoveryParameters"; }
        }

        public override string LongName
        {
            get { return "Get Discovery Parameters"; }
        }

        public override string Description
        {
            get { return "This command sets the parameters which control the discovery process"; }
        }

        public override ICategory Category
        {
            get { return Categories.NetworkParams; }
        }

        /// <summary>
        /// Offers one conversion for a get request: it becomes a set response for the same port via
        /// ToSetResponse, with message ID 0x16D. A new array and a new converter are built on every
        /// read of this property.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] 
                { 
                    new MessageConverter<GetDiscoveryParametersRequest, SetDiscoveryParametersResponse>
                        (   "To Set Discovery Parameters Response",
                            (ushort)0x16D,
                            ToSetResponse   
                        )               
                };
            }
        }

        /// <summary>
        /// Offers one conversion for a get response: it becomes a set request carrying the same
        /// port, frequency and window size, so the values read back from the OLT turn directly into
        /// a set request.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] 
                { 
                    new MessageConverter<GetDiscoveryParametersResponse, SetDiscoveryParametersRequest>
                        (   "To Set Discovery Parameters Request",
                            (ushort)0x16D,
                            ToSetRequest   
                        )               
                };
            }
        }

        /// <summary>
        /// Method-group adapters handed to the converters; each one forwards to the conversion
        /// method on its source message, which assigns Port.Clone() rather than the original port
        /// reference.
        /// </summary>
        private static SetDiscoveryParametersResponse ToSetResponse(GetDiscoveryParametersRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetDiscoveryParametersRequest ToSetRequest(GetDiscoveryParametersResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists all fields in the exchange. Each call creates fresh descriptor instances, and
        /// these hold no state of their own.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new PortIDFieldDescriptor(), 
                                            new FrequencyResponseFieldDescriptor(), 
                                            new WindowSizeResponseFieldDescriptor() };
        }

        /// <summary>
        /// Port alone identifies the message; the SendResult on the request side checks that this
        /// field matches between the request and the reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new PortIDFieldDescriptor() };
        }

        /// <summary>
        /// The get request carries only the port, so Frequency and WindowSize appear only in the
        /// response field list below.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new PortIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new PortIDFieldDescriptor(), 
                                            new FrequencyResponseFieldDescriptor(), 
                                            new WindowSizeResponseFieldDescriptor() };
        }
    }
}
