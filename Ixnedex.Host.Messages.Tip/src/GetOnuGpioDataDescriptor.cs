/*
 * Describes the get-ONU-GPIO-data message (ID 93) to the message framework: which request and
 * response classes it uses, its display names and category, and how each field is read from or
 * written to a message object. The converters let the framework turn a get request into a set
 * response and a get response into a set request, by calling conversion methods on those message
 * objects. The three nested field descriptors each accept several of the get and set message types
 * and test the parent's type in turn, so one descriptor can serve a message and its converted
 * form. None of these classes hold state, and each field list builds fresh descriptor instances
 * every time it is enumerated.
 */
using System;
using System.Collections.Generic;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Apart from the converter properties, every override returns a fixed value, so instances are
    /// interchangeable and carry no per-message data.
    /// </summary>
    internal sealed class GetOnuGpioDataDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetOnuGpioDataRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetOnuGpioDataResponse); }
        }

        /// <summary>
        /// 93 is also the target ID that SetOnuGpioDataDescriptor's converters give when producing
        /// get messages, so a change here must be matched there.
        /// </summary>
        public override ushort MessageID
        {
            get { return 93; }
        }

        public override string ShortName
        {
            get { return "GetOnuGpioData"; }
        }

        public override string LongName
        {
            get { return "Get ONU GPIO Data"; }
        }

        public override string Description
        {
            get { return "ONU GPIO data"; }
        }

        public override ICategory Category
        {
            get { return Categories.OnuLowLevel; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Converts a get request into a response of message 94, the set message whose
                // descriptor reports that ID. Request and response roles cross over because the
                // get request and the set response carry the same two fields, Onu and
                // RequestPorts.
                yield return new MessageConverter<
                    GetOnuGpioDataRequest,
                    SetOnuGpioDataResponse
                >(
                    "To Set ONU GPIO Data Response",
                    94,
                    ToSetResponse
                );
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A get response holds Onu, RequestPorts and ReqPortsStatus, the same three fields
                // that a SetOnuGpioDataRequest holds, so it converts into that request type for
                // message 94.
                yield return new MessageConverter<
                    GetOnuGpioDataResponse,
                    SetOnuGpioDataRequest
                >(
                    "To Set ONU GPIO Data Request",
                    94,
                    ToSetRequest
                );
            }
        }

        /// <summary>
        /// Method-group target for the request converter; all conversion work is in
        /// GetOnuGpioDataRequest.ToSetResponse.
        /// </summary>
        private static SetOnuGpioDataResponse ToSetResponse(GetOnuGpioDataRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOnuGpioDataRequest ToSetRequest(GetOnuGpioDataResponse source)
        {
            return source.ToSetRequest();
        }
        
        /// <summary>
        /// ReqPortsStatus appears here and in the response list only, because its descriptor
        /// accepts a GetOnuGpioDataResponse but throws ArgumentException for a
        /// GetOnuGpioDataRequest.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new OnuIDFieldDescriptor();
            yield return new RequestPortsIDFieldDescriptor();
            yield return new ReqPortsStatusResponseFieldDescriptor();
        }

        /// <summary>
        /// Onu and RequestPorts are the fields that identify an exchange; the set message's
        /// SendResult checks that these same two match between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new OnuIDFieldDescriptor();
            yield return new RequestPortsIDFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new OnuIDFieldDescriptor();
            yield return new RequestPortsIDFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new OnuIDFieldDescriptor();
            yield return new RequestPortsIDFieldDescriptor();
            yield return new ReqPortsStatusResponseFieldDescriptor();
        }

        /// <summary>
        /// Reads and writes Onu on any of the four get and set message types, so the field stays
        /// usable on a message both before and after conversion.
        /// </summary>
        private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "Onu"; }
            }

            public override string LongName
            {
                get { return "ONU"; }
            }

            public override string Description
            {
                get { return "ONU"; }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException and a parent of any other type throws
            /// ArgumentException. IsAssignableFrom also accepts subclasses of the tested types.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");


                if (parent != null
                    && typeof(GetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    return ((GetOnuGpioDataRequest)parent).Onu;

                if (parent != null
                    && typeof(GetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    return ((GetOnuGpioDataResponse)parent).Onu;

                if (parent != null
                    && typeof(SetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    return ((SetOnuGpioDataRequest)parent).Onu;

                if (parent != null
                    && typeof(SetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    return ((SetOnuGpioDataResponse)parent).Onu;

                throw new ArgumentException("parent was not of correct type for this field");
            }


            /// <summary>
            /// Uses the same type tests as GetValue, but as an else-if chain so only one assignment
            /// runs. The value passes through the target's Onu setter, and the set classes' setters
            /// throw ArgumentNullException when the value is null.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");


                if (parent != null
                    && typeof(GetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    ((GetOnuGpioDataRequest)parent).Onu = value;

                else if (parent != null
                    && typeof(GetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    ((GetOnuGpioDataResponse)parent).Onu = value;

                else if (parent != null
                    && typeof(SetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    ((SetOnuGpioDataRequest)parent).Onu = value;

                else if (parent != null
                    && typeof(SetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    ((SetOnuGpioDataResponse)parent).Onu = value;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// RequestPorts is a UInt32 held by all four message types and is treated as an ID field;
        /// the set classes' conversions copy it across unchanged.
        /// </summary>
        private class RequestPortsIDFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName
            {
                get { return "RequestPorts"; }
            }

            public override string LongName
            {
                get { return "Request Ports"; }
            }

            public override string Description
            {
                get { return "Ports to request status for"; }
            }

            /// <summary>
            /// Lookup order and failure cases are the same as in OnuIDFieldDescriptor.GetValue.
            /// </summary>
            public override UInt32 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");


                if (parent != null
                    && typeof(GetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    return ((GetOnuGpioDataRequest)parent).RequestPorts;

                if (parent != null
                    && typeof(GetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    return ((GetOnuGpioDataResponse)parent).RequestPorts;

                if (parent != null
                    && typeof(SetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    return ((SetOnuGpioDataRequest)parent).RequestPorts;

                if (parent != null
                    && typeof(SetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    return ((SetOnuGpioDataResponse)parent).RequestPorts;

                throw new ArgumentException("parent was not of correct type for this field");
            }


            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");


                if (parent != null
                    && typeof(GetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    ((GetOnuGpioDataRequest)parent).RequestPorts = value;

                else if (parent != null
                    && typeof(GetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    ((GetOnuGpioDataResponse)parent).RequestPorts = value;

                else if (parent != null
                    && typeof(SetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    ((SetOnuGpioDataRequest)parent).RequestPorts = value;

                else if (parent != null
                    && typeof(SetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    ((SetOnuGpioDataResponse)parent).RequestPorts = value;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// Only GetOnuGpioDataResponse and SetOnuGpioDataRequest hold ReqPortsStatus, so these are
        /// the only two types accepted. For that reason the field is left out of the request and ID
        /// lists above.
        /// </summary>
        private class ReqPortsStatusResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName
            {
                get { return "ReqPortsStatus"; }
            }

            public override string LongName
            {
                get { return "Req Ports Status"; }
            }

            public override string Description
            {
                get { return "Returned status data"; }
            }

            public override UInt32 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");


                if (parent != null
                    && typeof(GetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    return ((GetOnuGpioDataResponse)parent).ReqPortsStatus;

                if (parent != null
                    && typeof(SetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    return ((SetOnuGpioDataRequest)parent).ReqPortsStatus;

                // Reached for a get request, a set response or any unrelated type.
                throw new ArgumentException("parent was not of correct type for this field");
            }


            /// <summary>
            /// For example, setting 5 on a SetOnuGpioDataRequest stores it in ReqPortsStatus, and
            /// that request's Pack then writes it as its last 4 bytes.
            /// </summary>
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");


                if (parent != null
                    && typeof(GetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    ((GetOnuGpioDataResponse)parent).ReqPortsStatus = value;

                else if (parent != null
                    && typeof(SetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    ((SetOnuGpioDataRequest)parent).ReqPortsStatus = value;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        
    }
}
