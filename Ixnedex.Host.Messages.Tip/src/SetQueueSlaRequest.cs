/*
 * Defines the request side of message 0x180, which sends an OltQueueLabel target and the
 * SlaQueueParams to apply to it. The body packs the target, then the parameters. SendResult throws
 * IDFieldMismatchException when a successful send gets back a reply that echoes a different
 * target. ToGetResponse turns the request back into a GetQueueSlaResponse carrying copies of the
 * same values, the reverse of GetQueueSlaResponse.ToSetRequest.
 */
using System;
using System.IO;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Request

    public sealed class SetQueueSlaRequest : PackableBase, IMessageRequest, IEquatable<SetQueueSlaRequest>
    {
        #region Fields
        private OltQueueLabel target;
        private SlaQueueParams param;
        #endregion
        #region Constructors
        public SetQueueSlaRequest()
        {
            target = new OltQueueLabel();
            param = new SlaQueueParams();
        }

        /// <summary>
        /// Both arguments pass through the setters after this() runs, so either one being null
        /// throws ArgumentNullException.
        /// </summary>
        public SetQueueSlaRequest(OltQueueLabel target, SlaQueueParams param)
            : this()
        {
            this.Target = target;
            this.Param = param;
        }
        #endregion
        #region Properties

        public OltQueueLabel Target { get { return target; } set { if (value == null) throw new ArgumentNullException(); target = value; } }
        public SlaQueueParams Param { get { return param; } set { if (value == null) throw new ArgumentNullException(); param = value; } }

        UInt16 IMessagePart.MessageID
        {
            get { return 0x180; }
        }
        #endregion
        #region Methods

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Runs during construction, so Send throws on a target mismatch; failed sends skip
                // the comparison.
                if (IsSuccess && !this.Request.Target.Equals(this.Response.Target))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
            }

            public new SetQueueSlaRequest Request
            {
                get { return (SetQueueSlaRequest)base.Request; }
            }

            public new SetQueueSlaResponse Response
            {
                get { return (SetQueueSlaResponse)base.Response; }
            }
        }

        /// <summary>
        /// Each overload passes a new SetQueueSlaResponse and forwards only its timeout argument.
        /// </summary>
        public SetQueueSlaRequest.SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetQueueSlaResponse()));
        }

        public SetQueueSlaRequest.SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetQueueSlaResponse(), timeout));
        }

        public SetQueueSlaRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetQueueSlaResponse(), timeoutMs));
        }

        public bool Equals(SetQueueSlaRequest other)
        {
            if (other == null) return false;
            return (Target.Equals(other.Target) && Param.Equals(other.Param));
        }

        /// <summary>
        /// Same layout as GetQueueSlaResponse, the target and then the parameters, and Unpack reads
        /// them in that order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            Param.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            Target.Unpack(reader);
            Param.Unpack(reader);
        }

        /// <summary>
        /// Target length plus parameter length: if the target packs to 4 bytes and the parameters
        /// to 12, the result is 16.
        /// </summary>
        public int GetByteLength()
        {
            int len = 0;
            len += Target.GetByteLength();
            len += Param.GetByteLength();
            return len;
        }

        public SetQueueSlaRequest Clone()
        {
            var instance = new SetQueueSlaRequest();
            instance.Target = Target.Clone();
            instance.Param = Param.Clone();
            return instance;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Clones both parts, so the GetQueueSlaResponse built here shares no Target or Param
        /// object with this request.
        /// </summary>
        public GetQueueSlaResponse ToGetResponse()
        {
            var response = new GetQueueSlaResponse();
            response.Target = this.Target.Clone();
            response.Param = this.Param.Clone();
            return response;
        }

        #endregion
    }
    #endregion
}
