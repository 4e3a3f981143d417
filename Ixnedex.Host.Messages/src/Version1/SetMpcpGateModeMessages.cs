using System;
using UTELib;
using System.IO;
using System.Collections;
using Ixnedex.Host.Messages;
using Ixnedex.Host.MessageFramework;
using Utilities;
using ExceptionReport;
using OltCommunicationLib;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Set request for message 0xe1; its body is the Get MPCP gate mode response body, so it turns
    /// into one with ToGetResponse.
    /// </summary>
    public class SetMpcpGateModeRequest : GetMpcpGateModeResponseBase, IMessageRequest, ICloneable, IEquatable<SetMpcpGateModeRequest>
    {
        #region Constructors

        public SetMpcpGateModeRequest()
            : base()
        {
        }

        public SetMpcpGateModeRequest(MpcpRegGateMode gateMode, uint lastDelayUs, IEnumerable<MpcpGateInfo> gates)
            : this()
        {
            this.GateMode = gateMode;
            this.LastDelayUs = lastDelayUs;
            // Gates are added to the list made by the base constructor, not swapped for it; a null
            // sequence is not checked here.
            this.Gates.AddRange(gates);
        }

        public SetMpcpGateModeRequest(MpcpRegGateMode gateMode, uint lastDelayUs, params MpcpGateInfo[] gates)
            : this()
        {
            this.GateMode = gateMode;
            this.LastDelayUs = lastDelayUs;
            this.Gates.AddRange(gates);
        }
        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Must match the ID in SetMpcpGateModeResponse and SetMpcpGateModeDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0xe1; } }

        #endregion

        #region IMessageRequest Members

        /// <summary>
        /// Attempts to send an instance of the SetMpcpGateMode message request to the device. The response to the request will be returned. This method will not throw an exception. Instead errors are returned by the SendResult.Flag property.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh empty response is passed in for the device reply to be unpacked into.
            return new SendResult(olt.Send(this, new SetMpcpGateModeResponse()));
        }

        /// <summary>
        /// Sends an instance of the SetMpcpGateMode message request to the device. The response to the request will be returned. This method will throw an exception if an error is encountered.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult responds = this.TrySend(olt);
            responds.ThrowErrorExceptions();
            return responds;
        }

        /// <summary>
        /// Attempts to send an instance of the SetMpcpGateMode message request to the device with a specific timeout. The response to the request will be returned. This method will not throw an exception. Instead errors are returned by the SendResult.Flag property.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetMpcpGateModeResponse(), timeout));
        }

        /// <summary>
        /// Sends an instance of the SetMpcpGateMode message request to the device with a specific timeout. The response to the request will be returned. This method will throw an exception if an error is encountered.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult responds = this.TrySend(olt, timeout);
            responds.ThrowErrorExceptions();
            return responds;
        }

        /// <summary>
        /// Attempts to send an instance of the SetMpcpGateMode message request to the device with a specific timeout in milliseconds. The response to the request will be returned. This method will not throw an exception. Instead errors are returned by the SendResult.Flag property.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetMpcpGateModeResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends an instance of the SetMpcpGateMode message request to the device with a specific timeout in milliseconds. The response to the request will be returned. This method will throw an exception if an error is encountered.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult responds = this.TrySend(olt, timeoutMs);
            responds.ThrowErrorExceptions();
            return responds;
        }

        #endregion

        #region IEquatable<SetMpcpGateModeRequest> Members

        public bool Equals(SetMpcpGateModeRequest other)
        {
            if ((object)other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// All packing, including the gate list, is done by the base class, so the wire layout is
        /// defined there.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = 0;
            length += base.GetByteLength();
            return length;
        }
        #endregion

        public SetMpcpGateModeRequest Clone()
        {
            SetMpcpGateModeRequest clone = new SetMpcpGateModeRequest();
            clone.GateMode = this.GateMode;
            clone.LastDelayUs = this.LastDelayUs;
            // The gate list is cloned so later edits to this request's list do not reach the
            // clone.
            clone.Gates = this.Gates.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public GetMpcpGateModeResponse ToGetResponse()
        {
            GetMpcpGateModeResponse clone = new GetMpcpGateModeResponse();
            clone.GateMode = this.GateMode;
            clone.LastDelayUs = this.LastDelayUs;
            // Same list clone as in Clone, so the converted response does not share gates with
            // this request.
            clone.Gates = this.Gates.Clone();
            return clone;
        }

        /// <summary>
        /// Provides appropriate results from the send method of the OltCommunication object. If this message receives a successful response, 
        /// it will inspect the id tuple in both the request and response messages to ensure that they match.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Unlike the other set messages, no ID fields are compared here, so a successful send
            /// is accepted as is.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// Gets the strongly typed request part of the send attempt
            /// </summary>
            public new SetMpcpGateModeRequest Request { get { return (SetMpcpGateModeRequest)base.Request; } }
            /// <summary>
            /// Gets the strongly typed response part of the send attempt
            /// </summary>
            public new SetMpcpGateModeResponse Response { get { return (SetMpcpGateModeResponse)base.Response; } }
        }
    }

    /// <summary>
    /// Reply to SetMpcpGateModeRequest; it has no fields of its own, so Clone and ToGetRequest just
    /// build new empty instances.
    /// </summary>
    public class SetMpcpGateModeResponse : GetMpcpGateModeRequestBase, IMessageResponse, ICloneable, IEquatable<SetMpcpGateModeResponse>
    {
        #region Constructors

        public SetMpcpGateModeResponse()
            : base()
        {
        }
        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID { get { return 0xe1; } }

        #endregion

        #region IEquatable<SetMpcpGateModeResponse> Members

        public bool Equals(SetMpcpGateModeResponse other)
        {
            if ((object)other == null) return false;
            return base.Equals(other);
        }
        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = 0;
            length += base.GetByteLength();
            return length;
        }
        #endregion

        public SetMpcpGateModeResponse Clone()
        {
            SetMpcpGateModeResponse clone = new SetMpcpGateModeResponse();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public GetMpcpGateModeRequest ToGetRequest()
        {
            GetMpcpGateModeRequest clone = new GetMpcpGateModeRequest();
            return clone;
        }

    }

    /// <summary>
    /// Registers message 0xe1 with converters to the Get MPCP gate mode pair, message 0xe0.
    /// </summary>
    class SetMpcpGateModeDescriptor : MessageDescriptor
    {
        public SetMpcpGateModeDescriptor()
            : base(typeof(SetMpcpGateModeRequest), typeof(SetMpcpGateModeResponse), 0xe1, "SetMpcpGateMode", "Set MPCP Gate Mode ", "Manage OLT MPCP registration gate timing", Categories.OltManagement)
        {
        }

        #region IMessageDescriptor Members

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<SetMpcpGateModeRequest, GetMpcpGateModeResponse>("Get MPCP Gate Mode Response", 0xe0, ToGetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<SetMpcpGateModeResponse, GetMpcpGateModeRequest>("Get MPCP Gate Mode Request", 0xe0, ToGetRequest)
                };
            }
        }
        private static GetMpcpGateModeResponse ToGetResponse(SetMpcpGateModeRequest source)
        {
            return source.ToGetResponse();
        }
        private static GetMpcpGateModeRequest ToGetRequest(SetMpcpGateModeResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new GetMpcpGateMode_Response_GateModeFieldDescriptor(), new GetMpcpGateMode_Response_LastDelayUsFieldDescriptor(), new GetMpcpGateMode_Response_GatesCountFieldDescriptor(), new GetMpcpGateMode_Response_GatesFieldDescriptor() };
        }

        /// <summary>
        /// Request fields include the gate count as well as the gates, as listed in the descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetMpcpGateMode_Response_GateModeFieldDescriptor(), new GetMpcpGateMode_Response_LastDelayUsFieldDescriptor(), new GetMpcpGateMode_Response_GatesCountFieldDescriptor(), new GetMpcpGateMode_Response_GatesFieldDescriptor() };
        }
        #endregion
    }
}
