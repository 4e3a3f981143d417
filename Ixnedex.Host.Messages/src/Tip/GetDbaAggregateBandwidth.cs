/*
 * Defines the request and response messages that read the aggregate bandwidth settings of one
 * port. Both are tagged with message ID 411. The request carries only a PortLabel, and the
 * response adds an AggregateBandwidthParams. Packing, length and equality come from the generated
 * base classes, so the overrides here only delegate. Sending hands the request and a fresh empty
 * response to OltCommunication.Send and wraps the outcome in SendResult, which checks that the
 * port echoed back matches the one asked for. Each message can also be turned into the matching
 * Set message going the other way.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Request

    public class GetDbaAggregateBandwidthRequest : GetDbaAggregateBandwidthRequestBase,
            IMessageRequest, ICloneable, IEquatable<GetDbaAggregateBandwidthRequest>
    {
        public GetDbaAggregateBandwidthRequest() : base() { }

        public GetDbaAggregateBandwidthRequest(PortLabel port) : this()
        {
            Port = port;
        }
        
        /// <summary>
        /// The explicit implementation makes the ID visible only through IMessagePart; the response
        /// class reports the same 411.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 411; } }

        /// <summary>
        /// TrySend does not call ThrowErrorExceptions, so an error reply stays inside the result
        /// for the caller to inspect. It can still throw IDFieldMismatchException from the
        /// SendResult constructor when a successful reply names another port.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetDbaAggregateBandwidthResponse()));
        }

        /// <summary>
        /// Send is TrySend followed by ThrowErrorExceptions, so any error carried in the result
        /// becomes an exception here; the timeout overloads below pair up the same way.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetDbaAggregateBandwidthResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as the TimeSpan overload, but the timeout is given in milliseconds, e.g. 2000 for
        /// two seconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetDbaAggregateBandwidthResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Null gives false rather than throwing; otherwise the comparison is left entirely to the
        /// base class, since this type adds no fields.
        /// </summary>
        public bool Equals(GetDbaAggregateBandwidthRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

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
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Port is cloned so that changing the copy's label does not change this request; the
        /// request has no other field to copy.
        /// </summary>
        public GetDbaAggregateBandwidthRequest Clone()
        {
            var message = new GetDbaAggregateBandwidthRequest();
            message.Port = Port.Clone();
            return message;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds the Set response that corresponds to this Get request; only the Port is carried
        /// over, as a copy.
        /// </summary>
        public SetDbaAggregateBandwidthResponse ToSetResponse()
        {
            var equivalent = new SetDbaAggregateBandwidthResponse();
            equivalent.Port = Port.Clone();
            return equivalent;
        }

        #region SendResult

        /// <summary>
        /// Gives typed Request and Response views over the framework result and validates the ID
        /// field while it is being constructed.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only a successful reply has a response port worth comparing; on failure the
                // check is skipped and the error stays in the result.
                if (IsSuccess)
                {
                    // A reply labelled with a different port than the one requested throws here,
                    // and the message shows both values.
                    if (!Request.Port.Equals(Response.Port))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));

                }
            }

            /// <summary>
            /// These casts hold because every TrySend overload above passes this request and a new
            /// GetDbaAggregateBandwidthResponse to Send.
            /// </summary>
            public new GetDbaAggregateBandwidthRequest Request { get { return (GetDbaAggregateBandwidthRequest)base.Request; } }
            public new GetDbaAggregateBandwidthResponse Response { get { return (GetDbaAggregateBandwidthResponse)base.Response; } }
        }

        #endregion

    }

    #endregion

    #region Response

    public class GetDbaAggregateBandwidthResponse : GetDbaAggregateBandwidthResponseBase, IMessageResponse, ICloneable, IEquatable<GetDbaAggregateBandwidthResponse>
    {
        ushort IMessagePart.MessageID { get { return 411; } }

        public GetDbaAggregateBandwidthResponse() : base() { }

        public bool Equals(GetDbaAggregateBandwidthResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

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
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Copies both Port and Param so the clone shares neither object with this response.
        /// </summary>
        public GetDbaAggregateBandwidthResponse Clone()
        {
            var message = new GetDbaAggregateBandwidthResponse();
            message.Port = Port.Clone();
            message.Param = Param.Clone();
            return message;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Turns a read result into a Set request carrying the same port and parameters, e.g. to
        /// write back values just read.
        /// </summary>
        public SetDbaAggregateBandwidthRequest ToSetRequest()
        {
            var equivalent = new SetDbaAggregateBandwidthRequest();
            equivalent.Port = Port.Clone();
            equivalent.Param = Param.Clone();
            return equivalent;
        }
    }
    #endregion
}
