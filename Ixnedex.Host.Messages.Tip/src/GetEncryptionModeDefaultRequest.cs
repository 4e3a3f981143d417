using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Class grouping code.
    /// 
    /// Class GetEncryptionModeDefaultRequest implements IMessageRequest interface.
    /// 
    /// Class is used to retrieve the default encryption mode.
    /// </summary>
    public sealed class GetEncryptionModeDefaultRequest : PackableBase, IMessageRequest, IEquatable<GetEncryptionModeDefaultRequest>
    {
        /// <summary>
        /// The constructor starts this with an empty label and the setter refuses null, so
        /// TargetPort is never null.
        /// </summary>
        private PortLabel targetPort;

        #region IMessagePart Implementation

        /// <summary>
        /// The message ID assigned to GetEncryptionModeDefaultRequest messages.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 392; } }

        #endregion

        #region IMessageRequest Implementation

        /// <summary>
        /// This struct is used by instances of GetEncryptionModeDefaultRequest to communicate the 
        /// result of a Send call back to the sender.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            #region Public Properties

            /// <summary>
            /// The request that was used in the Send call.
            /// </summary>
            public new GetEncryptionModeDefaultRequest Request { get { return (GetEncryptionModeDefaultRequest)base.Request; } }

            /// <summary>
            /// The response that was filled in by the Send call.
            /// </summary>
            public new GetEncryptionModeDefaultResponse Response { get { return (GetEncryptionModeDefaultResponse)base.Response; } }
            #endregion

            #region Construction

            /// <summary>
            /// Construct a SendResult using a general SendMessageResponse.
            /// </summary>
            /// <param name="result">The response to wrap</param>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // A successful reply must echo the port that was asked for. A mismatch throws
                // IDFieldMismatchException, so a reply for a different port is never handed back
                // as a result. A failed send skips this check.
                if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort,
                        Response.TargetPort));
            }
            #endregion
        }

        /// <summary>
        ///  Sends the request to the specified OLT with the default timeout.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <returns>SendResult.</returns>
        public SendResult Send(OltCommunication olt) { return new SendResult(olt.Send(this, new GetEncryptionModeDefaultResponse())); }
        /// <summary>
        /// Sends the specified olt with specified timeout.
        /// </summary>
        /// <param name="olt">The olt.</param>
        /// <param name="timeout">The timeout.</param>
        /// <returns>SendResult.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout) { return new SendResult(olt.Send(this, new GetEncryptionModeDefaultResponse(), timeout)); }
        /// <summary>
        /// Sends the specified olt with specified timeout.
        /// </summary>
        /// <param name="olt">The olt.</param>
        /// <param name="timeoutMs">The timeout ms.</param>
        /// <returns>SendResult.</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs) { return new SendResult(olt.Send(this, new GetEncryptionModeDefaultResponse(), timeoutMs)); }

        #endregion

        #region Construction

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetEncryptionModeDefaultRequest()
        {
            // This gives the field a value before any property read, so Pack, Equals and Clone can
            // all dereference TargetPort without a null check.
            targetPort = new PortLabel();
        }

        /// <summary>
        /// Construct a message using field initializers.
        /// </summary>
        /// <param name="targetPort">The value to put in the TargetPort field.</param>
        public GetEncryptionModeDefaultRequest(PortLabel targetPort) : this()
        {
            // Going through the setter means a null argument throws ArgumentNullException here,
            // not later when the message is packed.
            TargetPort = targetPort;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// TargetPort
        /// </summary>
        public PortLabel TargetPort
        {
            get { return targetPort; }
            set
            {
                // Refusing null keeps the rule that TargetPort can always be dereferenced.
                if (value == null)
                    throw new ArgumentNullException();

                targetPort = value;
            }
        }
        #endregion

        #region IEquatable<GetEncryptionModeDefaultRequest> Implementation

        /// <summary>
        /// Compares the fields of this message against another message to
        /// determine if they contain the same contents.
        /// </summary>
        /// <param name="other">The message to compare this one to.</param>
        /// <returns>True if all fields are the same, False otherwise.</returns>
        public Boolean Equals(GetEncryptionModeDefaultRequest other)
        {
            // Casting to Object forces a plain reference test for null, so a null argument returns
            // false and does not throw.
            if ((Object)other == null)
                return false;

            return TargetPort.Equals(other.TargetPort);
        }

        #endregion

        #region PackableBase Overrides

        /// <summary>
        /// Packs all of the message's fields to a
        /// byte buffer stream.
        /// </summary>
        /// <param name="writer">The source byte buffer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The packed form is only the port label, so GetByteLength must add up the same parts
            // in the same order.
            TargetPort.Pack(writer);
        }

        /// <summary>
        /// Reads all of the message's fields from a
        /// byte buffer stream.
        /// </summary>
        /// <param name="reader">The destination byte buffer.</param>
        public override void Unpack(BinaryReader reader)
        {
            TargetPort.Unpack(reader);
        }

        /// <summary>
        /// Gets the packed byte length of an instance of the message.
        /// </summary>
        /// <returns>The length in bytes.</returns>
        public int GetByteLength()
        {
            var result = 0;
            result += TargetPort.GetByteLength();
            return result;
        }
        #endregion

        #region ICloneable Implementation

        /// <summary>
        /// Create a deep copy of this message.
        /// </summary>
        public GetEncryptionModeDefaultRequest Clone()
        {
            var result = new GetEncryptionModeDefaultRequest();
            // The label is cloned, not shared, so changing the copy's port leaves this message
            // unchanged.
            result.TargetPort = TargetPort.Clone();

            return result;
        }

        /// <summary>
        /// Create a deep copy of this message.
        /// </summary>
        object ICloneable.Clone() { return Clone(); }
        #endregion

        /// <summary>
        /// ToSetResponse
        /// </summary>
        public SetEncryptionModeDefaultResponse ToSetResponse()
        {
            // The set reply carries only the port, so only the port is copied across.
            var result = new SetEncryptionModeDefaultResponse();
            result.TargetPort = this.TargetPort.Clone();
            return result;
        }
    }
}
