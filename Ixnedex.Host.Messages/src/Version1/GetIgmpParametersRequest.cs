using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Version1.Structures;
namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Class for getting OLT IGMP Parameters.
    /// </summary>
    public class GetIgmpParametersRequest
         : GetIgmpParametersRequestBase, IMessageRequest, IEquatable<GetIgmpParametersRequest>
    {
        /// <summary>
        /// Create instance with default values
        /// </summary>
        public GetIgmpParametersRequest()
            : base()
        {
        }
        
        #region IMessagePart implementation
        /// <summary>
        /// Message number 106 identifies the IGMP parameters query to the framework.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 106; } }
        #endregion

        #region Send overloads
        
        /// <summary>
        /// Sends this request to the specified OLT, forcing a downstream OLT connection
        /// </summary>
        /// <param name="olt">The OLT to which to send this request</param>
        /// <returns>Contains the status of the request and the response (if there was no error)</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // The non-throwing variant; failures are recorded in the result rather than raised.
            return new SendResult(olt.Send(this, new GetIgmpParametersResponse()));
        }
        
        /// <summary>
        /// Sends this request to the specified OLT, forcing a downstream OLT connection
        /// </summary>
        /// <param name="olt">The OLT to which to send this request</param>
        /// <exception cref="System.TimeoutException">The OLT did not respond to the message</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageFormatException">The message could not be formatted properly</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">The reply from the OLT could not be processed</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.ProtocolFailureException">The OLT returned a generic failure</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnrecognizedException">The OLT returned an 'unrecognized' response</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnknownOltResultCodeException">The OLT return an unrecognized failure code</exception>
        public SendResult Send(OltCommunication olt)
        {
            // TrySend followed by ThrowErrorExceptions, so recorded failures become the exceptions
            // listed above.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Sends this request to the specified OLT within a custom timeout, forcing a downstream OLT connection
        /// </summary>
        /// <param name="olt">The OLT to which to send this request</param>
        /// <param name="timeout">The timeout for the message</param>
        /// <returns>Contains the status of the request and the response (if there was no error)</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed overload, with the reply wait bounded by the TimeSpan.
            return new SendResult(olt.Send(this, new GetIgmpParametersResponse(), timeout));
        }
        
        /// <summary>
        /// Sends this request to the specified OLT within a custom timeout, forcing a downstream OLT connection
        /// </summary>
        /// <param name="olt">The OLT to which to send this request</param>
        /// <param name="timeout">The timeout for the message</param>
        /// <exception cref="System.TimeoutException">The OLT did not respond to the message</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageFormatException">The message could not be formatted properly</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">The reply from the OLT could not be processed</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.ProtocolFailureException">The OLT returned a generic failure</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnrecognizedException">The OLT returned an 'unrecognized' response</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnknownOltResultCodeException">The OLT return an unrecognized failure code</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Sends this request to the specified OLT within a custom timeout, forcing a downstream OLT connection
        /// </summary>
        /// <param name="olt">The OLT to which to send this request</param>
        /// <param name="timeoutMs">The timeout in milliseconds for the message</param>
        /// <returns>Contains the status of the request and the response (if there was no error)</returns>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            // Timeout as a millisecond count, for example 2000 for two seconds.
            return new SendResult(olt.Send(this, new GetIgmpParametersResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Sends this request to the specified OLT within a custom timeout, forcing a downstream OLT connection
        /// </summary>
        /// <param name="olt">The OLT to which to send this request</param>
        /// <param name="timeoutMs">The timeout in milliseconds for the message</param>
        /// <exception cref="System.TimeoutException">The OLT did not respond to the message</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageFormatException">The message could not be formatted properly</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">The reply from the OLT could not be processed</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.ProtocolFailureException">The OLT returned a generic failure</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnrecognizedException">The OLT returned an 'unrecognized' response</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnknownOltResultCodeException">The OLT return an unrecognized failure code</exception>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region IEquatable<GetIgmpParametersRequest> implementation
        /// <summary>
        /// Checks to see if two GetIgmpParametersRequest instances are equal
        /// </summary>
        /// <param name="other">The GetIgmpParametersRequest instance to compare to</param>
        /// <returns>True if this instance is the same as the other, false otherwise</returns>
        public bool Equals(GetIgmpParametersRequest other)
        {
            if (other == null)
                return false;
            // Adds nothing to the base comparison, since this class declares no fields of its own.
            if(!base.Equals(other))
                return false;
            return true;
        }
        #endregion

        #region PackableNotifyBase overrides
        /// <summary>
        /// Serializes this message into the specified stream
        /// </summary>
        /// <param name="writer">The stream into which to serialize</param>
        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            // All content comes from the base, which writes nothing.
            base.Pack(writer);
        }
        
        /// <summary>
        /// Deserializes this message from the specified stream
        /// </summary>
        /// <param name="reader">The stream from which to deserialize</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">There was less data in the stream than expected, or the data was invalid</exception>
        /// <inheritdoc />
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }


        /// <summary>
        /// Computes the serialized length of this message in bytes
        /// </summary>
        /// <returns>The number of bytes from Pack() that will be written into this message's stream</returns>
        public override int GetByteLength()
        {
            Int32 retval = 0;
            
            unchecked
            {
                // Delegates to the base so any fields added there are counted here too; the total
                // is currently 0.
                retval += base.GetByteLength();
            }
            
            return retval;
        }
        #region FieldDescriptors

        #endregion

        #endregion

        /// <summary>
        /// Deep-copies a GetIgmpParametersRequest
        /// </summary>
        /// <returns>The new GetIgmpParametersRequest instance</returns>
        public GetIgmpParametersRequest Clone()
        {
            // With no fields to copy, a new default instance is a complete copy.
            GetIgmpParametersRequest clone = new GetIgmpParametersRequest();
            return clone;
        }
        
        object ICloneable.Clone() { return Clone(); }
        
        /// <summary>
        /// Creates a new SetIgmpParametersResponse with identical values to this message
        /// </summary>
        /// <returns>The new SetIgmpParametersResponse</returns>
        public SetIgmpParametersResponse ToSetResponse()
        {
            // Having no fields, the conversion yields a default SetIgmpParametersResponse.
            SetIgmpParametersResponse converted = new SetIgmpParametersResponse();
            return converted;
        }
        #region SendResult Type
        
        /// <summary>
        /// Class to hold a response for a GetIgmpParametersRequest
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Unlike the PPPoE result, no ID field is checked, since this request has none.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }
            
            /// <summary>
            /// Gets the GetIgmpParametersRequest associated with this result
            /// </summary>
            new public GetIgmpParametersRequest Request { get { return (GetIgmpParametersRequest)base.Request; } }
            /// <summary>
            /// Gets the GetIgmpParametersResponse associated with this result
            /// </summary>
            new public GetIgmpParametersResponse Response { get { return (GetIgmpParametersResponse)base.Response; } }
        }
        
        #endregion
    }
}
