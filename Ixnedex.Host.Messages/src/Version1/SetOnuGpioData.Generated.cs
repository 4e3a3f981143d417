/*
 * Defines the host-side request and response pair for message 94, which sets ONU GPIO data, plus
 * the descriptor that registers both types. The request reuses the field layout of the GPIO read
 * response (Onu, RequestPorts, ReqPortsStatus), and the response reuses that of the read request
 * (Onu, RequestPorts), so packing, unpacking and length come from those bases unchanged. A caller
 * builds a request and calls Send or TrySend with an OltCommunication. The SendResult it gets back
 * checks that the reply echoes the ID fields. The descriptor supplies converters that turn each
 * half into the matching message 93 type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Set ONU GPIO data
    /// </summary>
    public class SetOnuGpioDataRequest : GetOnuGpioDataResponseBase, IMessageRequest, IEquatable<SetOnuGpioDataRequest>, ICloneable
    {		
		/// <summary>
		/// The response class and the descriptor use the same ID; if it changes here only, the
		/// three would disagree.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 94; } }
		
		#region Constructors
		
        public SetOnuGpioDataRequest()
            : base()
        {			
		}
        /// <summary>
        /// Onu and RequestPorts are the ID fields that name the target, while ReqPortsStatus is the
        /// only value neither the descriptor's ID list nor SendResult treats as identifying.
        /// </summary>
        public SetOnuGpioDataRequest(
			MacAddress onu,
			UInt32 requestPorts,
			UInt32 reqPortsStatus)
            : this()
        {
            Onu = onu;
			RequestPorts = requestPorts;
			ReqPortsStatus = reqPortsStatus;
        }
		#endregion

        /// <summary>
        /// Hands olt.Send this request together with a new SetOnuGpioDataResponse of the paired
        /// type and wraps the outcome without raising errors, so the caller must inspect the
        /// result.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, 
				new SetOnuGpioDataResponse())
            );
        }
        /// <summary>
        /// Runs TrySend and then calls ThrowErrorExceptions, so a failure surfaces as an exception
        /// and a success is returned as it is.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// The timeout overloads differ only in how the wait limit reaches olt.Send: a TimeSpan
        /// here, milliseconds in the int overload.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this,
				new SetOnuGpioDataResponse(),
				timeout
                ));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this,
				new SetOnuGpioDataResponse(),
				timeoutMs
				)
            );
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// For the purposes of equality testing, the 'ID' fields denote the identity of the message
        /// the 'Base', or non-ID, fields denote message parameters.
        /// This function returns true if only the parameter fields between the messages are equal
        /// </summary>
        public bool Equals(SetOnuGpioDataRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }


        /// <summary>
        /// Typed view of the transport result; its constructor also validates the reply.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only a successful exchange is checked. If the reply's Onu or RequestPorts
                // differs from the request's, the constructor throws IDFieldMismatchException, so
                // even TrySend can throw. ReqPortsStatus is not compared.
                if (IsSuccess)
                {
                    if (!Request.Onu.Equals(Response.Onu))
                        throw new IDFieldMismatchException(String.Format(
                            "ID field mismatch! Onu value was {0}, is now {1}",
                            Request.Onu, Response.Onu));
                    if (!Request.RequestPorts.Equals(Response.RequestPorts))
                        throw new IDFieldMismatchException(String.Format(
                            "ID field mismatch! RequestPorts value was {0}, is now {1}",
                            Request.RequestPorts, Response.RequestPorts));
                }
            }

            /// <summary>
            /// These casts match what every TrySend overload passes to olt.Send: this request and a
            /// SetOnuGpioDataResponse.
            /// </summary>
            public new SetOnuGpioDataRequest Request
            {
                get { return (SetOnuGpioDataRequest)base.Request; }
            }

            public new SetOnuGpioDataResponse Response
            {
                get { return (SetOnuGpioDataResponse)base.Response; }
            }
        }

        #region Packing
		/// <summary>
		/// This class adds no fields, so the wire format is entirely the base's and GetByteLength
		/// returns the base's count.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {			
			base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int x = base.GetByteLength();
            return x;
        }
        #endregion

#region Clone
		/// <summary>
		/// Copies all three fields: Onu goes through its own Clone, and the two UInt32 values are
		/// copied by value.
		/// </summary>
		public new SetOnuGpioDataRequest Clone()
        {
            var ret = new SetOnuGpioDataRequest();
			ret.Onu = this.Onu.Clone();
			ret.RequestPorts = this.RequestPorts;
			ret.ReqPortsStatus = this.ReqPortsStatus;
            return ret;
        }
        object ICloneable.Clone() { return this.Clone(); }
#endregion

		/// <summary>
		/// Builds the read-response form of this request with the same three values; the
		/// descriptor's request converter calls it.
		/// </summary>
		public GetOnuGpioDataResponse ToGetResponse()
        {
            var ret = new GetOnuGpioDataResponse();
            ret.Onu = this.Onu.Clone();
            ret.RequestPorts = this.RequestPorts;
            ret.ReqPortsStatus = this.ReqPortsStatus;
            return ret;
        }
    }

    /// <summary>
    /// Reply to message 94, which carries only Onu and RequestPorts; SendResult compares both with
    /// the request.
    /// </summary>
    public class SetOnuGpioDataResponse : GetOnuGpioDataRequestBase, IMessageResponse, IEquatable<SetOnuGpioDataResponse>, ICloneable
    {
		ushort IMessagePart.MessageID { get { return 94; } }
		
		#region Constructors
        public SetOnuGpioDataResponse()
            : base()
        {
		}

		#endregion


        /// <summary>
        /// For the purposes of equality testing, the 'ID' fields denote the identity of the message
        /// the 'Base', or non-ID, fields denote message parameters.
        /// This function returns true if only the parameter fields between the messages are equal
        /// </summary>
        public bool Equals(SetOnuGpioDataResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        #region Packing
		public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {			
			base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int x = base.GetByteLength();
            return x;
        }
        #endregion

#region Clone
		/// <summary>
		/// Copies only Onu and RequestPorts, the two fields this response carries.
		/// </summary>
		public new SetOnuGpioDataResponse Clone()
        {
            var ret = new SetOnuGpioDataResponse();
			ret.Onu = this.Onu.Clone();
			ret.RequestPorts = this.RequestPorts;
            return ret;
        }
        object ICloneable.Clone() { return this.Clone(); }
#endregion

		/// <summary>
		/// Turns this reply into a read request for the same Onu and RequestPorts; the descriptor's
		/// response converter calls it.
		/// </summary>
		public GetOnuGpioDataRequest ToGetRequest()
        {
            var ret = new GetOnuGpioDataRequest();
            ret.Onu = this.Onu.Clone();
            ret.RequestPorts = this.RequestPorts;
            return ret;
        }
    }

	/// <summary>
	/// Registers message 94 with its name, display strings and category, and lists its fields for
	/// the framework.
	/// </summary>
	internal class SetOnuGpioDataDescriptor : MessageDescriptor
    {
        public SetOnuGpioDataDescriptor()
            : base(typeof(SetOnuGpioDataRequest), typeof(SetOnuGpioDataResponse),
(ushort)94, "SetOnuGpioData", "Set ONU GPIO Data", "ONU GPIO data", Categories.OnuLowLevel)
        {
        }

        /// <summary>
        /// Each converter targets message 93, and each read of the property builds new instances.
        /// The static helpers below only forward to the instance conversion methods.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuGpioDataRequest, GetOnuGpioDataResponse>(
                        "Get ONU GPIO Data Response", (ushort)93, (x) => ToGetResponse(x)),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuGpioDataResponse, GetOnuGpioDataRequest>(
                        "Get ONU GPIO Data Request", (ushort)93, (x) => ToGetRequest(x)),
                };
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
            return new IFieldDescriptor[] 
                { 
                    new GetOnuGpioData_IDField_OnuFieldDescriptor(),
                    new GetOnuGpioData_IDField_RequestPortsFieldDescriptor(),
                    new GetOnuGpioData_Response_ReqPortsStatusFieldDescriptor(),
                };
        }
        /// <summary>
        /// The ID fields are Onu and RequestPorts, which matches the SendResult check. The response
        /// list equals this set, and the request list adds ReqPortsStatus.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] 
                { 
                    new GetOnuGpioData_IDField_OnuFieldDescriptor(),
                    new GetOnuGpioData_IDField_RequestPortsFieldDescriptor(),
                };
        }        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
                { 
                    new GetOnuGpioData_IDField_OnuFieldDescriptor(),
                    new GetOnuGpioData_IDField_RequestPortsFieldDescriptor(),
                    new GetOnuGpioData_Response_ReqPortsStatusFieldDescriptor(),
                };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] 
                { 
                    new GetOnuGpioData_IDField_OnuFieldDescriptor(),
                    new GetOnuGpioData_IDField_RequestPortsFieldDescriptor(),
                };
        }
    }
}
