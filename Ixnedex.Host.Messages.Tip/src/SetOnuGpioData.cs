/*
 * Defines the set-ONU-GPIO-data message (ID 94). Its request carries an ONU MAC address, a
 * RequestPorts value and a ReqPortsStatus value, and its response echoes the first two. A request
 * is sent through an OltCommunication instance together with a fresh response object. SendResult
 * wraps the outcome and, on success, throws if the echoed Onu or RequestPorts differ from what was
 * sent. Both classes pack to a fixed binary layout of the MAC address followed by 4-byte unsigned
 * integers, and both can clone themselves or convert into the matching get message types. The
 * descriptor at the end exposes names, category, converters and field accessors to the message
 * framework, and those accessors accept both set and get types.
 */
using System;
using System.Collections.Generic;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    #region Request/Response
    
    /// <summary>
    /// GPIO Data from OLT to ONU
    /// </summary>
    public sealed class SetOnuGpioDataRequest
        : PackableBase, IMessageRequest, ICloneable, IEquatable<SetOnuGpioDataRequest>
    {
        /// <summary>
        /// Kept non-null: it is set in the constructor and guarded by the Onu setter, and Pack,
        /// Unpack, Equals and Clone all dereference it without checking.
        /// </summary>
        private MacAddress onu;
        /// <summary>
        /// Sent in the request and expected back unchanged in the response; SendResult treats a
        /// difference as an ID mismatch.
        /// </summary>
        private UInt32 requestPorts;
        /// <summary>
        /// Status data carried only by the request; the response has no matching field, so it is
        /// neither echoed nor checked.
        /// </summary>
        private UInt32 reqPortsStatus;
        
        /// <summary>
        /// Starts with a new MacAddress and zeroed integers, so a default instance can be unpacked
        /// into or packed straight away.
        /// </summary>
        public SetOnuGpioDataRequest()
        {
            this.onu = new MacAddress();
            this.requestPorts = 0;
            this.reqPortsStatus = 0;
        }

        /// <summary>
        /// Chains to the default constructor first and then assigns through the properties, so the
        /// Onu null check still applies and a null onu throws ArgumentNullException.
        /// </summary>
        public SetOnuGpioDataRequest(MacAddress onu, 
            UInt32 requestPorts, 
            UInt32 reqPortsStatus)
            : this()
        {
            this.Onu = onu;
            this.RequestPorts = requestPorts;
            this.ReqPortsStatus = reqPortsStatus;
        }


        /// <summary>
        /// ONU
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return this.onu;
            }
            set
            {
                // Rejecting null keeps Pack, Unpack, Equals and Clone away from a null reference.
                // The reference is stored as given, so the caller and this message share the same
                // MacAddress object.
                if (value == null)
                    throw new ArgumentNullException();

                this.onu = value;
            }
        }

        /// <summary>
        /// Request Ports
        /// </summary>
        public UInt32 RequestPorts
        {
            get
            {
                return this.requestPorts;
            }
            set
            {
                this.requestPorts = value;
            }
        }

        /// <summary>
        /// Req Ports Status
        /// </summary>
        public UInt32 ReqPortsStatus
        {
            get
            {
                return this.reqPortsStatus;
            }
            set
            {
                this.reqPortsStatus = value;
            }
        }

        /// <summary>
        /// Interface method from IMessagePart
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            // Same ID as SetOnuGpioDataDescriptor.MessageID and as the response class's MessageID
            // below, which ties both parts to one message type.
            get { return 94; }
        }


        /// <summary>
        /// Send the request, returning a SendResult representing the results of
        /// the send. If this method returns, no exceptions should be raised. If
        /// the send operation timed out, there will be no response values.
        /// </summary>
        /// <param name="olt">OltCommunication instance to perform the send
        /// operation on.</param>
        /// <returns>SendResult object containing the results of the send.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A new default response is handed to olt.Send. The SendResult constructor then checks
            // the raw result and can throw IDFieldMismatchException when the send succeeded but
            // the echoed IDs differ.
            return new SendResult(
                olt.Send(
                    this,
                    new SetOnuGpioDataResponse()
                )
            );
        }


        /// <summary>
        /// Send the request with the specified timeout.
        /// </summary>
        /// <param name="olt">OltCommunication instance to perform the send
        /// operation on.</param>
        /// <param name="timeout">Timeout for the send operation.</param>
        /// <returns>SendResult object containing the results of the send.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new SetOnuGpioDataResponse(),
                    timeout
                )
            );
        }

        /// <summary>
        /// Send the request with the specified timeout.
        /// </summary>
        /// <param name="olt">OltCommunication instance to perform the send
        /// operation on.</param>
        /// <param name="timeoutMs">Timeout in milliseconds. This value will be
        /// rounded to the nearest 100ms.</param>
        /// <returns>SendResult object containing the results of the send.</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new SetOnuGpioDataResponse(),
                    timeoutMs
                )
            );
        }

        /// <summary>
        /// This object will encapsulate all of the information about a message
        /// request and response. All successful Host-initiated requests will
        /// return an object of this type.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The check runs only when IsSuccess is true, since only then is there a response to
            /// compare. Onu is compared with MacAddress.Equals and RequestPorts by value. For
            /// example, a request with RequestPorts 3 answered with RequestPorts 5 throws "ID field
            /// mismatch! RequestPorts value was 3, is now 5". ReqPortsStatus is not compared
            /// because the response does not carry it.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess)
                {

                    if (!this.Request.Onu.Equals(this.Response.Onu))
                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! Onu value was {0}, is now {1}",
                                this.Request.Onu,
                                this.Response.Onu
                            )
                        );

                    if (!this.Request.RequestPorts.Equals(this.Response.RequestPorts))
                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! RequestPorts value was {0}, is now {1}",
                                this.Request.RequestPorts,
                                this.Response.RequestPorts
                            )
                        );

                }
                
            }
            
            /// <summary>
            /// Hides the base property with a typed view. The cast expects base.Request to be the
            /// SetOnuGpioDataRequest that the Send overloads passed to olt.Send, and the
            /// constructor above relies on this.
            /// </summary>
            new public SetOnuGpioDataRequest Request
            {
                get
                {
                    return (SetOnuGpioDataRequest)base.Request;
                }
            }

            /// <summary>
            /// Typed view of the response; the constructor reads it only after IsSuccess is true.
            /// </summary>
            new public SetOnuGpioDataResponse Response
            {
                get
                {
                    return (SetOnuGpioDataResponse)base.Response;
                }
            }

        }


        /// <summary>
        /// Overriden from PackableBase. Writes the contents of this instance to the
        /// specified binary writer.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The order here defines the wire layout and must match Unpack: Onu first, then
            // RequestPorts, then ReqPortsStatus. BinaryWriter writes each UInt32 as 4
            // little-endian bytes.
            this.Onu.Pack(writer);
            writer.Write(this.RequestPorts);
            writer.Write(this.ReqPortsStatus);
        }

        /// <summary>
        /// Overriden from PackableBase. Reads the contents of this instance
        /// from the specified binary reader.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // Reads in exactly the order Pack writes. The address is read into the MacAddress
            // object already held rather than into a new one.
            this.Onu.Unpack(reader);
            this.RequestPorts = reader.ReadUInt32();
            this.ReqPortsStatus = reader.ReadUInt32();
        }

        /// <summary>
        /// Returns the length of this instance, in bytes.
        /// </summary>
        public Int32 GetByteLength()
        {
            // A fixed size matching Pack: 6 bytes for Onu plus 4 for each UInt32, so 6 + 4 + 4 =
            // 14. Adding or removing a packed field means updating this total as well.
            Int32 length = 0;

            length += 6; //Onu
            length += 4; //RequestPorts
            length += 4; //ReqPortsStatus

            return length;
        }

        #region IEquatable<SetOnuGpioDataRequest> Members

        /// <summary>
        /// Returns if this instance equals another instance, all public fields are
        /// compared.
        /// </summary>
        public bool Equals(SetOnuGpioDataRequest other)
        {
            // A null argument compares unequal rather than throwing. Fields are compared in order
            // and the first difference returns false, so all three, including ReqPortsStatus, must
            // match.
            if (other == null)
                return false;

            if (this.Onu.Equals(other.Onu))
                if (this.RequestPorts.Equals(other.RequestPorts))
                    return this.ReqPortsStatus.Equals(other.ReqPortsStatus);

            return false;
        }

        #endregion

        #region IClonable<SetOnuGpioDataRequest> Members

        /// <summary>
        /// Returns a copy of this instance, deep cloning any fields that support it
        /// (are reference types).
        /// </summary>
        public SetOnuGpioDataRequest Clone()
        {
            // Starts from a default instance and then replaces Onu with a clone, so the copy
            // shares no MacAddress with the original; the two UInt32 values copy by value.
            SetOnuGpioDataRequest returnee = new SetOnuGpioDataRequest();

            returnee.Onu = this.Onu.Clone();
            returnee.RequestPorts = this.RequestPorts;
            returnee.ReqPortsStatus = this.ReqPortsStatus;

            return returnee;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Explicit ICloneable implementation that returns the typed clone as an object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Used by the descriptor's request converter to produce a get response with the same three
        /// fields. Onu is cloned so the two messages do not share an address object.
        /// </summary>
        public GetOnuGpioDataResponse ToGetResponse()
        {
            GetOnuGpioDataResponse returnee = new GetOnuGpioDataResponse();

            returnee.Onu = this.Onu.Clone();
            returnee.RequestPorts = this.RequestPorts;
            returnee.ReqPortsStatus = this.ReqPortsStatus;

            return returnee;
        }

    }


    /// <summary>
    /// GPIO Data from OLT to ONU
    /// </summary>
    public sealed class SetOnuGpioDataResponse
        : PackableBase, IMessageResponse, ICloneable, IEquatable<SetOnuGpioDataResponse>
    {
        /// <summary>
        /// Echoes only the ID fields; its packed form is the request's layout without the trailing
        /// ReqPortsStatus.
        /// </summary>
        private MacAddress onu;
        private UInt32 requestPorts;

        /// <summary>
        /// Each Send overload passes a new default instance of this class to olt.Send alongside the
        /// request.
        /// </summary>
        public SetOnuGpioDataResponse()
        {
            this.onu = new MacAddress();
            this.requestPorts = 0;
        }


        /// <summary>
        /// ONU
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return this.onu;
            }
            set
            {
                // Same rule as the request's Onu setter: null is rejected and the given reference
                // is stored as is.
                if (value == null)
                    throw new ArgumentNullException();

                this.onu = value;
            }
        }

        /// <summary>
        /// Request Ports
        /// </summary>
        public UInt32 RequestPorts
        {
            get
            {
                return this.requestPorts;
            }
            set
            {
                this.requestPorts = value;
            }
        }

        /// <summary>
        /// Interface method from IMessagePart
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            // Same 94 as the request's MessageID, so both parts report the same message.
            get { return 94; }
        }

        /// <summary>
        /// Overriden from PackableBase. Writes the contents of this instance to the
        /// specified binary writer.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Layout is the 6-byte address followed by RequestPorts as 4 little-endian bytes;
            // Unpack reads them back in this order.
            this.Onu.Pack(writer);
            writer.Write(this.RequestPorts);
        }

        /// <summary>
        /// Overriden from PackableBase. Reads the contents of this instance
        /// from the specified binary reader.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Onu.Unpack(reader);
            this.RequestPorts = reader.ReadUInt32();
        }

        /// <summary>
        /// Returns the length of this instance, in bytes.
        /// </summary>
        public Int32 GetByteLength()
        {
            // 6 + 4 = 10 bytes, covering the two values that Pack writes.
            Int32 length = 0;

            length += 6; //Onu
            length += 4; //RequestPorts

            return length;
        }

        #region IEquatable<SetOnuGpioDataResponse> Members

        /// <summary>
        /// Returns if this instance equals another instance, all public fields are
        /// compared.
        /// </summary>
        public bool Equals(SetOnuGpioDataResponse other)
        {
            // Null compares unequal; otherwise Onu and then RequestPorts must both match.
            if (other == null)
                return false;

            if (this.Onu.Equals(other.Onu))
                return this.RequestPorts.Equals(other.RequestPorts);

            return false;
        }

        #endregion

        #region IClonable<SetOnuGpioDataResponse> Members

        /// <summary>
        /// Returns a copy of this instance, deep cloning any fields that support it
        /// (are reference types).
        /// </summary>
        public SetOnuGpioDataResponse Clone()
        {
            // Onu is cloned, as in the request's Clone, so the copy and the original are
            // independent.
            SetOnuGpioDataResponse returnee = new SetOnuGpioDataResponse();

            returnee.Onu = this.Onu.Clone();
            returnee.RequestPorts = this.RequestPorts;

            return returnee;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Used by the descriptor's response converter to build a get request from the echoed ID
        /// fields. This response holds no status value, so none is copied.
        /// </summary>
        public GetOnuGpioDataRequest ToGetRequest()
        {
            GetOnuGpioDataRequest returnee = new GetOnuGpioDataRequest();

            returnee.Onu = this.Onu.Clone();
            returnee.RequestPorts = this.RequestPorts;

            return returnee;
        }

    }

    #endregion //Request/Response

    /// <summary>
    /// Descriptor for message 94, arranged like GetOnuGpioDataDescriptor. The difference is that
    /// ReqPortsStatus belongs to the request side here.
    /// </summary>
    internal sealed class SetOnuGpioDataDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(SetOnuGpioDataRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetOnuGpioDataResponse); }
        }

        /// <summary>
        /// Matches IMessagePart.MessageID on both classes above, and GetOnuGpioDataDescriptor's
        /// converters target this value.
        /// </summary>
        public override ushort MessageID
        {
            get { return 94; }
        }

        public override string ShortName
        {
            get { return "SetOnuGpioData"; }
        }

        public override string LongName
        {
            get { return "Set ONU GPIO Data"; }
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
                // Turns a set request into a get response for message 93, keeping all three
                // fields.
                yield return new MessageConverter<
                    SetOnuGpioDataRequest,
                    GetOnuGpioDataResponse
                >(
                    "To Get ONU GPIO Data Response",
                    93,
                    ToGetResponse
                );
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Turns a set response into a get request for message 93, keeping Onu and
                // RequestPorts.
                yield return new MessageConverter<
                    SetOnuGpioDataResponse,
                    GetOnuGpioDataRequest
                >(
                    "To Get ONU GPIO Data Request",
                    93,
                    ToGetRequest
                );
            }
        }

        private static GetOnuGpioDataResponse ToGetResponse(SetOnuGpioDataRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuGpioDataRequest ToGetRequest(SetOnuGpioDataResponse source)
        {
            return source.ToGetRequest();
        }
        
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new OnuIDFieldDescriptor();
            yield return new RequestPortsIDFieldDescriptor();
            yield return new ReqPortsStatusResponseFieldDescriptor();
        }

        /// <summary>
        /// These are exactly the two fields SendResult compares between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new OnuIDFieldDescriptor();
            yield return new RequestPortsIDFieldDescriptor();
        }

        /// <summary>
        /// Includes ReqPortsStatus because SetOnuGpioDataRequest carries it and Pack writes it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new OnuIDFieldDescriptor();
            yield return new RequestPortsIDFieldDescriptor();
            yield return new ReqPortsStatusResponseFieldDescriptor();
        }

        /// <summary>
        /// Leaves out ReqPortsStatus, because that field's descriptor throws ArgumentException for
        /// a SetOnuGpioDataResponse.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new OnuIDFieldDescriptor();
            yield return new RequestPortsIDFieldDescriptor();
        }

        /// <summary>
        /// Same accessor as in the get descriptor but testing the set types first. It accepts any
        /// of the four types, throws ArgumentNullException for null and throws ArgumentException
        /// for anything else.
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

            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");


                if (parent != null
                    && typeof(SetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    return ((SetOnuGpioDataRequest)parent).Onu;

                if (parent != null
                    && typeof(SetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    return ((SetOnuGpioDataResponse)parent).Onu;

                if (parent != null
                    && typeof(GetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    return ((GetOnuGpioDataRequest)parent).Onu;

                if (parent != null
                    && typeof(GetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    return ((GetOnuGpioDataResponse)parent).Onu;

                throw new ArgumentException("parent was not of correct type for this field");
            }


            /// <summary>
            /// Writes through the target's Onu setter, so a null value is rejected by the set
            /// classes. The else-if chain lets only one branch run.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");


                if (parent != null
                    && typeof(SetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    ((SetOnuGpioDataRequest)parent).Onu = value;

                else if (parent != null
                    && typeof(SetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    ((SetOnuGpioDataResponse)parent).Onu = value;

                else if (parent != null
                    && typeof(GetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    ((GetOnuGpioDataRequest)parent).Onu = value;

                else if (parent != null
                    && typeof(GetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    ((GetOnuGpioDataResponse)parent).Onu = value;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// RequestPorts accessor for all four types, with the same dispatch and the same failures
        /// as the Onu accessor.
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
            /// The first matching type wins; the four tests never overlap, so their order does not
            /// change the result.
            /// </summary>
            public override UInt32 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");


                if (parent != null
                    && typeof(SetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    return ((SetOnuGpioDataRequest)parent).RequestPorts;

                if (parent != null
                    && typeof(SetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    return ((SetOnuGpioDataResponse)parent).RequestPorts;

                if (parent != null
                    && typeof(GetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    return ((GetOnuGpioDataRequest)parent).RequestPorts;

                if (parent != null
                    && typeof(GetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    return ((GetOnuGpioDataResponse)parent).RequestPorts;

                throw new ArgumentException("parent was not of correct type for this field");
            }


            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");


                if (parent != null
                    && typeof(SetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    ((SetOnuGpioDataRequest)parent).RequestPorts = value;

                else if (parent != null
                    && typeof(SetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    ((SetOnuGpioDataResponse)parent).RequestPorts = value;

                else if (parent != null
                    && typeof(GetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    ((GetOnuGpioDataRequest)parent).RequestPorts = value;

                else if (parent != null
                    && typeof(GetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    ((GetOnuGpioDataResponse)parent).RequestPorts = value;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// Only SetOnuGpioDataRequest and GetOnuGpioDataResponse hold ReqPortsStatus, so these are
        /// the only types accepted. For example, GetValue on a SetOnuGpioDataResponse falls past
        /// both checks and throws ArgumentException.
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
                    && typeof(SetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    return ((SetOnuGpioDataRequest)parent).ReqPortsStatus;

                if (parent != null
                    && typeof(GetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    return ((GetOnuGpioDataResponse)parent).ReqPortsStatus;

                throw new ArgumentException("parent was not of correct type for this field");
            }


            /// <summary>
            /// Uses the same two-type dispatch. A value set here on a request is packed last by
            /// Pack, at byte offset 10: after the 6-byte address and the 4-byte RequestPorts.
            /// </summary>
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");


                if (parent != null
                    && typeof(SetOnuGpioDataRequest).IsAssignableFrom(parent.GetType())
                    )
                    ((SetOnuGpioDataRequest)parent).ReqPortsStatus = value;

                else if (parent != null
                    && typeof(GetOnuGpioDataResponse).IsAssignableFrom(parent.GetType())
                    )
                    ((GetOnuGpioDataResponse)parent).ReqPortsStatus = value;

                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        
    }
}
