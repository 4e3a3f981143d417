using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using OltCommunicationLib.CommunicationErrors;
using Ixnedex.Host.MessageFramework;

#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Shared payload for the register-read request: a single 4-byte register number.
    /// </summary>
    public class GetOltRegisterRequestBase :
        PackableNotifyBase,
        IEquatable<GetOltRegisterRequestBase>
    {
        private UInt32 reg;

        public GetOltRegisterRequestBase()
        {
            reg = 0;
        }

        public GetOltRegisterRequestBase(
            UInt32 reg)
            : this()
        {
            // Set through the property, so a non-zero value also raises PropertyChanged.
            this.Reg = reg;
        }

        public UInt32 Reg
        {
            get { return reg; }
            set
            {
                if (value == Reg)
                    return;

                reg = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reg"));
            }
        }


        public bool Equals(GetOltRegisterRequestBase other)
        {
            if (ReferenceEquals(other, null))
                return false;

            return (Reg.Equals(other.Reg));
        }

        /// <inheritdoc/>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Reg);

        }

        /// <inheritdoc/>
        public override void Unpack(BinaryReader reader)
        {
            try { Reg = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("Reg"); }

        }

        /// <summary>
        /// Virtual so derived messages can add their own fields on top of the 4 bytes counted here.
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 length = 0;
            length += 4;
            return length;
        }
    }



    /// <summary>
    /// Register-read request, message ID 70. The response uses the same ID, and the register number
    /// serves as an ID field that must be echoed back.
    /// </summary>
    public class GetOltRegisterRequest :
        GetOltRegisterRequestBase,
        IMessageRequest,
        ICloneable,
        IEquatable<GetOltRegisterRequest>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetOltRegisterRequest"/> class.
        /// </summary>
        public GetOltRegisterRequest()
        { }

        public GetOltRegisterRequest(
            UInt32 reg)
            : this()
        {
            this.Reg = reg;
        }

        #region IMessage interface

        /// <summary>
        /// Explicit implementation: the ID can only be read through the IMessagePart interface and
        /// must match GetOltRegisterResponse and the descriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 70; } }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Validate "id" fields.
                if (IsSuccess)
                {
                    // A successful reply that names a different register than the one asked for is
                    // treated as an error, so a stale or crossed reply cannot pass as this
                    // register's value.
                    if (!Request.Reg.Equals(Response.Reg))
                    {
                        // This exception comes from the constructor, so even TrySend throws it
                        // instead of reporting it in the result.
                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! Reg value was {0}, is now {1}",
                            Request.Reg,
                            Response.Reg));
                    }
                }
            }

            /// <remarks>
            /// Hides base Request with the type of message sent to the OLT.
            /// </remarks>
            public new GetOltRegisterRequest Request { get { return (GetOltRegisterRequest)base.Request; } }

            /// <remarks>
            /// Hides base Response with the type of message returned from the OLT.
            /// </remarks>
            public new GetOltRegisterResponse Response { get { return (GetOltRegisterResponse)base.Response; } }
        }

        #region Rx message type 'TrySend' generated operators.

        /// <summary>
        /// Sends the message without throwing any exceptions. Communication errors are indicated in the returned SendResult object.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed in each time so the reply is decoded into a new
            // instance and never into shared state.
            return new SendResult(olt.Send(this, new GetOltRegisterResponse()));
        }

        /// <summary>Sends the request and waits for a response of the expected MessageID.
        /// </summary>
        /// <param name="olt">An initialized OltCommunication object connected to an OLT.</param>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.SendQueueTimeoutException">The OLT did not respond within the default response timeout period.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.SendQueueOverloadException">The OltCommunication internal send queue overloaded.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.MessageUnpackExceptionWrapper">The expected response could not be parsed.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetSocketErrorException">Socket error.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetNotConnectedException">No ethernet connection.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetHandshakeFailedException">Ethernet connected, but OLT handshake failed. Wrong host computer IP address or firmware version?</exception>
        public SendResult Send(OltCommunication olt)
        {
            // Errors reported in the result are turned into the exceptions listed above only after
            // the send has finished.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Sends the message without throwing any exceptions. Communication errors are indicated in the returned SendResult object.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltRegisterResponse(), timeout));
        }


        /// <summary>Sends the request and waits for a response of the expected MessageID.
        /// </summary>
        /// <param name="olt">An initialized OltCommunication object connected to an OLT.</param>
        /// <param name="timeout">Length of time to wait for a successful response.</param>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.SendQueueTimeoutException">The OLT did not respond within the response timeout period.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.SendQueueOverloadException">The OltCommunication internal send queue overloaded.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.MessageUnpackExceptionWrapper">The expected response could not be parsed.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetSocketErrorException">Socket error.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetNotConnectedException">No ethernet connection.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetHandshakeFailedException">Ethernet connected, but OLT handshake failed. Wrong host computer IP address or firmware version?</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message without throwing any exceptions. Communication errors are indicated in the returned SendResult object.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltRegisterResponse(), timeoutMs));
        }


        /// <summary>Sends the request and waits for a response of the expected MessageID.
        /// </summary>
        /// <param name="olt">An initialized OltCommunication object connected to an OLT.</param>
        /// <param name="timeoutMs">The timeout ms.</param>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.SendQueueTimeoutException">The OLT did not respond within the response timeout period.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.SendQueueOverloadException">The OltCommunication internal send queue overloaded.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.MessageUnpackExceptionWrapper">The expected response could not be parsed.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetSocketErrorException">Socket error.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetNotConnectedException">No ethernet connection.</exception>
        /// <exception cref="OltCommunicationLib.CommunicationErrors.EthernetHandshakeFailedException">Ethernet connected, but OLT handshake failed. Wrong host computer IP address or firmware version?</exception>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #endregion

        #region IEquatable

        public bool Equals(GetOltRegisterRequest other)
        {
            if (ReferenceEquals(other, null))
                return false;

            // There are no fields beyond the base, so equality reduces to the register number.
            return (base.Equals(other));
        }

        #endregion

        /// <inheritdoc/>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <inheritdoc/>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override Int32 GetByteLength()
        {
            Int32 length = base.GetByteLength();
            return length;
        }


        public GetOltRegisterRequest Clone()
        {
            // Only Reg is copied; the connection and any PropertyChanged subscribers are not
            // carried over.
            GetOltRegisterRequest clone = new GetOltRegisterRequest();
            clone.Reg = Reg;

            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Caution: response may contain different parameters than this request.
        /// </summary>
        public SetOltRegisterResponse ToSetResponse()
        {
            // Only Reg is carried over, because this request holds no value field.
            SetOltRegisterResponse response = new SetOltRegisterResponse();
            response.Reg = Reg;
            return response;
        }
    }


    /// <summary>
    /// Payload for the register-read response: register number, then value, 4 bytes each for 8 in
    /// total.
    /// </summary>
    public class GetOltRegisterResponseBase :
        PackableNotifyBase,
        IEquatable<GetOltRegisterResponseBase>
    {
        private UInt32 reg;
        private UInt32 val;

        public GetOltRegisterResponseBase()
        {
            reg = 0;
            val = 0;
        }

        public GetOltRegisterResponseBase(
            UInt32 reg,
            UInt32 val)
            : this()
        {
            this.Reg = reg;
            this.Val = val;
        }

        public UInt32 Reg
        {
            get { return reg; }
            set
            {
                if (value == Reg)
                    return;

                reg = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reg"));
            }
        }

        public UInt32 Val
        {
            get { return val; }
            set
            {
                if (value == Val)
                    return;

                val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }


        public bool Equals(GetOltRegisterResponseBase other)
        {
            if (ReferenceEquals(other, null))
                return false;

            return (Reg.Equals(other.Reg) &&
                Val.Equals(other.Val));
        }

        /// <inheritdoc/>
        public override void Pack(BinaryWriter writer)
        {
            // Reg comes before Val; Unpack and GetByteLength depend on this order.
            writer.Write(Reg);
            writer.Write(Val);

        }

        /// <inheritdoc/>
        public override void Unpack(BinaryReader reader)
        {
            try { Reg = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("Reg"); }

            try { Val = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("Val"); }

        }

        public virtual Int32 GetByteLength()
        {
            Int32 length = 0;
            length += 4;
            length += 4;
            return length;
        }
    }



    public class GetOltRegisterResponse :
        GetOltRegisterResponseBase,
        IMessageResponse,
        ICloneable,
        IEquatable<GetOltRegisterResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetOltRegisterResponse"/> class.
        /// </summary>
        public GetOltRegisterResponse()
        { }

        #region IMessage interface

        /// <summary>
        /// Must equal the request's ID of 70 so the reply is matched to its request.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 70; } }

        #endregion

        #region IEquatable

        public bool Equals(GetOltRegisterResponse other)
        {
            if (ReferenceEquals(other, null))
                return false;

            return (base.Equals(other));
        }

        #endregion

        /// <inheritdoc/>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <inheritdoc/>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override Int32 GetByteLength()
        {
            Int32 length = base.GetByteLength();
            return length;
        }


        public GetOltRegisterResponse Clone()
        {
            GetOltRegisterResponse clone = new GetOltRegisterResponse();
            clone.Reg = Reg;
            clone.Val = Val;

            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Caution: Request may contain different parameters than this response.
        /// </summary>
        public SetOltRegisterRequest ToSetRequest()
        {
            // Copies both the register and the value read, so the register can be written back as
            // read.
            SetOltRegisterRequest request = new SetOltRegisterRequest();
            request.Reg = Reg;
            request.Val = Val;
            return request;
        }
    }
}
