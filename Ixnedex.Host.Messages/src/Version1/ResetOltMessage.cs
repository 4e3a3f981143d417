using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.IO;
using OltCommunicationLib;
using OltCommunicationLib.Exceptions;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Reset OLT request
    /// - Reset the OLT.
    /// </summary>
    public class ResetOltMessage : PackableNotifyBase, IMessageRequest, IEquatable<ResetOltMessage>
    {
        #region Construction
        /// <summary>
        /// Default constructor
        /// </summary>
        public ResetOltMessage() { }
        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Message ID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // ID 0x06 is shared with ResetOltDescriptor; the two must stay equal.
            get { return 0x06; }
        }

        #endregion

        #region Sending

        #region TrySend(...)

        /// <summary>
        /// Sends the message on the specified port.
        /// </summary>
        /// <param name="olt">The OLT communications session to use.</param>
        /// <returns>A <see cref="ResetOltMessage.SendResult"/> detailing the result</returns>
        public ResetOltMessage.SendResult TrySend(OltCommunication olt)
        {
            // Null is passed as the response, so no reply is expected and SendResult offers no
            // Response property.
            return new ResetOltMessage.SendResult(
                olt.Send(this, null));
        }
        #endregion

        #region Send(...)
        /// <summary>
        /// Sends the message on the specified port.
        /// </summary>
        /// <param name="olt">The OLT communications session.</param>
        /// <returns>A <see cref="ResetOltMessage.SendResult"/> detailing the result</returns>
        /// <exception cref="CommunicationsException">raised if communications fails</exception>
        /// <exception cref="IllegalArgumentsException">raised if there is a problem with the request arguments</exception>
        /// <exception cref="ErrorResponseException">raised if communications is received but indicates an error condition</exception>
        public ResetOltMessage.SendResult Send(OltCommunication olt)
        {
            // Any failure held in the result is raised as an exception before the result is
            // returned.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion
        #endregion

        #region IEquatable<ResetOltMessage> Members

        /// <summary>
        /// Test for equality
        /// </summary>
        /// <param name="other">The object to test against</param>
        /// <returns>True if equal, false otherwise</returns>
        public bool Equals(ResetOltMessage other)
        {
            if (other == null) return false;
            // Any two non-null instances are equal, because the message has no fields.
            return true;
        }

        #endregion

        #region Packing/Unpacking
        /// <summary>
        /// Packs the message instance into the binary writer.
        /// </summary>
        /// <param name="writer">The binary writer to pack into.</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpacks the message instance from the binary reader.
        /// </summary>
        /// <param name="reader">The binary reader to retrieve the data from.</param>
        public override void Unpack(BinaryReader reader)
        {
        }
        #endregion

        #region IByteLength Members

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        /// <value>The byte length.</value>
        public virtual int GetByteLength()
        {
            // The message has no payload, so its body length is zero.
            int length = 0;
            return length;
        }
        #endregion

        #region ICloneable members
        /// <summary>
        /// Creates a duplicate of this instance.
        /// </summary>
        /// <returns>A copy of this instance</returns>
        public ResetOltMessage Clone()
        {
            // There is no state to copy, so a fresh instance is a full copy.
            var other = new ResetOltMessage();
            return other;
        }

        /// <summary>
        /// Creates a duplicate of this instance.
        /// </summary>
        /// <returns>A copy of this instance</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Response handling

        /// <summary>
        /// Extension of <see cref="SendMessageResponse"/> for Reset Olt
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="result"></param>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// Gets the message request
            /// </summary>
            public new ResetOltMessage Request
            {
                get { return (ResetOltMessage)base.Request; }
            }
        }
        #endregion
    }
}
