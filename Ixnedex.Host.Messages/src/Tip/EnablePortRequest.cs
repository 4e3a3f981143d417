/*
 * Host-side request for message 24, carrying one PortLabel that names the port to enable. Each
 * TrySend overload hands the request to OltCommunication.Send together with a fresh
 * EnablePortResponse that receives the reply. The raw result is wrapped in SendResult, whose
 * constructor checks that a successful reply echoes the same port. The Send overloads call TrySend
 * and then ThrowErrorExceptions, so errors surface as exceptions instead of staying in the result.
 * Serialization, length, equality and cloning all go through the single PortLabel.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public class EnablePortRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<EnablePortRequest>
    {
        /// <summary>
        /// Never null: the constructor creates an empty PortLabel and the setter rejects null.
        /// </summary>
        private PortLabel portToEnable;

        public EnablePortRequest()
        {
            this.portToEnable = new PortLabel();
        }

        public EnablePortRequest(PortLabel portToEnable) : this()
        {
            this.PortToEnable = portToEnable;
        }

        /// <summary>
        /// OLT/ONU port to enable
        /// </summary>
        public PortLabel PortToEnable
        {
            get { return this.portToEnable; }
            set
            {
                // Assigning the current value returns early, so no PropertyChanged event is
                // raised. Because the field is never null, assigning null falls through to the
                // exception.
                if (value == this.PortToEnable)
                    return;

                if(value == null)
                    throw new ArgumentNullException();

                this.portToEnable = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortToEnable"));
            }
        }

        /// <summary>
        /// Explicit implementation, visible only through IMessagePart. It must equal the 24 given
        /// in EnablePortDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 24; } }

        public SendResult TrySend(OltCommunication olt)
        {
            // A new response object is created for every send, so replies never share state
            // between calls.
            return new SendResult(olt.Send(this, new EnablePortResponse()));
        }

        /// <summary>
        /// Same as TrySend, but turns an error result into an exception before returning.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new EnablePortResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new EnablePortResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Two requests are equal when their port labels are equal under PortLabel.Equals.
        /// </summary>
        public bool Equals(EnablePortRequest other)
        {
            if(other == null)
                return false;

            return (
                this.PortToEnable.Equals(other.PortToEnable));
        }

        public override void Pack(BinaryWriter writer)
        {
            this.PortToEnable.Pack(writer);
        }

        /// <summary>
        /// Any failure while reading the label is rethrown as MessageUnpackException naming
        /// PortToEnable. The inner exception is not kept.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { this.PortToEnable.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("PortToEnable"); }
        }

        /// <summary>
        /// Counts PortToEnable as a fixed 8 bytes. This must stay in step with what PortLabel.Pack
        /// writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int returnValue = 0;

            returnValue += 8;

            return returnValue;
        }

        /// <summary>
        /// Clones the label as well, so the copy and the original never share a PortLabel.
        /// </summary>
        public EnablePortRequest Clone()
        {
            var returnValue = new EnablePortRequest();

            returnValue.PortToEnable = this.PortToEnable.Clone();

            return returnValue;
        }
        object ICloneable.Clone() { return Clone(); }

        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The check runs only on success. For example, sending port A and receiving port B
            /// throws IDFieldMismatchException with both values in the message. Because this
            /// happens inside the constructor, TrySend can throw too.
            /// </summary>
            internal SendResult(SendMessageResponse result) :
                base(result)
            {
                if (this.IsSuccess)
                    if (!this.Request.PortToEnable.Equals(this.Response.PortToEnable))
                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! PortToEnable value was {0}, is now {1}",
                                this.Request.PortToEnable,
                                this.Response.PortToEnable));
            }

            /// <summary>
            /// Hides the base property with a typed cast. This is valid because TrySend always
            /// pairs this request type with this response type.
            /// </summary>
            public new EnablePortRequest Request
            {
                get
                {
                    return (EnablePortRequest)base.Request;
                }
            }

            public new EnablePortResponse Response
            {
                get
                {
                    return (EnablePortResponse)base.Response;
                }
            }
        }
    }
}
