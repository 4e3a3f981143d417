/*
 * Defines the request and response parts of message 0x02B4. The request has no payload: Pack and
 * Unpack do nothing, GetByteLength is 0, and any two non-null requests are equal. TrySend hands
 * the request and a fresh empty response to OltCommunication.Send and wraps the outcome in a typed
 * SendResult. Each Send overload calls the matching TrySend and then ThrowErrorExceptions, so
 * failures surface as exceptions. The response carries a single UInt32 Options value, packed as 4
 * bytes, and raises PropertyChanged when that value changes.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetGlobalClearAllProvisionOptionsRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetGlobalClearAllProvisionOptionsRequest>
	{
        #region Constructors


        /// <summary>
        /// Initializes a new instance of the <see cref="GetGlobalClearAllProvisionOptionsRequest"/> class.
        /// </summary>
        public GetGlobalClearAllProvisionOptionsRequest()
        {

        }


        #endregion

        #region IMessageRequest Members

        /// <summary>
        /// This is the same ID the descriptor registers and the response returns.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x02B4; }
        }

        public SendResult TrySend(OltCommunication olt)
        {

            // A new response object is created on every call, so separate sends never share a
            // response.
            return new GetGlobalClearAllProvisionOptionsRequest.SendResult(olt.Send(this, new GetGlobalClearAllProvisionOptionsResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
  
        /// <summary>
        /// Works like the first TrySend but forwards a TimeSpan timeout; the int overload below
        /// takes the timeout in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {

            return new GetGlobalClearAllProvisionOptionsRequest.SendResult(olt.Send(this, new GetGlobalClearAllProvisionOptionsResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {

            return new GetGlobalClearAllProvisionOptionsRequest.SendResult(olt.Send(this, new GetGlobalClearAllProvisionOptionsResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Hides the inherited SendResult so that Request and Response come back as this message's
        /// types. The casts rely on TrySend always pairing this request with a
        /// GetGlobalClearAllProvisionOptionsResponse.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            public new GetGlobalClearAllProvisionOptionsRequest Request
            {
                get { return (GetGlobalClearAllProvisionOptionsRequest)base.Request; }
            }

            public new GetGlobalClearAllProvisionOptionsResponse Response
            {
                get { return (GetGlobalClearAllProvisionOptionsResponse)base.Response; }
            }

        }

        #endregion

        #region IEquatable<GetGlobalClearAllProvisionOptionsRequest> Members

        public bool Equals(GetGlobalClearAllProvisionOptionsRequest other)
        {
            if (other == null)
                return false;

            // With no fields to compare, every non-null request is equal to any other.
            return true;
        }
        #endregion

        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }


        public virtual int GetByteLength()
        {
            int len = 0;

            return len;
        }

        #region ICloneable Members

        public GetGlobalClearAllProvisionOptionsRequest Clone()
        {
            GetGlobalClearAllProvisionOptionsRequest copy = new GetGlobalClearAllProvisionOptionsRequest();

            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        }

		public class GetGlobalClearAllProvisionOptionsResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetGlobalClearAllProvisionOptionsResponse>
		{
		private UInt32 options;
        public GetGlobalClearAllProvisionOptionsResponse()
        {
			options=0;
		}

		/// <summary>
		/// Gets or sets the value of Options
		/// </summary>
		public UInt32 Options
		{
			get
			{
				return options;
			}

			set
			{
				// Setting the value it already holds returns early, so PropertyChanged fires only
				// on a real change, including a change made during Unpack.
				if (value == Options)
					return;

				options = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Options"));
			}
		}

	


        #region IMessageResponse Members

        UInt16 IMessagePart.MessageID
        {
            get { return 0x02B4; }
        }

        #endregion
        #region IEquatable<GetGlobalClearAllProvisionOptionsResponse> Members

        public bool Equals(GetGlobalClearAllProvisionOptionsResponse other)
        {
			if (other == null)
				return false;

			return  Options.Equals(other.Options);
        }

        #endregion

		public override void Pack(BinaryWriter writer)
		{


			// BinaryWriter writes the UInt32 as 4 little-endian bytes, which matches the 4 bytes
			// counted by GetByteLength.
			writer.Write(Options);


		}


		public override void Unpack(BinaryReader reader)
		{
		
			// Any read failure, such as an EndOfStreamException when fewer than 4 bytes remain, is
			// replaced by a MessageUnpackException that names the Options field.
			try
			{
				Options = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Options");
			}

		}

		

        public virtual int GetByteLength()
        {
            int len = 0;
         
			len += 4;

            return len;
        }

		#region ICloneable Members

		public GetGlobalClearAllProvisionOptionsResponse Clone()
		{
			GetGlobalClearAllProvisionOptionsResponse copy = new GetGlobalClearAllProvisionOptionsResponse();

			// Options is a value type, so the copy does not depend on the original.
			copy.Options = Options;
			return copy;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
}
