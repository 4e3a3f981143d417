/*
 * Represents the 0x245 query as a request object that holds only Port and sends it over an
 * OltCommunication link. Each TrySend overload creates an empty response for the link to fill and
 * wraps the outcome in SendResult. That constructor rejects a successful reply whose Port differs
 * from the one requested. The Send overloads call the matching TrySend and then
 * ThrowErrorExceptions, so failures become exceptions instead of staying in the result. Packing,
 * equality and length all defer to the request base class, and ToSetResponse builds a Set response
 * that echoes Port.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetAutomaticPortResetControlRequest : GetAutomaticPortResetControlRequestBase, IMessageRequest, ICloneable, IEquatable<GetAutomaticPortResetControlRequest>
    {
        public GetAutomaticPortResetControlRequest() :
            base() { }

        public GetAutomaticPortResetControlRequest(Utilities.PortLabel port) :
            this()
        {
            Port = port;
        }

        /// <summary>
        /// Typed view over the link's result, adding the Port check below and casts to this
        /// message's request and response classes.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) :
                base(result)
            {
                // The check is skipped unless IsSuccess is true. When it fails it throws even from
                // TrySend, which otherwise leaves errors in the result for the caller to inspect.
                if (this.IsSuccess && !this.Request.Port.Equals(this.Response.Port))
                {
                    throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(
                            string.Format("ID field mismatch! Port value was {0}, is now {1}",
                            this.Request.Port, this.Response.Port));
                }
            }

            public new GetAutomaticPortResetControlRequest Request
            {
                get
                {
                    // Every TrySend passes this request object to the link, which is what this
                    // cast expects.
                    return (GetAutomaticPortResetControlRequest)base.Request;
                }
            }

            public new GetAutomaticPortResetControlResponse Response
            {
                get
                {
                    // Likewise expects the GetAutomaticPortResetControlResponse instance that
                    // TrySend created.
                    return (GetAutomaticPortResetControlResponse)base.Response;
                }
            }
        }

        #region IMessagePart Members

        /// <summary>
        /// Explicit interface implementation, so the ID is visible only through IMessagePart. It
        /// equals the 0x245 in the descriptor and in the response class.
        /// </summary>
        ushort MessageFramework.IMessagePart.MessageID
        {
            get { return 0x245; }
        }

        #endregion

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A new response object is created for each send, so no earlier reply is reused. The
            // casts select the interface-typed Send overload.
            return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new GetAutomaticPortResetControlResponse()));
        }

        /// <summary>
        /// Same exchange as TrySend, but ThrowErrorExceptions runs before returning, so an error
        /// result is raised as an exception.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult retVal = TrySend(olt);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        /// <summary>
        /// The timeout variants differ only in how the wait limit is given: a TimeSpan here, and
        /// milliseconds as an int below.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new GetAutomaticPortResetControlResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult retVal = TrySend(olt, timeout);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new GetAutomaticPortResetControlResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult retVal = TrySend(olt, timeoutMs);
            retVal.ThrowErrorExceptions();
            return retVal;
        }

        #region IEquatable<GetAutomaticPortResetControlRequest> Members

        /// <summary>
        /// Null gives false. Otherwise only the base class fields decide, because the request adds
        /// none of its own.
        /// </summary>
        public bool Equals(GetAutomaticPortResetControlRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return (base.Equals((GetAutomaticPortResetControlRequestBase)other));
        }
        #endregion

        #region IPackable Members

        /// <summary>
        /// The request adds no fields, so packing, unpacking and length just delegate. A field
        /// added here must be added to all three methods.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);

        }

        public override int GetByteLength()
        {
            int retVal = base.GetByteLength();
            return retVal;
        }
        #endregion

        #region ICloneable<GetAutomaticPortResetControlRequest> Members

        /// <summary>
        /// Builds a new request and passes Port through PortLabel.Clone instead of assigning the
        /// same reference.
        /// </summary>
        public GetAutomaticPortResetControlRequest Clone()
        {
            GetAutomaticPortResetControlRequest clone = new GetAutomaticPortResetControlRequest();
            clone.Port = this.Port.Clone();
            return clone;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Only Port is filled in. The other fields of the Set response keep whatever its
        /// constructor gives them.
        /// </summary>
        public SetAutomaticPortResetControlResponse ToSetResponse()
        {
            SetAutomaticPortResetControlResponse result = new SetAutomaticPortResetControlResponse();

            result.Port = this.Port.Clone();

            return result;
        }

    }
}
