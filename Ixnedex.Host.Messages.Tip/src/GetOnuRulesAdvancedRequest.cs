/*
 * Builds and sends message 182, which asks the OLT for the advanced rules of one ONU port and
 * expects a GetOnuRulesAdvancedResponse in return. The request carries only a PortLabel, and
 * packing, unpacking, comparing and cloning all defer to PortLabel. SendResult checks that a
 * successful reply names the same port as the request. The reverse conversions copy that port into
 * set and delete responses.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Requests/Responses
    public sealed class GetOnuRulesAdvancedRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<GetOnuRulesAdvancedRequest>
    {
        /// <summary>
        /// Never null: the constructor creates an empty PortLabel, and the property setter refuses
        /// null.
        /// </summary>
        private PortLabel onuPort;

        public GetOnuRulesAdvancedRequest()
        {
            this.onuPort = new PortLabel();
        }

        /// <summary>
        /// Runs the default constructor first, then passes onuPort through the property setter, so
        /// a null port raises ArgumentNullException here as well.
        /// </summary>
        public GetOnuRulesAdvancedRequest(
            PortLabel onuPort)
            : this()
        {
            this.OnuPort = onuPort;
        }

        public PortLabel OnuPort
        {
            get { return this.onuPort; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                this.onuPort = value;
            }
        }
        UInt16 IMessagePart.MessageID { get { return 182; } }

        /// <summary>
        /// Each Send overload pairs this request with a new, empty response object for olt.Send to
        /// fill. It then wraps the outcome in SendResult, whose constructor can throw on a port
        /// mismatch.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOnuRulesAdvancedResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuRulesAdvancedResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuRulesAdvancedResponse(), timeoutMs));
        }

        public bool Equals(GetOnuRulesAdvancedRequest other)
        {
            if (other == null)
                return false;

            return
                this.OnuPort.Equals(other.OnuPort);
        }

        #region IPackable Members

        /// <summary>
        /// The wire body is just the port, so Pack, Unpack and GetByteLength all defer to PortLabel
        /// and must stay in step with one another.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.OnuPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.OnuPort.Unpack(reader);
        }

        public int GetByteLength()
        {
            int r = 0;
            r += this.OnuPort.GetByteLength();
            return r;
        }

        #endregion IPackable Members

        #region Optional Members

        /// <summary>
        /// The port is copied through PortLabel.Clone rather than shared by reference with the
        /// original request.
        /// </summary>
        public GetOnuRulesAdvancedRequest Clone()
        {
            GetOnuRulesAdvancedRequest clone = new GetOnuRulesAdvancedRequest();
            clone.OnuPort = this.OnuPort.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion Optional Members

        #region ReverseConversions

        /// <summary>
        /// Both conversions give the new response a clone of the port rather than this request's
        /// own PortLabel instance.
        /// </summary>
        public SetOnuRulesAdvancedResponse ToSetResponse()
        {
            SetOnuRulesAdvancedResponse response = new SetOnuRulesAdvancedResponse();
            response.OnuPort = this.OnuPort.Clone();
            return response;
        }

        public DeleteOnuRulesAdvancedResponse ToDeleteResponse()
        {
            DeleteOnuRulesAdvancedResponse response = new DeleteOnuRulesAdvancedResponse();
            response.OnuPort = this.OnuPort.Clone();
            return response;
        }
        #endregion

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only successful replies are checked. If the reply names a different port than
                // the request, the constructor throws IDFieldMismatchException, so the Send call
                // that built this result throws too.
                if (this.IsSuccess)
                {
                    if (!this.Request.OnuPort.Equals(this.Response.OnuPort))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuPort value was {0}, is now {1}", this.Request.OnuPort, this.Response.OnuPort));
                }
            }

            public GetOnuRulesAdvancedRequest Request { get { return (GetOnuRulesAdvancedRequest)base.Request; } }
            public GetOnuRulesAdvancedResponse Response { get { return (GetOnuRulesAdvancedResponse)base.Response; } }
        }
    }
    #endregion
}
