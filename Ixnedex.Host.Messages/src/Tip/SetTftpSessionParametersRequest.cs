/*
 * Defines the request that sets a TFTP session's parameters. It is built on
 * GetTftpSessionParametersResponseBase, so its body has the same session ID, options and device
 * list and the same serialization as a get response. It is sent as message ID 555 through an
 * OltCommunication, each time paired with a new SetTftpSessionParametersResponse. The nested
 * SendResult rejects a successful reply whose session ID differs. Clone and ToGetResponse copy the
 * session ID and assign clones of Options and Devices.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class SetTftpSessionParametersRequest : GetTftpSessionParametersResponseBase, IMessageRequest, IMessagePart, IEquatable<SetTftpSessionParametersRequest>
    {
        #region Constructors
        public SetTftpSessionParametersRequest() : base() { }

        /// <summary>
        /// Chains to the default constructor first, so the device list exists before AddRange
        /// appends to it.
        /// </summary>
        public SetTftpSessionParametersRequest(UInt16 sessionID, TftpSessionOptionsBase options, IEnumerable<TaggedLabelBase> devices) : this()
        {
            this.SessionID = sessionID;
            this.Options = options;
            this.Devices.AddRange(devices);
        }

        /// <summary>
        /// A params overload of the above, so devices can be listed inline or omitted.
        /// </summary>
        public SetTftpSessionParametersRequest(UInt16 sessionID, TftpSessionOptionsBase options, params TaggedLabelBase[] devices) : this()
        {
            this.SessionID = sessionID;
            this.Options = options;
            this.Devices.AddRange(devices);
        }
        #endregion

        #region IMessagePart Members
        UInt16 IMessagePart.MessageID
        {
            get { return 555; }
        }

        #endregion

        #region SendResult

        /// <summary>
        /// Checks are made only for successful sends. A session ID that differs between request and
        /// reply throws IDFieldMismatchException with both values.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                if (IsSuccess)
                {
                    if (!Request.SessionID.Equals(Response.SessionID))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! SessionID value was {0}, is now {1}", Request.SessionID, Response.SessionID));
                    }
                }
            }

            public new SetTftpSessionParametersRequest Request
            {
                get { return (SetTftpSessionParametersRequest)base.Request; }
            }

            public new SetTftpSessionParametersResponse Response
            {
                get { return (SetTftpSessionParametersResponse)base.Response; }
            }
        }
        #endregion

        #region Transmission Methods
        /// <summary>
        /// TrySend returns the result after the ID check, and Send also calls ThrowErrorExceptions
        /// before returning. The overloads differ only in the timeout passed to
        /// OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult( olt.Send(this, new SetTftpSessionParametersResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult( olt.Send(this, new SetTftpSessionParametersResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout );
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTftpSessionParametersResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region IEquatable<SetTftpSessionParametersRequest> Members

        public bool Equals(SetTftpSessionParametersRequest other)
        {
            if (System.Object.ReferenceEquals(other, null))
            {
                return false;
            }

            // The class has no fields of its own, so equality is the base comparison.
            return base.Equals((GetTftpSessionParametersResponseBase)other);
        }
        #endregion

        #region IBytePacking Members

        /// <summary>
        /// Pure delegation: packing, unpacking and length all come from the base class.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IByteCounted Members

        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }

        #endregion

        #region ICloneable Members

        public SetTftpSessionParametersRequest Clone()
        {
            var result = new SetTftpSessionParametersRequest();

            result.SessionID = this.SessionID;
            // The cast brings the cloned options back to TftpSessionOptionsBase for the Options
            // setter.
            result.Options = (TftpSessionOptionsBase)this.Options.Clone();
            result.Devices = this.Devices.Clone();

            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Builds a get response with the same session ID and clones of the options and devices.
        /// The descriptor's request converter calls this method.
        /// </summary>
        public GetTftpSessionParametersResponse ToGetResponse()
        {
            var result = new GetTftpSessionParametersResponse();

            result.SessionID = this.SessionID;
            result.Options = (TftpSessionOptionsBase)this.Options.Clone();
            result.Devices = this.Devices.Clone();

            return result;
        }
    }
}
