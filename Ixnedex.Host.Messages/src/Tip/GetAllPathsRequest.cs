using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request with no payload. Pack, Unpack and GetByteLength are empty, so the packed form is
    /// zero bytes and any two instances compare equal.
    /// </summary>
    public class GetAllPathsRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetAllPathsRequest>, ICloneable
    {
        /// <summary>
        /// Constructor for GetAllPathsRequest message.
        /// </summary>
        public GetAllPathsRequest()
        {
        }

        /// <summary>
        /// Must equal GetAllPathsDescriptor.MessageId (0x0179 is 377) and the ID returned by
        /// GetAllPathsResponse, or the descriptor and the messages would disagree on the ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 377; } }

        /// <summary>
        /// Sends the GetAllPathsRequest message over the olt communication channel.
        /// </summary>
        /// <param name="olt">OltCommunication object</param>
        /// <returns>Result of the send request.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh GetAllPathsResponse is passed as the object the reply is unpacked into, so
            // each send gets its own response instance.
            return new SendResult(olt.Send(this, new GetAllPathsResponse()));
        }
        
        /// <summary>
        /// Sends the GetAllPathsRequest message over the olt communication channel.
        /// </summary>
        /// <param name="olt">OltCommunication object</param>
        /// <returns>Result of the send request.</returns>
        /// <exception cref="OltCommunicationLib.CommTimeoutException">A timeout occurred while waiting for the response.</exception>
        /// <exception cref="OltCommunicationLib.SendFailedException">An error occurred while trying to transmit the message.</exception>
        /// <exception cref="OltCommunicationLib.InvalidTypeException">Received invalid type for response.</exception>
        public SendResult Send(OltCommunication olt)
        {
            // Send differs from TrySend only in that it turns error results into exceptions. The
            // result is returned only when no exception is thrown.
            SendResult retVal = TrySend(olt);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        /// <summary>
        /// Sends the GetAllPathsRequest message over the olt communication channel.
        /// </summary>
        /// <param name="olt">OltCommunication object</param>
        /// <param name="timeout">Timeout for waiting for a response.</param>
        /// <returns>Result of the send request.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the parameterless TrySend, but the wait for the reply is bounded by the
            // given TimeSpan.
            return new SendResult(olt.Send(this, new GetAllPathsResponse(), timeout));
        }
        
        /// <summary>
        /// Sends the GetAllPathsRequest message over the olt communication channel.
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
        /// Sends the GetAllPathsRequest message over the olt communication channel.
        /// </summary>
        /// <param name="olt">OltCommunication object</param>
        /// <param name="timeoutMs">Timeout (in MS) for waiting for a response.</param>
        /// <returns>Result of the send request.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Timeout is given in milliseconds here. Otherwise it behaves the same as the TimeSpan
            // overload.
            return new SendResult(olt.Send(this, new GetAllPathsResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Sends the GetAllPathsRequest message over the olt communication channel.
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
        public bool Equals(GetAllPathsRequest other)
        {
            // There are no fields to compare, so any non-null instance is equal to this one.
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
            // The length is always zero, which matches the empty Pack.
            int retVal = 0;
            return retVal;
        }

        /// <summary>
        /// Clone method
        /// </summary>
        /// <returns>Cloned object</returns>
        public GetAllPathsRequest Clone()
        {
            // Nothing to copy; a new instance is a complete clone.
            GetAllPathsRequest retVal = new GetAllPathsRequest();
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
            /// Wraps the framework result so that Request and Response can be exposed with their
            /// concrete types.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result) { }
            
            /// <summary>
            /// The Request message contained in the result
            /// </summary>
            new public GetAllPathsRequest Request
            {
                // The cast assumes base.Request is the GetAllPathsRequest given to Send. Any other
                // type throws InvalidCastException.
                get {return (GetAllPathsRequest)base.Request;}
            }
            /// <summary>
            /// The Response message contained in the result
            /// </summary>
            new public GetAllPathsResponse Response
            {
                // The cast assumes base.Response is the GetAllPathsResponse passed in TrySend.
                get { return (GetAllPathsResponse)base.Response; }
            }
        }
    }
}
