using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request for message 388. It is keyed by the link MAC address, and that address is the only
    /// field it carries.
    /// </summary>
    public class GetOltBridgingModeRequest : GetOltBridgingModeRequestBase, IMessageRequest, IEquatable<GetOltBridgingModeRequest>
    {
        /// <summary>
        /// Initialize a new instance of the <see cref="GetOltBridgingModeRequest"/> class.
        /// </summary>
        public GetOltBridgingModeRequest()
        {
        }

        /// <summary>
        /// Initialize a new instance of the <see cref="GetOltBridgingModeRequest"/> class with the specifed values.
        /// </summary>
        /// <param name="link">Initial-assignment value for <see cref="GetOltBridgingModeRequestBase.Link"/>.</param>
        public GetOltBridgingModeRequest(MacAddress link) 
            : this()
        {
        
            Link = link;
        }

        #region IMessagePart Implementation
        /// <summary>
        /// This is the message ID associated with this message.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 388; }
        }

        /// <summary>
        /// Try to send the message to the OLT using the specified communication channel, and get a response.
        /// </summary>
        /// <param name="olt">The communication instance to use.</param>
        /// <returns>The result of sending the message. If it is succesfull, it will contain a response.</returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			// A fresh response object is passed in to be filled. SendResult then checks that the
			// returned link matches the link in this request.
			return new SendResult(olt.Send(this, new GetOltBridgingModeResponse()));
		}

        /// <summary>
        /// Send the message to the OLT using the specified communication channel, and get a response.
        /// </summary>
        /// <param name="olt">The communication instance to use.</param>
        /// <returns>The result of sending the message. If it is succesfull, it will contain a response.</returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
            // Send is TrySend plus throwing on any error, so callers choose between handling the
            // result and getting an exception.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Try to send the message to the OLT using the specified communication channel, and get a response.
        /// </summary>
        /// <param name="olt">The communication instance to use.</param>
        /// <param name="timeout">The maximum amount of time to wait for a response.</param>
        /// <returns>The result of sending the message. If it is succesfull, it will contain a response.</returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOltBridgingModeResponse(), timeout));
		}

        /// <summary>
        /// Send the message to the OLT using the specified communication channel, and get a response.
        /// </summary>
        /// <param name="olt">The communication instance to use.</param>
        /// <param name="timeout">The maximum amount of time to wait for a response.</param>
        /// <returns>The result of sending the message. If it is succesfull, it will contain a response.</returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Try to send the message to the OLT using the specified communication channel, and get a response.
        /// </summary>
        /// <param name="olt">The communication instance to use.</param>
        /// <param name="timeoutMs">The maximum amount of time to wait for a response, in milliseconds.</param>
        /// <returns>The result of sending the message. If it is succesfull, it will contain a response.</returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			// This overload takes the timeout in milliseconds, while the one above takes a
			// TimeSpan. Both follow the same send and check path.
			return new SendResult(olt.Send(this, new GetOltBridgingModeResponse(), timeoutMs));
		}

        /// <summary>
        /// Send the message to the OLT using the specified communication channel, and get a response.
        /// </summary>
        /// <param name="olt">The communication instance to use.</param>
        /// <param name="timeoutMs">The maximum amount of time to wait for a response, in milliseconds.</param>
        /// <returns>The result of sending the message. If it is succesfull, it will contain a response.</returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #region Equals
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.
        /// </param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        public bool Equals(GetOltBridgingModeRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        /// <summary>
        /// Encode to the binary writer.
        /// </summary>
        /// <param name="writer">Where to write the data.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Decode from the binary reader.
        /// </summary>
        /// <param name="reader">Where to read the data from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Get the number of bytes the data will take to pack.
        /// </summary>
        /// <returns>number of bytes this will take to pack.</returns>
        public override int GetByteLength()
        {
            int accumulator = 0;
            accumulator += base.GetByteLength();
            return accumulator;
        }
        #endregion
        
        #region Clone
        /// <summary>
        /// Create a deep copy of this instance.
        /// </summary>
        /// <returns>A copy of this instance.</returns>
        public GetOltBridgingModeRequest Clone()
        {
            GetOltBridgingModeRequest newCopy = new GetOltBridgingModeRequest();
            // The Link is cloned so the copy and the original do not share one MacAddress
            // instance.
            newCopy.Link = this.Link.Clone();
            return newCopy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #endregion

        #region Converters
        /// <summary>
        /// Converts this message into the corresponding response.
        /// </summary>
        /// <returns>The new response object.</returns>
        public SetOltBridgingModeResponse ToSetResponse()
        {
           SetOltBridgingModeResponse newResponse = new SetOltBridgingModeResponse();
           // This makes a set response for the same link, carrying only the link. It is used by
           // the descriptor's request converter for message 389.
           newResponse.Link = Link.Clone();
           return newResponse;
        }

        #endregion

        /// <summary>
        /// Wraps the raw send result and exposes typed Request and Response properties.
        /// </summary>
        public new class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                //Make sure we didn't get garbage back.
                if (this.IsSuccess && !Request.Link.Equals(Response.Link))
                {
			    	// A successful reply for a different link is treated as a mismatch and throws,
			    	// even from TrySend. So TrySend can still raise an exception.
			    	throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
                }
            }

            public new GetOltBridgingModeRequest Request
            {
                get { return (GetOltBridgingModeRequest)base.Request; }
            }

            public new GetOltBridgingModeResponse Response
            {
                get { return (GetOltBridgingModeResponse)base.Response; }
            }
        }
    }
}
