using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
#pragma warning disable 1591



using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Resets the OLT system
    /// </summary>
    public class ResetOltMessage : PackableNotifyBase, IMessageRequest, IEquatable<ResetOltMessage> {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ResetOltMessage"/> class.
        /// </summary>
        public ResetOltMessage() { }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Message ID 6 must match the ID given in ResetOltDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 6; } }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Attempts to send this request through its parent OLT connection.
        /// Errors are stored in the returned object instead of being thrown.
        /// </summary>
        /// <param name="olt">The OLT to communicate with.</param>
        /// <returns>A <see cref="ResetOltMessage.SendResult"/> instance.</returns>
        /// <exception cref="ArgumentNullException">Raised immediately if <paramref name="olt"/> is null.</exception>
        public SendResult TrySend(OltCommunication olt) {
            // Null is passed as the expected response, so this message waits for no reply body; a
            // null olt fails on this call.
            return new SendResult(olt.Send(this, null));
        }
        /// <summary>
        /// Sends this request through its parent OLT connection.
        /// </summary>
        /// <remarks>Throws an exception if the send was not successful.</remarks>
        /// <param name="olt">The OLT to communicate with.</param>
        /// <returns>A <see cref="ResetOltMessage.SendResult"/> instance.</returns>
        /// <exception cref="ArgumentNullException">Raised immediately if <paramref name="olt"/> is null.</exception>
        /// <exception cref="OltCommunicationException">Raised if the send failed to communicate with the OLT.</exception>
        /// <exception cref="MessageFrameworkOperationException">Raised if the send was unable to be completed for a non-communication error.</exception>
        /// <exception cref="MessageOperationErrorException">Raised if the OLT provided an error response to the message send.</exception>
        public SendResult Send(OltCommunication olt) {
            // Failures are stored by TrySend and only turned into exceptions here.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion Methods

        #region Related Classes

        /// <summary>
        /// Contains the completion status of a <see cref="ResetOltMessage"/> Send operation.
        /// </summary>
        public class SendResult : SendMessageResponse {
            /// <summary>
            /// Only the Request is given a typed accessor, since no response type is registered for
            /// this message.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result) { }
            /// <summary>
            /// The request that was sent to the OLT.
            /// </summary>
            public new ResetOltMessage Request { get { return (ResetOltMessage)base.Request; } }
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
        public bool Equals(ResetOltMessage other) {
            // The message has no fields, so any two non-null instances are equal.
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
            // The message carries no payload, so its length is always 0, in line with the empty
            // Pack and Unpack.
            int length = 0;

            return length;
        }
        #endregion ByteLength Related



        #region Clone Related
        
        /// <summary>
        /// Creates a deep copy of all internal settings for this object.
        /// </summary>
        /// <returns>A deep-copy of this object</returns>
        public ResetOltMessage Clone() {
            // With no state to copy, a new instance is a full copy.
            ResetOltMessage result = new ResetOltMessage();

            return result;
        }
        
        
        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion Clone Related
    }
}
#pragma warning restore 1591
