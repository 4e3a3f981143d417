/*
 * A Set DBA drop-down weights request that inherits its port, its weights and its wire format from
 * the Get response base, so Pack, Unpack and GetByteLength add nothing. Sending pairs it with an
 * empty SetDbaDropDownWeightsResponse for olt.Send to fill and wraps the outcome in SendResult,
 * which checks that the reply names the same port. Each Send overload calls its TrySend and then
 * ThrowErrorExceptions, while TrySend returns the result without that call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class SetDbaDropDownWeightsRequest : GetDbaDropDownWeightsResponseBase, IMessageRequest, IMessagePart, ICloneable, IEquatable<SetDbaDropDownWeightsRequest>
    {
        public SetDbaDropDownWeightsRequest()
            : base()
        {
        }
        /// <summary>
        /// Fills the Weights list the base already holds through SetEntries instead of assigning a
        /// new list.
        /// </summary>
        public SetDbaDropDownWeightsRequest(PortLabel port, IList<ushort> weights)
            : this()
        {
            Port = port;
            Weights.SetEntries(weights);
        }


        /// <summary>
        /// Must stay equal to the id that the descriptor registers for this message, 353.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 353;
            }
        }

        /// <summary>
        /// The three TrySend overloads differ only in the timeout passed to olt.Send: none, a
        /// TimeSpan, or milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetDbaDropDownWeightsResponse()));
        }
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetDbaDropDownWeightsResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetDbaDropDownWeightsResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        

        /// <summary>
        /// Returns false for null; otherwise the base comparison alone decides equality.
        /// </summary>
        public bool Equals(SetDbaDropDownWeightsRequest other)
        {
            if (((object)other) == null)
                return false;
            return base.Equals(other);
        }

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
            int size = base.GetByteLength();
            return size;
        }

        /// <summary>
        /// Builds a fresh request and assigns it the Clone results of Port and Weights, not the
        /// same instances.
        /// </summary>
        public SetDbaDropDownWeightsRequest Clone()
        {
            var x = new SetDbaDropDownWeightsRequest();
            x.Port = Port.Clone();
            x.Weights = Weights.Clone();
            return x;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #region Converters
        /// <summary>
        /// Used by the descriptor's request converter; the Get response gets clones of this
        /// request's port and weights.
        /// </summary>
        public GetDbaDropDownWeightsResponse ToGetResponse()
        {
            var response = new GetDbaDropDownWeightsResponse();

            response.Port = Port.Clone();
            response.Weights = Weights.Clone();
            return response;
        }
        #endregion //Converters


        #region Class SendResult
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port check runs only when the send succeeded. A mismatch throws from this
                // constructor, so TrySend also throws in that case even though it never calls
                // ThrowErrorExceptions.
                if ((IsSuccess) && (!this.Request.Port.Equals(Response.Port)))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
            }
            public new SetDbaDropDownWeightsRequest Request
            {
                get { return (SetDbaDropDownWeightsRequest)base.Request; }
            }
            public new SetDbaDropDownWeightsResponse Response
            {
                get { return (SetDbaDropDownWeightsResponse)base.Response; }
            }

        }
        #endregion // class SendResult

    }
}
