/*
 * Builds a request that names one OLT queue by its label and carries only that label on the wire,
 * then sends it over an OltCommunication link. A caller sets Target and calls one of the Send
 * overloads. Each overload hands the request and a new DeleteQueueSlaResponse to the link, and
 * wraps what comes back in SendResult. SendResult checks that a successful reply echoes the same
 * Target, so a reply about another queue becomes an exception instead of a result.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class DeleteQueueSlaRequest : PackableBase, IMessageRequest, IEquatable<DeleteQueueSlaRequest>
    {
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Only a successful exchange is checked; a failed one is returned unchanged so the
            /// caller can inspect IsSuccess. When the reply's Target differs from the one sent,
            /// IDFieldMismatchException is thrown from this constructor, so Send never returns a
            /// mismatched result.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess == true)
                {
                    if (!Request.Target.Equals(Response.Target))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}",
                        Request.Target, Response.Target));
                }
            }

            /// <summary>
            /// The cast holds because every Send overload passes this request object to the link.
            /// </summary>
            public new DeleteQueueSlaRequest Request
            {
                get { return (DeleteQueueSlaRequest)base.Request; }
            }

            public new DeleteQueueSlaResponse Response
            {
                get { return (DeleteQueueSlaResponse)base.Response; }
            }
        }

        /// <summary>
        /// Never null: the constructor seeds a default label and the setter rejects null, so Pack,
        /// Unpack, Equals and Clone use it without checks.
        /// </summary>
        private OltQueueLabel target;


        public DeleteQueueSlaRequest()
        {
            target = new OltQueueLabel();
        }

        public DeleteQueueSlaRequest(OltQueueLabel target)
            : this()
        {
            Target = target;
        }


        public OltQueueLabel Target
        {
            get
            {
                return target;
            }
            set
            {
                if (value == null) throw new ArgumentNullException();
                target = value;
            }
        }


        ushort IMessagePart.MessageID
        {
            get
            {
                return 387;
            }
        }


        #region Send(...) Methods
        public SendResult Send(OltCommunication olt)
        {
            // Each call creates a new response object for the link to fill, so results from
            // separate sends share no state.
            return (new SendResult(olt.Send(this, new DeleteQueueSlaResponse())));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return (new SendResult(olt.Send(this, new DeleteQueueSlaResponse(), timeout)));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return (new SendResult(olt.Send(this, new DeleteQueueSlaResponse(), timeoutMs)));
        }
        #endregion Send(...) Methods


        #region IEquatable<DeleteQueueSlaRequest> Members

        /// <summary>
        /// Equality looks at Target only, and a null argument gives false rather than an exception.
        /// </summary>
        public bool Equals(DeleteQueueSlaRequest other)
        {
            if (other == null) return false;
            return Target.Equals(other.Target);
        }

        #endregion IEquatable<DeleteQueueSlaRequest> Members


        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reads into the existing Target object rather than replacing it, so the bytes must
            // follow the same layout Pack writes.
            Target.Unpack(reader);
        }

        #endregion IPackable Members


        #region IHasByteLength Members

        public int GetByteLength()
        {
            int result = 0;
            // The length comes entirely from the label, which matches Pack, since Pack writes
            // nothing else.
            result += Target.GetByteLength();
            return result;
        }

        #endregion IHasByteLength Members


        public DeleteQueueSlaRequest Clone()
        {
            DeleteQueueSlaRequest result = new DeleteQueueSlaRequest();
            // Assigns a clone of the label rather than the same reference, so later changes to one
            // request's Target do not reach the other.
            result.Target = this.Target.Clone();
            return result;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion ICloneable Members
    }
}
