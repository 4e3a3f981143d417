using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Body of the additional VLAN ethertype messages. On the wire it is a 16-bit C-VLAN ethertype,
    /// two one-byte flags, then a 16-bit S-VLAN ethertype, 6 bytes in total.
    /// </summary>
    public class GetOltAdditionalVlanEthertypeResponseBase : PackableNotifyBase, IEquatable<GetOltAdditionalVlanEthertypeResponseBase>
    {
        private ushort cvlanEtherType;
        private bool useCvlanUp;
        private bool useCvlanDown;
        private ushort svlanEtherType;

        /// <summary>
        /// All fields start at zero or false, so an unset message packs as six bytes holding those
        /// values.
        /// </summary>
        public GetOltAdditionalVlanEthertypeResponseBase()
        {
            this.cvlanEtherType = 0;
            this.useCvlanUp = false;
            this.useCvlanDown = false;
            this.svlanEtherType = 0;
        }

        public GetOltAdditionalVlanEthertypeResponseBase(ushort cvlanEtherType, bool useCvlanUp, bool useCvlanDown, ushort svlanEtherType) : this()
        {
            this.CvlanEtherType = cvlanEtherType;
            this.UseCvlanUp = useCvlanUp;
            this.UseCvlanDown = useCvlanDown;
            this.SvlanEtherType = svlanEtherType;
        }
        public ushort CvlanEtherType
        {
            get
            {
                return this.cvlanEtherType;
            }

            set
            {
                // Setters raise PropertyChanged only when the value actually changes.
                if (value == this.CvlanEtherType)
                {
                    return;
                }

                this.cvlanEtherType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CvlanEtherType"));
            }
        }

        public bool UseCvlanUp
        {
            get
            {
                return this.useCvlanUp;
            }

            set
            {
                if (value == this.UseCvlanUp)
                {
                    return;
                }

                this.useCvlanUp = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UseCvlanUp"));
            }
        }

        public bool UseCvlanDown
        {
            get
            {
                return this.useCvlanDown;
            }

            set
            {
                if (value == this.UseCvlanDown)
                {
                    return;
                }

                this.useCvlanDown = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UseCvlanDown"));
            }
        }

        public ushort SvlanEtherType
        {
            get
            {
                return this.svlanEtherType;
            }

            set
            {
                if (value == this.SvlanEtherType)
                {
                    return;
                }

                this.svlanEtherType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SvlanEtherType"));
            }
        }

        public bool Equals(GetOltAdditionalVlanEthertypeResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality covers all four wire fields.
            return
                CvlanEtherType.Equals(other.CvlanEtherType) &&
                UseCvlanUp.Equals(other.UseCvlanUp) &&
                UseCvlanDown.Equals(other.UseCvlanDown) &&
                SvlanEtherType.Equals(other.SvlanEtherType)
                ;
        }



        /// <summary>
        /// BinaryWriter writes each ushort little-endian in 2 bytes and each bool as one byte, 1 or
        /// 0. The order must match Unpack, for example 2 + 1 + 1 + 2 = 6 bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(CvlanEtherType);
            writer.Write(UseCvlanUp);
            writer.Write(UseCvlanDown);
            writer.Write(SvlanEtherType);
        }
        /// <summary>
        /// Each field gets its own try block, so the MessageUnpackException names the exact field
        /// where the stream ran short or failed. The original exception is discarded.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                CvlanEtherType = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("CvlanEtherType");
            }
            try
            {
                // ReadBoolean treats any nonzero byte as true, so a packed value of 2 reads back
                // as true and re-packs as 1.
                UseCvlanUp = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UseCvlanUp");
            }
            try
            {
                UseCvlanDown = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UseCvlanDown");
            }
            try
            {
                SvlanEtherType = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SvlanEtherType");
            }
        }

        /// <summary>
        /// These counts must follow the field widths in Pack: 2 for each ushort and 1 for each
        /// bool.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteCounter = 0;
            byteCounter += 2;
            byteCounter += 1;
            byteCounter += 1;
            byteCounter += 2;
            return byteCounter;
        }
    }

    /// <summary>
    /// The set request reuses the get-response layout unchanged, so packing, equality and length
    /// all come from the base class.
    /// </summary>
    public class SetOltAdditionalVlanEthertypeRequest : GetOltAdditionalVlanEthertypeResponseBase, IMessageRequest, ICloneable, IEquatable<SetOltAdditionalVlanEthertypeRequest>
    {
        /// <summary>
        /// Initializes a new instance of SetOltAdditionalVlanEthertypeRequest
        /// </summary>
        public SetOltAdditionalVlanEthertypeRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of SetOltAdditionalVlanEthertypeRequest
        /// </summary>
        /// <param name="cvlanEtherType">
        /// New Ethertype: C-VLAN
        /// </param>
        /// <param name="useCvlanUp">
        /// New Ethertype flag: C-VLAN Upstream
        /// </param>
        /// <param name="useCvlanDown">
        /// New Ethertype flag: C-VLAN Downstream
        /// </param>
        /// <param name="svlanEtherType">
        /// New Ethertype: S-VLAN (Always applied)
        /// </param>
        public SetOltAdditionalVlanEthertypeRequest(ushort cvlanEtherType, bool useCvlanUp, bool useCvlanDown, ushort svlanEtherType)
            : this()
        {
            this.CvlanEtherType = cvlanEtherType;
            this.UseCvlanUp = useCvlanUp;
            this.UseCvlanDown = useCvlanDown;
            this.SvlanEtherType = svlanEtherType;
        }

        /// <summary>
        /// The request and the response share this message ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return (ushort)TipMessageType.SetOltAdditionalVlanEthertype;
            }
        }

        /// <summary>
        /// Send this request and attempt to get the response
        /// </summary>
        /// <param name="olt">OltCommunication object to use to send, receive and decode the message</param>
        /// <returns>True if the request succeeds, false otherwise.</returns>
        /// <remarks>Use the public members of the SendResult object to deduce what happened</remarks>
        public SendResult TrySend(OltCommunication olt)
        {
            // Unlike the protection switch request, this SendResult has no ID field to check, so
            // any well-formed reply is accepted.
            return new SendResult(olt.Send(this, new SetOltAdditionalVlanEthertypeResponse()));
        }

        /// <summary>
        /// Sends this request, gets the response, and checks for errors. If any error
        /// is found an exception is thrown.
        /// </summary>
        /// <param name="olt">OltCommunication object to use to send, receive and decode the messages</param>
        /// <returns>The SendResult object containing the response, etc...</returns>
        /// <exception cref="NoResponseException">If a response wasn't received in time</exception>
        /// <exception cref="CommandErrorException">If the message failed for any reason</exception>
        public SendResult Send(OltCommunication olt)
        {
            // Errors recorded in the result are rethrown here as exceptions.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Send this request and attempt to get the response
        /// </summary>
        /// <param name="olt">OltCommunication object to use to send, receive and decode the message</param>
        /// <param name="timeout">The timeout to use for the request</param>
        /// <returns>True if the request succeeds, false otherwise.</returns>
        /// <remarks>Use the public members of the SendResult object to deduce what happened</remarks>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOltAdditionalVlanEthertypeResponse(), timeout));
        }

        /// <summary>
        /// Sends this request, gets the response, and checks for errors. If any error
        /// is found an exception is thrown.
        /// </summary>
        /// <param name="olt">OltCommunication object to use to send, receive and decode the messages</param>
        /// <param name="timeout">The timeout to use for the request</param>
        /// <returns>The SendResult object containing the response, etc...</returns>
        /// <exception cref="NoResponseException">If a response wasn't received in time</exception>
        /// <exception cref="CommandErrorException">If the message failed for any reason</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Send this request and attempt to get the response
        /// </summary>
        /// <param name="olt">OltCommunication object to use to send, receive and decode the message</param>
        /// <param name="timeoutMs">The timeout to use for the request in ms</param>
        /// <returns>True if the request succeeds, false otherwise.</returns>
        /// <remarks>Use the public members of the SendResult object to deduce what happened</remarks>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOltAdditionalVlanEthertypeResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this request, gets the response, and checks for errors. If any error
        /// is found an exception is thrown.
        /// </summary>
        /// <param name="olt">OltCommunication object to use to send, receive and decode the messages</param>
        /// <param name="timeoutMs">The timeout to use for the request in ms</param>
        /// <returns>The SendResult object containing the response, etc...</returns>
        /// <exception cref="NoResponseException">If a response wasn't received in time</exception>
        /// <exception cref="CommandErrorException">If the message failed for any reason</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        public bool Equals(SetOltAdditionalVlanEthertypeRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return
                 base.Equals(other)
                 ;
        }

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
            int byteCounter = 0;
            byteCounter += base.GetByteLength();
            return byteCounter;
        }

        /// <summary>
        /// All fields are value types, so copying them gives a fully independent clone.
        /// </summary>
        public SetOltAdditionalVlanEthertypeRequest Clone()
        {

            var clonedValue = new SetOltAdditionalVlanEthertypeRequest();

            clonedValue.CvlanEtherType = CvlanEtherType;
            clonedValue.UseCvlanUp = UseCvlanUp;
            clonedValue.UseCvlanDown = UseCvlanDown;
            clonedValue.SvlanEtherType = SvlanEtherType;

            return clonedValue;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Produces the get-response that reports these values once the set has been applied.
        /// </summary>
        public GetOltAdditionalVlanEthertypeResponse ToGetResponse()
        {
            var response = new GetOltAdditionalVlanEthertypeResponse();

            response.CvlanEtherType = this.CvlanEtherType;
            response.UseCvlanUp = this.UseCvlanUp;
            response.UseCvlanDown = this.UseCvlanDown;
            response.SvlanEtherType = this.SvlanEtherType;

            return response;
        }

        /// <summary>
        /// Only gives typed access to the request and response. There is no ID comparison, because
        /// the response body is empty.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            public new SetOltAdditionalVlanEthertypeRequest Request
            {
                get
                {
                    return (SetOltAdditionalVlanEthertypeRequest)base.Request;
                }
            }

            public new SetOltAdditionalVlanEthertypeResponse Response
            {
                get
                {
                    return (SetOltAdditionalVlanEthertypeResponse)base.Response;
                }
            }
        }
    }

    /// <summary>
    /// The get-request and the set response both have an empty body: nothing is packed, and the
    /// byte length is always 0.
    /// </summary>
    public class GetOltAdditionalVlanEthertypeRequestBase : PackableNotifyBase, IEquatable<GetOltAdditionalVlanEthertypeRequestBase>
    {

        public GetOltAdditionalVlanEthertypeRequestBase()
        {
        }

        public bool Equals(GetOltAdditionalVlanEthertypeRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Having no fields, any two non-null instances compare equal.
            return
                 true
                 ;
        }



        public override void Pack(BinaryWriter writer)
        {
        }
        public override void Unpack(BinaryReader reader)
        {
        }

        public virtual int GetByteLength()
        {
            int byteCounter = 0;
            return byteCounter;
        }
    }

    public class SetOltAdditionalVlanEthertypeResponse : GetOltAdditionalVlanEthertypeRequestBase, IMessageResponse, ICloneable, IEquatable<SetOltAdditionalVlanEthertypeResponse>
    {
        /// <summary>
        /// Initializes a new instance of SetOltAdditionalVlanEthertypeResponse
        /// </summary>
        public SetOltAdditionalVlanEthertypeResponse()
        {
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return (ushort)TipMessageType.SetOltAdditionalVlanEthertype;
            }
        }

        public bool Equals(SetOltAdditionalVlanEthertypeResponse other)
        {
            if (other == null)
            {
                return false;
            }

            return
                 base.Equals(other)
                 ;
        }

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
            int byteCounter = 0;
            byteCounter += base.GetByteLength();
            return byteCounter;
        }

        /// <summary>
        /// There is no state to copy, so a new instance is a complete clone.
        /// </summary>
        public SetOltAdditionalVlanEthertypeResponse Clone()
        {

            var clonedValue = new SetOltAdditionalVlanEthertypeResponse();

            return clonedValue;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// The get-request has no fields, so nothing is carried over from this response.
        /// </summary>
        public GetOltAdditionalVlanEthertypeRequest ToGetRequest()
        {
            var request = new GetOltAdditionalVlanEthertypeRequest();

            return request;
        }
    }

    /// <summary>
    /// Registers the set message with its converters to the get message. Unlike the protection
    /// switch descriptor, no ID fields and no response fields are overridden here.
    /// </summary>
    class SetOltAdditionalVlanEthertypeDescriptor : MessageDescriptor
    {
        public SetOltAdditionalVlanEthertypeDescriptor()
            : base(typeof(SetOltAdditionalVlanEthertypeRequest), typeof(SetOltAdditionalVlanEthertypeResponse), (ushort)TipMessageType.SetOltAdditionalVlanEthertype, "SetOltAdditionalVlanEthertype", "Set OLT Additional VLAN Ethertype", "Allows host to define alternate VLAN types for the OLT", Categories.NetworkParams)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter<SetOltAdditionalVlanEthertypeRequest, GetOltAdditionalVlanEthertypeResponse>("Get OLT Additional VLAN Ethertype Response", (ushort)TipMessageType.GetOltAdditionalVlanEthertype, ToGetResponse) };
            }
        }



        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter<SetOltAdditionalVlanEthertypeResponse, GetOltAdditionalVlanEthertypeRequest>("Get OLT Additional VLAN Ethertype Request", (ushort)TipMessageType.GetOltAdditionalVlanEthertype, ToGetRequest) };
            }
        }

        static GetOltAdditionalVlanEthertypeResponse ToGetResponse(SetOltAdditionalVlanEthertypeRequest source)
        {
            return source.ToGetResponse();
        }

        static GetOltAdditionalVlanEthertypeRequest ToGetRequest(SetOltAdditionalVlanEthertypeResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// These field descriptors come from the get message and follow the order of the packed
        /// fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new GetOltAdditionalVlanEthertype_Response_CvlanEtherTypeFieldDescriptor(), new GetOltAdditionalVlanEthertype_Response_UseCvlanUpFieldDescriptor(), new GetOltAdditionalVlanEthertype_Response_UseCvlanDownFieldDescriptor(), new GetOltAdditionalVlanEthertype_Response_SvlanEtherTypeFieldDescriptor() };
        }


        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetOltAdditionalVlanEthertype_Response_CvlanEtherTypeFieldDescriptor(), new GetOltAdditionalVlanEthertype_Response_UseCvlanUpFieldDescriptor(), new GetOltAdditionalVlanEthertype_Response_UseCvlanDownFieldDescriptor(), new GetOltAdditionalVlanEthertype_Response_SvlanEtherTypeFieldDescriptor() };
        }
    }
}
