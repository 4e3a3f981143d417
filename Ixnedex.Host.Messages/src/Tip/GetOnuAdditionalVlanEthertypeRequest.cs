/*
 * Defines the request that reads an ONU's additional VLAN ethertype setting, identified by the
 * ONU's MAC address. The base class holds the Onu field and its wire form, which is six bytes and
 * nothing else. The derived request adds the message ID and the send helpers. Every send passes a
 * fresh GetOnuAdditionalVlanEthertypeResponse to OltCommunication.Send to be filled. The result is
 * wrapped in SendResult, which checks that the reply echoes the same Onu. Clone and ToSetResponse
 * copy the address with MacAddress.Clone, so the new object never shares it with this one.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This Message is used to send a GetOnuAdditionalVlanEthertype command.
    /// </summary>
    public class GetOnuAdditionalVlanEthertypeRequestBase : PackableNotifyBase, IEquatable<GetOnuAdditionalVlanEthertypeRequestBase>
    {
        /// <summary>
        /// Starts with a fresh MacAddress so that Onu is non-null before Unpack fills it in place.
        /// </summary>
        public GetOnuAdditionalVlanEthertypeRequestBase()
            : base()
        {
            this.onu = new MacAddress();
        }

        public GetOnuAdditionalVlanEthertypeRequestBase(
            MacAddress onu)
            : this()
        {
            this.Onu = onu;
        }

        private MacAddress onu;
        /// <summary>
        /// MAC address of ONU
        /// </summary>
        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                // Assigning the value already held returns here, so no PropertyChanged event
                // fires; a null that reaches the next check is rejected.
                if (value == this.Onu)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                this.onu = value;
                
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        public bool Equals(GetOnuAdditionalVlanEthertypeRequestBase other)
        {
            if (other == null)
                return false;

            // Equality rests on Onu alone, the only field this request carries.
            return	this.Onu.Equals(other.Onu);
        }


        /// <summary>
        /// The payload is just the packed Onu, and its size must match the 6 counted in
        /// GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Unpack writes into the existing Onu object rather than replacing it; any exception
            // from it becomes a MessageUnpackException naming the Onu field.
            try { Onu.Unpack(reader); }
            catch (Exception)
            {
                throw new MessageUnpackException("Onu");
            }
        }

        public virtual int GetByteLength()
        {
			int byteLength = 0;
            byteLength += 6;	//Onu
			return byteLength;
        }
    }

     /// <summary>
    /// This Message is used to send a GetOnuAdditionalVlanEthertype command.
    /// </summary>
    public class GetOnuAdditionalVlanEthertypeRequest : GetOnuAdditionalVlanEthertypeRequestBase, IMessageRequest, IEquatable<GetOnuAdditionalVlanEthertypeRequest>
    {
        /// <summary>
        /// Wraps the raw send outcome and gives typed access to the request and the response.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // This check runs only on success: if the reply names a different ONU than the
                // request, construction throws IDFieldMismatchException, even from TrySend.
                if (this.IsSuccess && !this.Request.Onu.Equals(this.Response.Onu))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
            }

            /// <summary>
            /// Casts the stored request back to this type; the cast holds because TrySend always
            /// passes this instance.
            /// </summary>
            public new GetOnuAdditionalVlanEthertypeRequest Request
            {
                get { return (GetOnuAdditionalVlanEthertypeRequest)base.Request; }
            }

            public new GetOnuAdditionalVlanEthertypeResponse Response
            {
                get { return (GetOnuAdditionalVlanEthertypeResponse)base.Response; }
            }
        }

        public GetOnuAdditionalVlanEthertypeRequest()
            : base()
        {
        }

        public GetOnuAdditionalVlanEthertypeRequest(
            MacAddress onu)
            : this()
        {
            this.Onu = onu;
        }

        /// <summary>
        /// Message identifier this request reports through IMessagePart.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0xA3; }
        }

        #region convenience send functions
        /// <summary>
        /// Errors other than an ID mismatch stay inside the returned result instead of being
        /// thrown.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOnuAdditionalVlanEthertypeResponse()));
        }

        /// <summary>
        /// Send is TrySend followed by ThrowErrorExceptions; the TimeSpan and millisecond overloads
        /// below pair up the same way.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult rtnValue = this.TrySend(olt);
            rtnValue.ThrowErrorExceptions();
            return rtnValue;
        }

        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuAdditionalVlanEthertypeResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            SendResult rtnValue = this.TrySend(olt, timeout);
            rtnValue.ThrowErrorExceptions();
            return rtnValue;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuAdditionalVlanEthertypeResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult rtnValue = this.TrySend(olt, timeoutMs);
            rtnValue.ThrowErrorExceptions();
            return rtnValue;
        }
        #endregion

        public bool Equals(GetOnuAdditionalVlanEthertypeRequest other)
        {
            if (other == null)
                return false;

            return base.Equals(other);
        }

        /// <summary>
        /// Pack, Unpack and GetByteLength add no fields of their own, so the wire form is exactly
        /// the base's six bytes.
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
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// The copy gets its own MacAddress, so changing one object's address leaves the other
        /// unchanged.
        /// </summary>
        public GetOnuAdditionalVlanEthertypeRequest Clone()
        {
            GetOnuAdditionalVlanEthertypeRequest temp = new GetOnuAdditionalVlanEthertypeRequest();
            temp.Onu = this.Onu.Clone();
            return temp;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion


        #region IMessageRequest Members

        /// <summary>
        /// Builds the matching set response and copies only the cloned Onu into it, since Onu is
        /// the only field this request holds.
        /// </summary>
        public SetOnuAdditionalVlanEthertypeResponse ToSetResponse()
        {
            SetOnuAdditionalVlanEthertypeResponse temp = new SetOnuAdditionalVlanEthertypeResponse();
            temp.Onu = this.Onu.Clone();
            return temp;
        }

        #endregion
    }
}
