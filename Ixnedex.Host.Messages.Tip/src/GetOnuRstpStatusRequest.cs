/*
 * Builds the request for message 441, whose only content is a target label. A caller sets Target
 * and then calls one of the Send overloads. Each overload hands this request and a fresh
 * GetOnuRstpStatusResponse to the OltCommunication object and wraps the result in SendResult.
 * SendResult's constructor rejects a successful reply whose Target differs from the request's. On
 * the wire the message is just the packed Target, so Pack, Unpack and GetByteLength all defer to
 * the label.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetOnuRstpStatusRequest : PackableBase, IMessageRequest,
                               IEquatable<GetOnuRstpStatusRequest>
    {
        #region Fields
        /// <summary>
        /// Never null: the constructor starts it as a TaggedLabelUnknown and the Target setter
        /// rejects null.
        /// </summary>
        private TaggedLabelBase target;
        #endregion
        #region Constructors and Initializers
        public GetOnuRstpStatusRequest()
            : base()
        {
            target = new TaggedLabelUnknown();
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so a null argument reaches the setter and
        /// throws ArgumentNullException rather than leaving the field unset.
        /// </summary>
        public GetOnuRstpStatusRequest(TaggedLabelBase target)
            : this()
        {
            Target = target;
            return;
        }
        #endregion
        #region Public Properties
        public TaggedLabelBase Target
        {
            get
            {
                return target;
            }
            set
            {
                if (value == null)
                    throw (new ArgumentNullException());
                target = value;
            }
        }
        #endregion
        #region IMessagePart Implementation
        /// <summary>
        /// Same ID that GetOnuRstpStatusResponse returns, so request and reply are matched under
        /// one number.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 441;
            }
        }
        #endregion
        #region Sending
        /// <summary>
        /// The three overloads differ only in how a wait time is passed to OltCommunication.Send;
        /// the request object itself is sent unchanged.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOnuRstpStatusResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuRstpStatusResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuRstpStatusResponse(), timeoutMs));
        }
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// A successful reply whose Target differs from the request's makes this constructor
            /// throw IDFieldMismatchException, so the exception escapes from Send; unsuccessful
            /// results are wrapped without the check.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                {
                    if (Request.Target.Equals(Response.Target) == false)
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }
            /// <summary>
            /// The cast holds for results built by the Send overloads above, which always pass this
            /// request type and a GetOnuRstpStatusResponse.
            /// </summary>
            public new GetOnuRstpStatusRequest Request
            {
                get
                {
                    return (GetOnuRstpStatusRequest)base.Request;
                }
            }
            public new GetOnuRstpStatusResponse Response
            {
                get
                {
                    return (GetOnuRstpStatusResponse)base.Response;
                }
            }
        }
        #endregion
        #region IEquatable<GetOnuRstpStatusRequest>
        /// <summary>
        /// Target is the only field, so it alone decides equality.
        /// </summary>
        public bool Equals(GetOnuRstpStatusRequest other)
        {
            if (other == null)
                return (false);
            return (this.Target.Equals(other.Target));
        }
        #endregion
        #region IBytePackable Implementation
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }
        /// <summary>
        /// Replaces Target with whatever label StaticUnpack reads instead of unpacking into the
        /// existing object, so the concrete label subclass can change.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Target = TaggedLabelBase.StaticUnpack(reader);
        }
        #endregion
        #region IHasByteLength Implementation
        public int GetByteLength()
        {
            int length = 0;
            length += Target.GetByteLength();
            return (length);
        }
        #endregion
        #region IClonable Implementation
        /// <summary>
        /// The label is copied through its own Clone, so reassigning the clone's Target leaves this
        /// request's Target in place.
        /// </summary>
        public GetOnuRstpStatusRequest Clone()
        {
            GetOnuRstpStatusRequest retVal = new GetOnuRstpStatusRequest();
            retVal.Target = (TaggedLabelBase)this.Target.Clone();
            return (retVal);
        }
        object System.ICloneable.Clone()
        {
            return (Clone());
        }
        #endregion
    }
}
