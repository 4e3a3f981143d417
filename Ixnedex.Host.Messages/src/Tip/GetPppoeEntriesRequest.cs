/*
 * Request half of message 512, carrying only the destination ID whose PPPoE entries are wanted.
 * Each TrySend overload pairs the request with a fresh GetPppoeEntriesResponse for the OLT link to
 * fill, then wraps the outcome in SendResult. Each Send overload does the same and then calls
 * ThrowErrorExceptions. When the send succeeds, SendResult checks that the response echoes the
 * same DestID.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetPppoeEntriesRequest : GetPppoeEntriesRequestBase, IMessageRequest, IEquatable<GetPppoeEntriesRequest>
    {
        public GetPppoeEntriesRequest()
        {
        }

        public GetPppoeEntriesRequest(ushort destID)
            : this()
        {
            DestID = destID;
        }

        /// <summary>
        /// Explicit interface member; 512 must agree with the descriptor and the response class.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 512; } }

        public SendResult TrySend(OltCommunication olt)
        {
            // A new response object is handed to OltCommunication.Send to be filled from the
            // reply.
            return new SendResult(olt.Send(this, new GetPppoeEntriesResponse()));
        }
        
        /// <summary>
        /// Same as TrySend(olt), but errors held in the result are raised as exceptions before
        /// returning.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult sendResult = TrySend(olt);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }
        
        /// <summary>
        /// Timeout given as a TimeSpan; otherwise identical to TrySend(olt).
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetPppoeEntriesResponse(), timeout));
        }
        
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult sendResult = TrySend(olt, timeout);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }
        
        /// <summary>
        /// Timeout given in milliseconds; otherwise identical to TrySend(olt).
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetPppoeEntriesResponse(), timeoutMs));
        }
        
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult sendResult = TrySend(olt, timeoutMs);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }
        
        /// <summary>
        /// Null gives false; all field comparison is left to the base class.
        /// </summary>
        public bool Equals(GetPppoeEntriesRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }
        
        /// <summary>
        /// No fields beyond the base's, so the wire layout is exactly the base layout.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int byteCount = base.GetByteLength();
            return byteCount;
        }

        /// <summary>
        /// DestID is the request's only field, so copying it makes a full copy.
        /// </summary>
        public GetPppoeEntriesRequest Clone()
        {
            GetPppoeEntriesRequest cloneTarget = new GetPppoeEntriesRequest();
            cloneTarget.DestID = DestID;
            return cloneTarget;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds the add response that the descriptor's request converter returns; only DestID
        /// carries over.
        /// </summary>
        public AddPppoeEntriesResponse ToAddResponse()
        {
            AddPppoeEntriesResponse returnMessage = new AddPppoeEntriesResponse();
            returnMessage.DestID = DestID;
            return returnMessage;
        }

        /// <summary>
        /// Typed result; the constructor can throw even when reached through TrySend.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess)
                {
                    // Example: a request sent with DestID 3 whose reply carries DestID 5 throws
                    // with "DestID value was 3, is now 5".
                    if (!Request.DestID.Equals(Response.DestID)) throw new IDFieldMismatchException(String.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
                }
            }

            /// <summary>
            /// Casts are valid because TrySend always supplies these two concrete types.
            /// </summary>
            public new GetPppoeEntriesRequest Request { get { return (GetPppoeEntriesRequest)base.Request; } }
            public new GetPppoeEntriesResponse Response { get { return (GetPppoeEntriesResponse)base.Response; } }
        }
    }
}
