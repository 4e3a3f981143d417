using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request for message 9, Disable OLT. It carries no fields, so its packed form is empty.
    /// </summary>
    public class DisableOltRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DisableOltRequest>
    {
        public DisableOltRequest()
        {
        }

        /// <summary>
        /// Must match the id of DisableOltResponse and DisableOltDescriptor (0x09) so the response
        /// pairs with this request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 9; } }
        #region Class extensions

        /// <summary>
        /// Extended SendResult which includes a proper Response object
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// The cast assumes the wrapped result always holds this request type. A different type
            /// would throw InvalidCastException.
            /// </summary>
            public new DisableOltRequest Request { get { return (DisableOltRequest)base.Request; } }

            public new DisableOltResponse Response { get { return (DisableOltResponse)base.Response; } }
        }

        /// <summary>
        /// Send a DisableOltRequest, and waits up to the default timeout for a response.
        /// Does not throw exceptions.
        /// This entry point is included for convenience.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns>A wrapped SendMessageResult with proper response arguments</returns>
        public DisableOltRequest.SendResult TrySend(OltCommunication olt)
        {
            // A fresh, empty response instance is handed over as the target for the reply.
            return new SendResult(olt.Send(this, new DisableOltResponse()));
        }

        /// <summary>
        /// Send a DisableOltRequest, and waits up to the default timeout for a response.
        /// Throws OltCommunicationTimeoutException on failure.
        /// This entry point is included for convenience.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns>A wrapped SendMessageResult with proper response arguments</returns>
        /// <exception cref="OltCommunicationTimeoutException">Thrown when the operation times-out</exception>
        public DisableOltRequest.SendResult Send(OltCommunication olt)
        {
            // This variant sends first and then raises any error the result recorded, so a failure
            // still goes through a full send attempt.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send a DisableOltRequest, and waits up to the timeout for a response.
        /// Does not throw exceptions.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeout">The amount of time to wait for the response</param>
        /// <returns>A wrapped SendMessageResult with proper response arguments</returns>
        public DisableOltRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DisableOltResponse(), timeout));
        }

        /// <summary>
        /// Send a DisableOltRequest, and waits up to the timeout for a response.
        /// Throws OltCommunicationTimeoutException on failure.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeout">The amount of time to wait for the response</param>
        /// <returns>A wrapped SendMessageResult with proper response arguments</returns>
        /// <exception cref="OltCommunicationTimeoutException">Thrown when the operation times-out</exception>
        public DisableOltRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send a DisableOltRequest, and waits up to the timeout specified for a response.
        /// Does not throw exceptions.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeoutMs">The time, in milliseconds, to wait for the response</param>
        /// <returns>A wrapped SendMessageResult with proper response arguments</returns>
        public DisableOltRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DisableOltResponse(), timeoutMs));
        }

        /// <summary>
        /// Send a DisableOltRequest, and waits up to the timeout specified for a response.
        /// Throws OltCommunicationTimeoutException on failure.
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeoutMs">The time, in milliseconds, to wait for the response</param>
        /// <returns>A wrapped SendMessageResult with proper response arguments</returns>
        /// <exception cref="OltCommunicationTimeoutException">Thrown when the operation times-out</exception>
        public DisableOltRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region IEquatable<DisableOltRequest> Members

        /// <summary>
        /// Computes if the current request message is the same as the request provided.
        ///  Only the fields necessary to send a request are compared.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(DisableOltRequest other)
        {
            if (other == null) return false;
            // With no fields, any two non-null instances are equal.
            return
                true;
        }

        #endregion
        #region IBytePackable Members

        /// <summary>
        /// Will pack all the object's fields and store them to the provided binary buffer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Will reads all of the items from the binary buffer and set the matching fields, in order.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
        }
        #endregion

        /// <summary>
        /// Zero because Pack writes nothing. Keep the two in step if fields are ever added.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteCount = 0;
            return byteCount;
        }

        #region ICloneable<DisableOltRequest> Members

        /// <summary>
        /// Creates and returns a copy of the request.
        /// </summary>
        /// <returns>The clone</returns>
        public DisableOltRequest Clone()
        {
            // Nothing to copy, so a new instance is a complete clone.
            return new DisableOltRequest
            {
            };
        }

        #endregion
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
