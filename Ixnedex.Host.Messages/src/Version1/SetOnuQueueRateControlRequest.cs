using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

// Version Number: 1
// This namespace needs to match the message container name for messages assembly loading
namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Inherits its fields and wire layout from the get-response base, so the set request packs
    /// exactly what a get response carries.
    /// </summary>
    public class SetOnuQueueRateControlRequest : GetOnuQueueRateControlResponseBase, IMessageRequest, IEquatable<SetOnuQueueRateControlRequest>
    {
        #region Constructors
        public SetOnuQueueRateControlRequest()
        {
        }

        /// <summary>
        /// The rates are appended to the list the base already holds rather than replacing it, so
        /// any limits that list enforces still apply.
        /// </summary>
        public SetOnuQueueRateControlRequest(MacAddress onu, IEnumerable<OnuSingleQueueRate> queueRates) : this()
        {
            Onu = onu;

            // A null sequence fails here, after Onu has already been set.
            QueueRates.AddRange(queueRates);
        }

        /// <summary>
        /// Params form of the constructor above, with the same append behaviour.
        /// </summary>
        public SetOnuQueueRateControlRequest(MacAddress onu, params OnuSingleQueueRate[] queueRates) : this()
        {
            Onu = onu;

            QueueRates.AddRange(queueRates);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Must equal the descriptor's 140 and the response's MessageID, or the reply will not pair
        /// with this request.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 140;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Try to send the request to the OLT.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <returns>A SendResult object that contains/wraps the response.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed over for the reply to be unpacked into.
            return new SendResult(olt.Send(
                this,
                new SetOnuQueueRateControlResponse()));
        }

        /// <summary>
        /// Sends the request to the OLT.
        /// Throws an exception if the send fails.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <returns>A SendResult object that contains/wraps the response.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Builds on TrySend and only adds the throw, so the ID check in SendResult also
            // applies here.
            var result = TrySend(olt);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Try to send the request to the OLT.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <param name="timeout">The amount of time to wait for the response.</param>
        /// <returns>A SendResult object that contains/wraps the response.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(
                this,
                new SetOnuQueueRateControlResponse(),
                timeout));
        }

        /// <summary>
        /// Sends the request to the OLT.
        /// Throws an exception if the send fails.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <param name="timeout">The amount of time to wait for the response.</param>
        /// <returns>A SendResult object that contains/wraps the response.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Try to send the request to the OLT.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <param name="timeoutMs">The amount of time to wait for the response in milliseconds.</param>
        /// <returns>A SendResult object that contains/wraps the response.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(
                this,
                new SetOnuQueueRateControlResponse(),
                timeoutMs));
        }

        /// <summary>
        /// Sends the request to the OLT.
        /// Throws an exception if the send fails.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <param name="timeoutMs">The amount of time to wait for the response in milliseconds.</param>
        /// <returns>A SendResult object that contains/wraps the response.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// The result of a SendRequest.TrySend().
        /// Provides easy access to the request, response, and other info.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// The ID check runs only on success, since a failed send may have no response to
            /// compare. A reply for a different terminal throws IDFieldMismatchException from the
            /// constructor, so no result is returned.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if ( this.IsSuccess )
                {
                    if ( !this.Request.Onu.Equals( this.Response.Onu ) ) throw new IDFieldMismatchException( String.Format( "ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu ) );
                }
            }

            public new SetOnuQueueRateControlRequest Request
            {
                get
                {
                    return (SetOnuQueueRateControlRequest)base.Request;
                }
            }

            public new SetOnuQueueRateControlResponse Response
            {
                get
                {
                    return (SetOnuQueueRateControlResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// All field comparison is left to the base class.
        /// </summary>
        public bool Equals( SetOnuQueueRateControlRequest other )
        {
            if ( other == null ) return false;

            return base.Equals( other );
        }

        /// <summary>
        /// Kept as a pass-through so the wire format stays exactly the base layout.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack( writer );
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack( reader );
        }

        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();

            return byteLength;
        }

        /// <summary>
        /// Onu and QueueRates are cloned so the copy shares no mutable state with this request.
        /// </summary>
        public new SetOnuQueueRateControlRequest Clone()
        {
            var clone = new SetOnuQueueRateControlRequest();

            clone.Onu = this.Onu.Clone();
            clone.QueueRates = this.QueueRates.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Create a GetOnuQueueRateControlResponse that matches this SetOnuQueueRateControlRequest.
        /// </summary>
        /// <returns>A GetOnuQueueRateControlResponse that matches this SetOnuQueueRateControlRequest.</returns>
        public GetOnuQueueRateControlResponse ToGetResponse()
        {
            // The values are cloned so that editing the response does not change this request.
            var response = new GetOnuQueueRateControlResponse();

            response.Onu = this.Onu.Clone();
            response.QueueRates = this.QueueRates.Clone();

            return response;
        }
        #endregion
    }
}
