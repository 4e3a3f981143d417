using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Empty request for message 8. It has no payload, so the packed length is zero.
    /// </summary>
    public class EnableOltRequest : PackableNotifyBase, IMessageRequest, IEquatable<EnableOltRequest>, ICloneable
    {
        /// <summary>
        /// Constructor for EnableOltRequest message.
        /// </summary>
        public EnableOltRequest()
        {
        }

        /// <summary>
        /// Must match EnableOltDescriptor.MessageId (0x0008) and EnableOltResponse.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 8; } }

        /// <summary>
        /// Sends the EnableOltRequest message over the olt communication channel.
        /// </summary>
        /// <param name="olt">OltCommunication object</param>
        /// <returns>Result of the send request.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh EnableOltResponse receives the reply on each send.
            return new SendResult(olt.Send(this, new EnableOltResponse()));
        }
        
        /// <summary>
        /// Sends the EnableOltRequest message over the olt communication channel.
        /// </summary>
        /// <param name="olt">OltCommunication object</param>
        /// <returns>Result of the send request.</returns>
        /// <exception cref="OltCommunicationLib.CommTimeoutException">A timeout occurred while waiting for the response.</exception>
        /// <exception cref="OltCommunicationLib.SendFailedException">An error occurred while trying to transmit the message.</exception>
        /// <exception cref="OltCommunicationLib.InvalidTypeException">Received invalid type for response.</exception>
        public SendResult Send(OltCommunication olt)
        {
            // Turns error results into exceptions; otherwise it is the same as TrySend.
            SendResult retVal = TrySend(olt);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        /// <summary>
        /// Sends the EnableOltRequest message over the olt communication channel.
        /// </summary>
        /// <param name="olt">OltCommunication object</param>
        /// <param name="timeout">Timeout for waiting for a response.</param>
        /// <returns>Result of the send request.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // The wait for the reply is bounded by the given TimeSpan.
            return new SendResult(olt.Send(this, new EnableOltResponse(), timeout));
        }
        
        /// <summary>
        /// Sends the EnableOltRequest message over the olt communication channel.
        /// </summary>
        /// <param name="olt">OltCommunication object</param>
        /// <param name="timeout">Timeout for waiting for a response.</param>
        /// <returns>Result of the send request.</returns>
        /// <exception cref="OltCommunicationLib.CommTimeoutException">A timeout occurred while waiting for the response.</exception>
        /// <exception cref="OltCommunicationLib.SendFailedException">An error occurred while trying to transmit the message.</exception>
        /// <exception cref="OltCommunicationLib.InvalidTypeException">Received invalid type for response.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult retVal = TrySend(olt, timeout);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        /// <summary>
        /// Sends the EnableOltRequest message over the olt communication channel.
        /// </summary>
        /// <param name="olt">OltCommunication object</param>
        /// <param name="timeoutMs">Timeout (in MS) for waiting for a response.</param>
        /// <returns>Result of the send request.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The timeout is in milliseconds.
            return new SendResult(olt.Send(this, new EnableOltResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Sends the EnableOltRequest message over the olt communication channel.
        /// </summary>
        /// <param name="olt">OltCommunication object</param>
        /// <param name="timeoutMs">Timeout (in MS) for waiting for a response.</param>
        /// <returns>Result of the send request.</returns>
        /// <exception cref="OltCommunicationLib.CommTimeoutException">A timeout occurred while waiting for the response.</exception>
        /// <exception cref="OltCommunicationLib.SendFailedException">An error occurred while trying to transmit the message.</exception>
        /// <exception cref="OltCommunicationLib.InvalidTypeException">Received invalid type for response.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult retVal = TrySend(olt, timeoutMs);
            retVal.ThrowErrorExceptions();
            return retVal;
        }


        /// <summary>
        /// Implements the IEquatable Equals() method
        /// </summary>
        /// <param name="other">Object to compare against</param>
        /// <returns>True if values are equal.</returns>
        public bool Equals(EnableOltRequest other)
        {
            // There are no fields, so any non-null instance is equal.
            if (other == null) return false;
            return true;
        }

        /// <summary>
        /// Packs the object into a stream.
        /// </summary>
        /// <param name="writer">Writer object for the stream.</param>
        public override void Pack(BinaryWriter writer)
        {

        }

        /// <summary>
        /// Unpacks a stream into this object.
        /// </summary>
        /// <param name="reader">Reader object for the stream.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Stream content was invalid</exception>
        public override void Unpack(BinaryReader reader)
        {

        }

        /// <summary>
        /// Gets the length of the packed object.
        /// </summary>
        /// <returns>Length of the packed object.</returns>
        public virtual int GetByteLength()
        {
            int retVal = 0;
            return retVal;
        }

        /// <summary>
        /// Clone method
        /// </summary>
        /// <returns>Cloned object</returns>
        public EnableOltRequest Clone()
        {
            EnableOltRequest retVal = new EnableOltRequest();
            return retVal;
        }
        /// <summary>
        /// ICloneable Clone() method.
        /// </summary>
        /// <returns>Deep copy of object</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// SendResult class
        /// </summary>

        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Gives typed access to the request and response of an EnableOlt exchange.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result) { }
            
            /// <summary>
            /// The Request message contained in the result
            /// </summary>
            new public EnableOltRequest Request
            {
                // Assumes the stored request is an EnableOltRequest.
                get {return (EnableOltRequest)base.Request;}
            }
            /// <summary>
            /// The Response message contained in the result
            /// </summary>
            new public EnableOltResponse Response
            {
                // Assumes the stored response is the EnableOltResponse supplied in TrySend.
                get { return (EnableOltResponse)base.Response; }
            }
        }
    }
}
