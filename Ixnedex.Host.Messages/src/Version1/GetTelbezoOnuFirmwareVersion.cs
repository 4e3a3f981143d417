/*
 * Defines the request and response for message 233, which asks for the firmware version of one ONU
 * identified by its MAC address and returns that MAC together with a
 * TelbezoOnuFirmwareVersionParams block. The request packs only the 6-byte MAC, and the response
 * packs the MAC followed by the parameter block. Sending goes through OltCommunication.Send with a
 * fresh response object to fill, and the resulting SendResult checks that a successful response
 * echoes the MAC that was requested. Both types raise PropertyChanged when a property changes,
 * compare by field values, and clone their parts when copied.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using MessageFramework;
    using OltCommunicationLib;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Utilities;

    // #### Request message #### ####

    public class GetTelbezoOnuFirmwareVersionRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetTelbezoOnuFirmwareVersionRequest>, ICloneable
    {
        /// <summary>
        /// Never null after construction, because the constructor creates an empty MacAddress and
        /// the setter rejects null.
        /// </summary>
        private MacAddress onuMac;

        public GetTelbezoOnuFirmwareVersionRequest()
        {
            onuMac = new MacAddress();
        }

        public GetTelbezoOnuFirmwareVersionRequest(MacAddress onuMac)
            : this()
        {
            OnuMac = onuMac;
        }

        public MacAddress OnuMac
        {
            get
            {
                return this.onuMac;
            }

            set
            {
                // An equal value returns early without raising PropertyChanged; this equality test
                // runs before the null check.
                if (value == OnuMac) return;
                if (value == null) throw new ArgumentNullException();
                this.onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        /// <summary>
        /// Explicit interface member; 233 matches the ID that the descriptor registers and the
        /// response reports.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 233; }
        }

        /// <summary>
        /// Returned by TrySend methods, offering Error info along with request/response params
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Runs on every result, so even TrySend throws IDFieldMismatchException when a
            /// response marked successful carries a different MAC than the request; failed results
            /// skip this check.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess && !Request.OnuMac.Equals(Response.OnuMac))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
                }
            }
            /// <summary>
            /// Casts the base Request and Response back to this message's types; the casts hold
            /// because TrySend always pairs this request with a
            /// GetTelbezoOnuFirmwareVersionResponse.
            /// </summary>
            public new	GetTelbezoOnuFirmwareVersionRequest	Request		{ get { return (GetTelbezoOnuFirmwareVersionRequest)base.Request; } }
			public new	GetTelbezoOnuFirmwareVersionResponse	Response	{ get { return (GetTelbezoOnuFirmwareVersionResponse)base.Response; } }
        }

        /// <summary>
        /// Passes a new response object on each call for Send to fill; a null olt fails with
        /// NullReferenceException.
        /// </summary>
        public	SendResult	TrySend(OltCommunication olt)
        {
			return new SendResult(olt.Send(this, new GetTelbezoOnuFirmwareVersionResponse()));
        }

        /// <summary>
        /// Behaves like TrySend, except that ThrowErrorExceptions is called on the result before it
        /// is returned.
        /// </summary>
        public	SendResult	Send(OltCommunication olt)
        {
            SendResult result	=	TrySend(olt);
			result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// This overload passes a TimeSpan timeout through to OltCommunication.Send.
        /// </summary>
        public	SendResult	TrySend(OltCommunication olt, TimeSpan timeout)
        {
			return new SendResult(olt.Send(this, new GetTelbezoOnuFirmwareVersionResponse(), timeout));
        }

        public	SendResult	Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result	=	TrySend(olt, timeout);
			result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// This overload passes the timeout in milliseconds through to OltCommunication.Send.
        /// </summary>
        public	SendResult	TrySend(OltCommunication olt, int timeoutMs)
        {
			return new SendResult(olt.Send(this, new GetTelbezoOnuFirmwareVersionResponse(), timeoutMs));
        }

        public	SendResult	Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result	=	TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Only OnuMac is compared; a null other yields false, and the cast to object keeps this
        /// null test from using any == overload.
        /// </summary>
        public bool Equals(GetTelbezoOnuFirmwareVersionRequest other)
        {
			if ((object)other == null)
				return false;
			return (
				OnuMac.Equals(other.OnuMac) );
        }

        /// <summary>
        /// Writes only the MAC, which matches the 6 bytes that GetByteLength reports.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any exception during the read is replaced by a MessageUnpackException naming
                // OnuMac, and the original exception is not kept.
                OnuMac.Unpack(reader);
            }
            catch (Exception exception)
            {
                throw new MessageUnpackException("OnuMac");
            }
        }

   
        /// <summary>
        /// Fixed at 6 because the request body is just the MAC address.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
                length += 6;
            return length;
        }

        public GetTelbezoOnuFirmwareVersionRequest Clone()
        {
            GetTelbezoOnuFirmwareVersionRequest clone = new GetTelbezoOnuFirmwareVersionRequest();
            // Clones the MAC so that the copy and the original do not share one MacAddress
            // instance.
            clone.OnuMac = this.OnuMac.Clone();
            return clone;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    // #### Response message #### ####

    public class GetTelbezoOnuFirmwareVersionResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetTelbezoOnuFirmwareVersionResponse>, ICloneable
    {
        private MacAddress onuMac;

		/// <summary>
		/// Like onuMac, never null: it is created in the constructor and its setter rejects null.
		/// </summary>
		private TelbezoOnuFirmwareVersionParams param;

        public GetTelbezoOnuFirmwareVersionResponse()
        {
            onuMac = new MacAddress();
			param = new TelbezoOnuFirmwareVersionParams();
        }

        public MacAddress OnuMac
        {
            get
            {
                return this.onuMac;
            }

            set
            {
                if (value == OnuMac) return;
                if (value == null) throw new ArgumentNullException();
                this.onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

		public	TelbezoOnuFirmwareVersionParams Param
		{
			get
			{
				return this.param;
			}
			set
			{
				if (value == Param) return;
				if (value == null) throw new ArgumentNullException();
				this.param = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}

        ushort IMessagePart.MessageID
        {
            get { return 233; }
        }

        public bool Equals(GetTelbezoOnuFirmwareVersionResponse other)
        {
			if ((object)other == null)
				return false;
			return (
				OnuMac.Equals(other.OnuMac) &&
				Param.Equals(other.Param) );
        }

        /// <summary>
        /// The layout is the MAC first, then the parameter block, and Unpack reads them in the same
        /// order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
	        Param.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                OnuMac.Unpack(reader);
            }
            catch (Exception exception)
            {
                throw new MessageUnpackException("OnuMac");
            }
            try
            {
                // Only a MessageUnpackException is rewrapped here, tagged "Param" and carrying the
                // inner FailurePath so the failing nested field can still be traced; other
                // exception types pass through unchanged.
                Param.Unpack(reader);
            }
            catch (MessageUnpackException exception)
            {
                throw new MessageUnpackException("Param", exception.FailurePath);
            }
        }
   
        /// <summary>
        /// For example, if Param reports 10 bytes, the total is 6 + 10 = 16.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
                length += 6;
            length += Param.GetByteLength();
            return length;
        }
        public GetTelbezoOnuFirmwareVersionResponse Clone()
        {
            GetTelbezoOnuFirmwareVersionResponse clone = new GetTelbezoOnuFirmwareVersionResponse();
            clone.OnuMac = this.OnuMac.Clone();
            // Both parts are cloned, so changes to the copy's Param do not reach this response.
            clone.Param = this.Param.Clone();
            return clone;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
