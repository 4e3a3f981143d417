using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request OLT reset
    /// </summary>
    public sealed class ResetOltMessage : PackableBase, IMessageRequest, IEquatable<ResetOltMessage>
    {///This message has no fields.

        /// <summary>
        /// Create a new instance of ResetOltMessage
        /// </summary>
        public ResetOltMessage()
        {
        }
        

        /// <summary>
        /// This must equal ResetOltDescriptor.MessageID, which is 6.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x0006; }
        }
        /// <summary>
        /// Send the ResetOltMessage with default timeout
        /// </summary>
        /// <param name="olt">Communications instance to send this request with</param>
        /// <returns>Send result contains the request</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Passes a null response holder, because no reply is expected. Only the
            // default-timeout overload exists for this message.
            return new SendResult(olt.Send(this, (IMessageResponse)null));        
        }


        /// <summary>
        /// Check for equality with another instance of ResetOltMessage
        /// </summary>
        /// <param name="other">instance to compare to this for equality</param>
        /// <returns>true if they are equal. false otherwise</returns>
        public bool Equals(ResetOltMessage other)
        {
            // The message has no fields, so any two non-null instances are equal.
            if (other == null) return false;
			return true;

        }

        /// <summary>
        /// Pack this ResetOltMessage to a stream
        /// </summary>
        /// <param name="writer">binary writer to write the binary stream</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpack data from a stream to create a ResetOltMessage
        /// </summary>
        /// <param name="reader">binary reader that has access to the packed data</param>
        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Get the unpacked size of this message. This value can be cached as messages are immutable.
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            // Zero bytes, because the request carries only its message ID.
            int length = 0;

            return length;
        }

        /// <summary>
        /// Create a deep copy of this instance
        /// </summary>
        /// <returns>copied instance</returns>
        public ResetOltMessage Clone()
        {
            // There is no state to copy, so a new instance is a full copy.
            ResetOltMessage copy = new ResetOltMessage();

            return copy;
        }

        /// <summary>
        /// Create a deep copy of this instance
        /// </summary>
        /// <returns>copied instance</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #region Converters

        /// <summary>
        /// The result of sending this message instance. Contains the request
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Create a send result instance
            /// </summary>
            /// <param name="result">original send result</param>
            internal SendResult(SendMessageResponse result)
            :base(result)
            {
            }

            /// <summary>
            /// the request instance that was used to get this result. If send was unsuccessfull then this may be null
            /// </summary>
            public new ResetOltMessage Request
            {
                // The cast is valid because only Send constructs this result, passing this
                // message. SendResult exposes no Response property, since none is expected.
                get { return (ResetOltMessage)base.Request; }
            }
        }
        #endregion
    }
}
