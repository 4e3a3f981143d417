using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    ///   Manage the policing policy of an ONU ethernet port
    /// </summary>
    public class SetTelbezoOnuEthPortPolicingRequest : GetTelbezoOnuEthPortPolicingResponseBase, IMessageRequest, IEquatable<SetTelbezoOnuEthPortPolicingRequest>
    {
        /// <summary>
        ///   Manage the policing policy of an ONU ethernet port
        /// </summary>
        public SetTelbezoOnuEthPortPolicingRequest()
        {
        }

        /// <summary>
        ///   Manage the policing policy of an ONU ethernet port
        /// </summary>
        public SetTelbezoOnuEthPortPolicingRequest(TelbezoOnuPortLabel targetPort, bool policingEnabled, IList<byte> cir,
                                                                IList<byte> policeBucket, IList<byte> extraBucket)
            : this()
        {
            TargetPort = targetPort;
            PolicingEnabled = policingEnabled;
            Cir.SetEntries(cir);
            PoliceBucket.SetEntries(policeBucket);
            ExtraBucket.SetEntries(extraBucket);
        }

        #region Implementation of IMessagePart

        /// <summary>
        /// The request and its response share message ID 271 (0x010F, as registered in the
        /// descriptor), so the framework pairs them by this value; changing one without the other
        /// breaks matching.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 271; } }

        #endregion

        /// <summary>
        /// Sends this message over the given OltCommunication object and waits for a response.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use when sending this message.</param>
        /// <returns>The resulting SendResult.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is passed in for the framework to fill; the reply is never
            // read into this request.
            return new SendResult(olt.Send(this, new SetTelbezoOnuEthPortPolicingResponse()));
        }

        /// <summary>
        /// Sends this message over the given OltCommunication object and waits for a response.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use when sending this message.</param>
        /// <returns>The resulting SendResult.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Send differs from TrySend only in that error results are turned into exceptions
            // here, after the TargetPort check in SendResult has already run.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this message over the given OltCommunication object and waits for a response with a timeout.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use when sending this message.</param>
        /// <param name="timeout">Time to wait for a response before timing out.</param>
        /// <returns>The resulting SendResult.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezoOnuEthPortPolicingResponse(), timeout));
        }

        /// <summary>
        /// Sends this message over the given OltCommunication object and waits for a response with a timeout.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use when sending this message.</param>
        /// <param name="timeout">Time to wait for a response before timing out.</param>
        /// <returns>The resulting SendResult.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this message over the given OltCommunication object and waits for a response with a timeout.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use when sending this message.</param>
        /// <param name="timeoutMs">Time to wait for a response before timing out.</param>
        /// <returns>The resulting SendResult.</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezoOnuEthPortPolicingResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this message over the given OltCommunication object and waits for a response with a timeout.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use when sending this message.</param>
        /// <param name="timeoutMs">Time to wait for a response before timing out.</param>
        /// <returns>The resulting SendResult.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        ///  Send result for SetTelbezoOnuEthPortPolicing messages
        /// </summary>
        public class SendResult
            : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// The base constructor copies the framework result first, so Request, Response and
            /// IsSuccess are available for the check below.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The port check runs only on success, because a failed exchange may carry no
                // usable response to compare.
                if (IsSuccess)
                {
                    // TargetPort is the only ID field of this message, so a reply naming a
                    // different port is treated as a reply to some other request and rejected with
                    // an exception rather than returned.
                    if (!Request.TargetPort.Equals(Response.TargetPort))
                    {
                        throw new IDFieldMismatchException(string.Format(
                            "ID field mismatch! TargetPort value was {0}, is now {1}",
                            Request.TargetPort,
                            Response.TargetPort));
                    }
                }
            }

            /// <summary>
            ///  Get the request for this SendResult
            /// </summary>
            public new SetTelbezoOnuEthPortPolicingRequest Request
            {
                // The cast holds because TrySend always builds the exchange from this request type
                // and a SetTelbezoOnuEthPortPolicingResponse.
                get { return (SetTelbezoOnuEthPortPolicingRequest) base.Request; }
            }


            /// <summary>
            ///  Get the response for this SendResult
            /// </summary>
            public new SetTelbezoOnuEthPortPolicingResponse Response
            {
                get { return (SetTelbezoOnuEthPortPolicingResponse) base.Response; }
            }
        }

        #region IEquatable<SetTelbezoOnuEthPortPolicingRequest> Members

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(SetTelbezoOnuEthPortPolicingRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            // Equality is delegated wholesale to the shared base, so two requests are equal
            // exactly when all base fields (port, enable flag, rate and bucket lists) match.
            return base.Equals((GetTelbezoOnuEthPortPolicingResponseBase) other);
        }

        #endregion

        #region Overrides

        /// <summary>
        ///   Writes data to this stream
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            // The request adds no fields of its own; its wire layout is exactly that of the shared
            // base, and GetByteLength below must stay in step with it.
            base.Pack(writer);
        }

        /// <summary>
        ///   Reads data from this stream
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        ///   Gets the byte length of all classified fields
        /// </summary>
        /// <returns></returns>
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        ///   Clones this instance
        /// </summary>
        /// <returns></returns>
        public new SetTelbezoOnuEthPortPolicingRequest Clone()
        {
            // Each list and the port are cloned rather than shared, so editing the clone's Cir or
            // bucket entries never changes this request.
            SetTelbezoOnuEthPortPolicingRequest result = new SetTelbezoOnuEthPortPolicingRequest();
            result.TargetPort = TargetPort.Clone();
            result.PolicingEnabled = PolicingEnabled;
            result.Cir = Cir.Clone();
            result.PoliceBucket = PoliceBucket.Clone();
            result.ExtraBucket = ExtraBucket.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region To Corresponding Message Type

        /// <summary>
        ///  Converts this request message type to a response message type.
        /// </summary>
        /// <returns>The converted response message type.</returns>
        public GetTelbezoOnuEthPortPolicingResponse ToGetResponse()
        {
            // A Set request carries the same fields as a Get response, so the conversion is a
            // field-by-field deep copy into the other type.
            GetTelbezoOnuEthPortPolicingResponse result = new GetTelbezoOnuEthPortPolicingResponse();
            result.TargetPort = TargetPort.Clone();
            result.PolicingEnabled = PolicingEnabled;
            result.Cir = Cir.Clone();
            result.PoliceBucket = PoliceBucket.Clone();
            result.ExtraBucket = ExtraBucket.Clone();
            return result;
        }

        #endregion
    }

    /// <summary>
    ///   Manage the policing policy of an ONU ethernet port
    /// </summary>
    public class SetTelbezoOnuEthPortPolicingResponse : GetTelbezoOnuEthPortPolicingRequestBase, IMessageResponse, IEquatable<SetTelbezoOnuEthPortPolicingResponse>
    {
        /// <summary>
        ///   Manage the policing policy of an ONU ethernet port
        /// </summary>
        public SetTelbezoOnuEthPortPolicingResponse()
        {
        }

        #region Implementation of IMessagePart

        UInt16 IMessagePart.MessageID { get { return 271; } }

        #endregion

        #region IEquatable<SetTelbezoOnuEthPortPolicingResponse> Members

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(SetTelbezoOnuEthPortPolicingResponse other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            // The response carries only the port ID, so equality compares only what the shared
            // request base holds.
            return base.Equals((GetTelbezoOnuEthPortPolicingRequestBase) other);
        }

        #endregion

        #region Overrides

        /// <summary>
        ///   Writes data to this stream
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        ///   Reads data from this stream
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        ///   Gets the byte length of all classified fields
        /// </summary>
        /// <returns></returns>
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        ///   Clones this instance
        /// </summary>
        /// <returns></returns>
        public new SetTelbezoOnuEthPortPolicingResponse Clone()
        {
            // Only TargetPort is copied because it is the only field the response type has.
            SetTelbezoOnuEthPortPolicingResponse result = new SetTelbezoOnuEthPortPolicingResponse();
            result.TargetPort = TargetPort.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region To Corresponding Message Type

        /// <summary>
        ///  Converts this response message type to a request message type.
        /// </summary>
        /// <returns>The converted request message type.</returns>
        public GetTelbezoOnuEthPortPolicingRequest ToGetRequest()
        {
            // A Set response carries the same fields as a Get request, so the conversion copies
            // only the port.
            GetTelbezoOnuEthPortPolicingRequest result = new GetTelbezoOnuEthPortPolicingRequest();
            result.TargetPort = TargetPort.Clone();
            return result;
        }

        #endregion
    }

    /// <summary>
    /// Registers the request/response pair under ID 0x010F and, through the converters, links them
    /// to the Get message 0x010E with the same layout but reversed roles.
    /// </summary>
    internal class SetTelbezoOnuEthPortPolicingDescriptor : MessageDescriptor
    {
        public SetTelbezoOnuEthPortPolicingDescriptor()
            : base(typeof (SetTelbezoOnuEthPortPolicingRequest),
                   typeof (SetTelbezoOnuEthPortPolicingResponse),
                   0x010F,
                   "SetTelbezoOnuEthPortPolicing",
                   "Set Telbezo ONU Eth Port Policing",
                   "Manage the policing policy of an ONU ethernet port", Categories.Telbezo
                )
        {
        }

        #region Implementation of MessageDescriptorBase

        /// <summary>
        /// A Set request can be viewed as a Get response (0x010E) because both carry the full
        /// policing record.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetTelbezoOnuEthPortPolicingRequest, GetTelbezoOnuEthPortPolicingResponse>(
                        "Get Telbezo ONU Eth Port Policing Response",
                        0x010E,
                        ToGetResponse
                        )
                };
            }
        }

        /// <summary>
        /// A Set response can be viewed as a Get request (0x010E) because both carry only the port
        /// ID.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetTelbezoOnuEthPortPolicingResponse, GetTelbezoOnuEthPortPolicingRequest>(
                        "Get Telbezo ONU Eth Port Policing Request",
                        0x010E,
                        ToGetRequest
                        )
                };
            }
        }

        private static GetTelbezoOnuEthPortPolicingResponse ToGetResponse(SetTelbezoOnuEthPortPolicingRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetTelbezoOnuEthPortPolicingRequest ToGetRequest(SetTelbezoOnuEthPortPolicingResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// The field order here is the order of the fields in the request; the port comes first as
        /// the ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuEthPortPolicing_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_PolicingEnabledFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_CirFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_PoliceBucketFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_ExtraBucketFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuEthPortPolicing_IDField_TargetPortFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuEthPortPolicing_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_PolicingEnabledFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_CirFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_PoliceBucketFieldDescriptor(),
                new GetTelbezoOnuEthPortPolicing_Response_ExtraBucketFieldDescriptor()
            };
        }

        /// <summary>
        /// The response lists only the ID field, matching what SetTelbezoOnuEthPortPolicingResponse
        /// packs.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuEthPortPolicing_IDField_TargetPortFieldDescriptor()
            };
        }

        #endregion
    }
}
