using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
#pragma warning disable 1591



using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Operatoin Group memory test request message.
    /// </summary>
    public class OperationsTestRequest : PackableNotifyBase, IMessageRequest, IEquatable<OperationsTestRequest> {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="OperationsTestRequest"/> class.
        /// </summary>
        public OperationsTestRequest() { }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Message ID 577 is shared with OperationsTestResponse and the descriptor; all three must
        /// stay the same.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 577; } }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Attempts to send this request through its parent OLT connection.
        /// Errors are stored in the returned object instead of being thrown.
        /// </summary>
        /// <param name="olt">The OLT to communicate with.</param>
        /// <returns>A <see cref="OperationsTestRequest.SendResult"/> instance.</returns>
        /// <exception cref="ArgumentNullException">Raised immediately if <paramref name="olt"/> is null.</exception>
        public SendResult TrySend(OltCommunication olt) {
            // A fresh response object is passed so the reply is unpacked into it, using the
            // connection's default timeout.
            return new SendResult(olt.Send(this, new OperationsTestResponse()));
        }
        /// <summary>
        /// Sends this request through its parent OLT connection.
        /// </summary>
        /// <remarks>Throws an exception if the send was not successful.</remarks>
        /// <param name="olt">The OLT to communicate with.</param>
        /// <returns>A <see cref="OperationsTestRequest.SendResult"/> instance.</returns>
        /// <exception cref="ArgumentNullException">Raised immediately if <paramref name="olt"/> is null.</exception>
        /// <exception cref="OltCommunicationException">Raised if the send failed to communicate with the OLT.</exception>
        /// <exception cref="MessageFrameworkOperationException">Raised if the send was unable to be completed for a non-communication error.</exception>
        /// <exception cref="MessageOperationErrorException">Raised if the OLT provided an error response to the message send.</exception>
        public SendResult Send(OltCommunication olt) {
            // Errors from TrySend are raised only at this point.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Attempts to send this request through its parent OLT connection.
        /// Errors are stored in the returned object instead of being thrown.
        /// </summary>
        /// <param name="olt">The OLT to communicate with.</param>
        /// <param name="timeout">timeout for reply</param>
        /// <returns>A <see cref="OperationsTestRequest.SendResult"/> instance.</returns>
        /// <exception cref="ArgumentNullException">Raised immediately if <paramref name="olt"/> is null.</exception>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            // Same as the default send, but waits for the reply no longer than the given timeout.
            return new SendResult(olt.Send(this, new OperationsTestResponse(), timeout));
        }
        /// <summary>
        /// Sends this request through its parent OLT connection.
        /// </summary>
        /// <remarks>Throws an exception if the send was not successful.</remarks>
        /// <param name="olt">The OLT to communicate with.</param>
        /// <param name="timeout">timeout for reply.</param>
        /// <returns>A <see cref="OperationsTestRequest.SendResult"/> instance.</returns>
        /// <exception cref="ArgumentNullException">Raised immediately if <paramref name="olt"/> is null.</exception>
        /// <exception cref="OltCommunicationException">Raised if the send failed to communicate with the OLT.</exception>
        /// <exception cref="MessageFrameworkOperationException">Raised if the send was unable to be completed for a non-communication error.</exception>
        /// <exception cref="MessageOperationErrorException">Raised if the OLT provided an error response to the message send.</exception>
        /// <exception cref="TimeoutException">Raised if the send's response timed-out waiting for a reply.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            // A timed-out reply is raised here as an exception rather than left in the result.
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Attempts to send this request through its parent OLT connection.
        /// Errors are stored in the returned object instead of being thrown.
        /// </summary>
        /// <param name="olt">The OLT to communicate with.</param>
        /// <param name="timeoutMs">timeout for reply in milliseconds.</param>
        /// <returns>A <see cref="OperationsTestRequest.SendResult"/> instance.</returns>
        /// <exception cref="ArgumentNullException">Raised immediately if <paramref name="olt"/> is null.</exception>
        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            // Same as the TimeSpan overload with the timeout given in milliseconds.
            return new SendResult(olt.Send(this, new OperationsTestResponse(), timeoutMs));
        }
        /// <summary>
        /// Sends this request through its parent OLT connection.
        /// </summary>
        /// <remarks>Throws an exception if the send was not successful.</remarks>
        /// <param name="olt">The OLT to communicate with.</param>
        /// <param name="timeoutMs">timeout for reply in milliseconds.</param>
        /// <returns>A <see cref="OperationsTestRequest.SendResult"/> instance.</returns>
        /// <exception cref="ArgumentNullException">Raised immediately if <paramref name="olt"/> is null.</exception>
        /// <exception cref="OltCommunicationException">Raised if the send failed to communicate with the OLT.</exception>
        /// <exception cref="MessageFrameworkOperationException">Raised if the send was unable to be completed for a non-communication error.</exception>
        /// <exception cref="MessageOperationErrorException">Raised if the OLT provided an error response to the message send.</exception>
        /// <exception cref="TimeoutException">Raised if the send's response timed-out waiting for a reply.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs) {
            // Throws on failure, including a timed-out reply.
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion Methods

        #region Related Classes

        /// <summary>
        /// Contains the completion status of a <see cref="OperationsTestRequest"/> Send operation.
        /// </summary>
        public class SendResult : SendMessageResponse {
            /// <summary>
            /// Typed Request and Response accessors cast the base values, which are the objects
            /// passed into Send.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result) { }
            /// <summary>
            /// The request that was sent to the OLT.
            /// </summary>
            public new OperationsTestRequest Request { get { return (OperationsTestRequest)base.Request; } }
            /// <summary>
            /// The response that was received from the OLT.
            /// </summary>
            public new OperationsTestResponse Response { get { return (OperationsTestResponse)base.Response; } }
        }

        #endregion Related Classes
        
        #region Equality
        
        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="other">The object to compare.</param>
        /// <returns>
        ///     <c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(OperationsTestRequest other) {
            // The request has no fields, so any two non-null instances are equal.
            if (other == null)
                return false;


            return true;
        }
        
        #endregion Equality
        
        #region Pack Related
        
        /// <summary>
        /// Packs the message into the supplied stream.
        /// </summary>
        /// <param name="writer">Stream to write to.</param>
        public override void Pack(BinaryWriter writer) {
        }
        
        /// <summary>
        /// Unpacks the message from the supplied stream.
        /// </summary>
        /// <param name="reader">Stream to read from.</param>
        public override void Unpack(BinaryReader reader) {
        }
        
        #endregion Pack Related
        #region ByteLength Related
        
        /// <summary>
        /// The length of all represented data in bytes
        /// </summary>
        /// <returns>The length of represented data in bytes</returns>
        public virtual int GetByteLength() {
            // No payload, so the length is always 0, matching the empty Pack and Unpack.
            int length = 0;

            return length;
        }
        #endregion ByteLength Related



        #region Clone Related
        
        /// <summary>
        /// Creates a deep copy of all internal settings for this object.
        /// </summary>
        /// <returns>A deep-copy of this object</returns>
        public OperationsTestRequest Clone() {
            // A new instance is a full copy, as there is no state.
            OperationsTestRequest result = new OperationsTestRequest();

            return result;
        }
        
        
        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion Clone Related
    }
}
#pragma warning restore 1591
