/*
 * Request for message 453 that carries only a Target label. It packs that label, sends itself
 * through an OltCommunication together with a new GetOpticalMonitoringControlResponse, and wraps
 * the reply in a SendResult that checks that the reply names the same Target. It can also be
 * cloned, or turned into a SetOpticalMonitoringControlResponse holding a clone of its Target.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetOpticalMonitoringControlRequest : PackableBase, IMessageRequest, IEquatable<GetOpticalMonitoringControlRequest>
    {
        /// <summary>
        /// Never null: the constructor seeds it with a TaggedLabelUnknown, and the Target setter
        /// rejects null.
        /// </summary>
        private TaggedLabelBase target;

        public GetOpticalMonitoringControlRequest()
        {
            target = new TaggedLabelUnknown();
        }

        /// <summary>
        /// Chains to the default constructor first and then assigns through the setter, so a null
        /// target throws ArgumentNullException.
        /// </summary>
        public GetOpticalMonitoringControlRequest(TaggedLabelBase target)
            : this()
        {
            Target = target;
        }

        public TaggedLabelBase Target { get { return target; } set { if (value == null) throw new System.ArgumentNullException(); target = value; } }

        #region IMessagePart Members
        ushort IMessagePart.MessageID { get { return 453; } }
        #endregion
        #region Send methods
        /// <summary>
        /// The three overloads differ only in how the timeout is given. Each hands olt.Send a new
        /// default response object and wraps the outcome, so a Target mismatch surfaces as an
        /// exception from Send.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendMessageResponse rsp = olt.Send(this, new GetOpticalMonitoringControlResponse());
            return new SendResult(rsp);
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendMessageResponse rsp = olt.Send(this, new GetOpticalMonitoringControlResponse(), timeout);
            return new SendResult(rsp);
        }
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendMessageResponse rsp = olt.Send(this, new GetOpticalMonitoringControlResponse(), timeoutMs);
            return new SendResult(rsp);
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The check is skipped for failed sends, which are returned as they are. On
                // success, a reply whose Target differs from the request's throws
                // IDFieldMismatchException.
                if (base.IsSuccess && !Request.Target.Equals(Response.Target))
                {
                    throw new IDFieldMismatchException(string.Format(@"ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }

            /// <summary>
            /// These typed properties hide the base ones. The cast goes through object, so a base
            /// message of another type throws InvalidCastException when read.
            /// </summary>
            public new GetOpticalMonitoringControlRequest Request { get { return (GetOpticalMonitoringControlRequest)(object)base.Request; } }
            public new GetOpticalMonitoringControlResponse Response { get { return (GetOpticalMonitoringControlResponse)(object)base.Response; } }
        }
        #endregion
        #region IEquatable Members
        /// <summary>
        /// Equality rests on Target alone and relies on the label's own Equals.
        /// </summary>
        public bool Equals(GetOpticalMonitoringControlRequest other)
        {
            if ((Object)other == null)
                return false;
            return (this.Target.Equals(other.Target));
        }
        #endregion
        #region IBytePackable Members

        #region Pack
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }
        #endregion

        #region Unpack
        public override void Unpack(BinaryReader reader)
        {
            // Replaces Target with a new label decoded from the stream rather than filling in the
            // existing one.
            Target = TaggedLabelBase.StaticUnpack(reader);
        }
        #endregion

        #endregion
        #region IHasLength Members
        /// <summary>
        /// Must agree with Pack, which writes exactly the Target label's bytes.
        /// </summary>
        public int GetByteLength()
        {
            int len = 0;
            len += Target.GetByteLength();
            return len;
        }
        #endregion
        #region ICloneable Members
        public GetOpticalMonitoringControlRequest Clone()
        {
            GetOpticalMonitoringControlRequest clone = new GetOpticalMonitoringControlRequest();
            // Clones the label instead of sharing the reference.
            clone.Target = (TaggedLabelBase)Target.Clone();
            return clone;
        }
        Object ICloneable.Clone() { return Clone(); }
        #endregion
        #region To_Rsp_Converter
        /// <summary>
        /// Builds the matching Set response with a clone of this Target, so both carry the same
        /// identifying value.
        /// </summary>
        public SetOpticalMonitoringControlResponse ToSetResponse()
        {
            SetOpticalMonitoringControlResponse response = new SetOpticalMonitoringControlResponse();
            response.Target = (TaggedLabelBase)Target.Clone();
            return response;
        }
        #endregion
    }
}
