using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request for the loopback failsafe timeout.
    /// </summary>
    public class GetLoopbackTimeoutRequest : GetLoopbackTimeoutRequestBase, 
        IMessageRequest, 
        IEquatable<GetLoopbackTimeoutRequest>, ICloneable
    {
        #region IMessageRequest Members
        /// <summary>
        /// Message ID 0x0002. The response uses the same ID, and the descriptor registers it as
        /// 0x0002 too.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x0002; } }
        #endregion

        #region Send Requests

        /// <summary>
        /// Get OK back from timeout
        /// </summary>
        /// <param name="olt">OLT object with properly setup network input and output.</param>
        /// <returns>The response object if return status is OK</returns>
        public SendResult TrySend(OltCommunication olt)
        {            
            // Every TrySend overload passes a new, empty response for the framework to fill in.
            // The result is wrapped without throwing, so callers must check IsSuccess before
            // reading Response.
            return new SendResult(olt.Send(this, new GetLoopbackTimeoutResponse()));
        }

        /// <summary>
        /// Get OK back from timeout
        /// </summary>
        /// <param name="olt">OLT object with properly setup network input and output.</param>
        /// <returns>The response object if return status is OK</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Send is the throwing form of TrySend. It returns only when the result holds no
            // error.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Get OK back from timeout
        /// </summary>
        /// <param name="olt">OLT object with properly setup network input and output.</param>
        /// <param name="timeout">Amount of time to wait.</param>
        /// <returns>The response object if return status is OK</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {            
            // This overload lets the caller pass its own wait time in place of the communication
            // object's default.
            return new SendResult(olt.Send(this, new GetLoopbackTimeoutResponse(), timeout));
        }

        /// <summary>
        /// Get OK back from timeout
        /// </summary>
        /// <param name="olt">OLT object with properly setup network input and output.</param>
        /// <param name="timeout">Amount of time to wait.</param>
        /// <returns>The response object if return status is OK</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Get OK back from timeout
        /// </summary>
        /// <param name="olt">OLT object with properly setup network input and output.</param>
        /// <param name="timeoutMs">Time to wait in ms.</param>
        /// <returns>The response object if return status is OK</returns>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {            
            // The wait time here is given in milliseconds as an Int32.
            return new SendResult(olt.Send(this, new GetLoopbackTimeoutResponse(), timeoutMs));
        }

        /// <summary>
        /// Get OK back from timeout
        /// </summary>
        /// <param name="olt">OLT object with properly setup network input and output.</param>
        /// <param name="timeoutMs">Time to wait in ms.</param>
        /// <returns>The response object if return status is OK</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Result of sending a request.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// Original Request
            /// </summary>
            public new GetLoopbackTimeoutRequest Request { get { return (GetLoopbackTimeoutRequest)base.Request; } }

            /// <summary>
            /// Response if available.
            /// </summary>
            public new GetLoopbackTimeoutResponse Response { get { return (GetLoopbackTimeoutResponse)base.Response; } }

        }

        #endregion

        #region IEquatable<GetLoopbackTimeoutRequest> Members
        
        /// <summary>
        /// Test to see if this object is equal to anoth.
        /// </summary>
        /// <param name="other">The other object</param>
        /// <returns>True if equal otherwise false.</returns>
        public bool Equals(GetLoopbackTimeoutRequest other)
        {
            if (other == null)
                return false;
            // The derived class adds no fields, so equality is decided wholly by the base class.
            return base.Equals(other);
        }

        #endregion

        #region IPackable
        /// <summary>
        /// Pack this object into binary
        /// </summary>
        /// <param name="writer">the binary writer to use</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack this object from binary.
        /// </summary>
        /// <param name="reader">the binary reader to use</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Get the byte length of this object.
        /// </summary>
        /// <returns>The length in bytes</returns>
        public override int GetByteLength()
        {
            // The length is the base length alone, since this class writes nothing of its own.
            int result = 0;
            result += base.GetByteLength();
            return result;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// This object doesn't really need cloned, since it has no contents so we'll just create a new one.
        /// </summary>
        /// <returns>A new object that is equivalent to this one.</returns>
        public GetLoopbackTimeoutRequest Clone()
        {
            // A fresh instance is enough only while the request holds no data. If fields are
            // added, they must be copied here.
            GetLoopbackTimeoutRequest result = new GetLoopbackTimeoutRequest();
            
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion



        /// <summary>
        /// Convert this request to a set response
        /// </summary>
        /// <returns>The corresponding set response</returns>
        public SetLoopbackTimeoutResponse ToSetResponse()
        {
            // Builds a set response with no data copied, since the get request carries none.
            SetLoopbackTimeoutResponse result = new SetLoopbackTimeoutResponse();
            
            return result;
        }
    }
}
