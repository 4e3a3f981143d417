/*
 * Applies a broadcast rate limit to one ONU UNI port, sent as message 574 with the port label
 * followed by the rate. Send passes the request and an empty response to OltCommunication, and
 * SendResult then checks that the reply names the same port. Pack, Unpack and GetByteLength share
 * one field order and must change together. ToGetResponse presents the values being written as a
 * get response.
 */
#region Using Directives

using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetOnuPortBroadcastRateFilteringRequest : PackableBase, IMessageRequest, ICloneable,
        IEquatable<SetOnuPortBroadcastRateFilteringRequest>
    {
        #region SendResult

        public sealed class SendResult : SendMessageResponse
        {
            #region Constructors

            /// <summary>
            /// On success, a reply whose UniPort differs from the request's throws
            /// IDFieldMismatchException from inside Send; unsuccessful results pass through without
            /// the check.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess && !Request.UniPort.Equals(Response.UniPort))
                {
                    throw new IDFieldMismatchException(String.Format(
                        "ID field mismatch! UniPort value was {0}, is now {1}", Request.UniPort, Response.UniPort));
                }
            }

            #endregion

            #region Public Properties

            public SetOnuPortBroadcastRateFilteringRequest Request
            {
                get
                {
                    return (SetOnuPortBroadcastRateFilteringRequest) base.Request;
                }
            }

            public SetOnuPortBroadcastRateFilteringResponse Response
            {
                get
                {
                    return (SetOnuPortBroadcastRateFilteringResponse) base.Response;
                }
            }

            #endregion
        }

        #endregion

        #region Fields

        private PortLabel uniPort;

        private UInt32 rate;
        #endregion

        #region Constructors

        /// <summary>
        /// UniPort starts as a new PortLabel so it is not null, and Rate starts at 0.
        /// </summary>
        public SetOnuPortBroadcastRateFilteringRequest()
        {
            uniPort = new PortLabel();

            rate = 0;
        }

        /// <summary>
        /// Goes through the setters after this() has set the defaults, so a null uniPort throws
        /// ArgumentNullException.
        /// </summary>
        public SetOnuPortBroadcastRateFilteringRequest(PortLabel uniPort, UInt32 rate) : this()
        {
            UniPort = uniPort;


            Rate = rate;
        }

        #endregion

        #region Public Properties

        public PortLabel UniPort
        {
            get
            {
                return uniPort;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                uniPort = value;
            }
        }

        public UInt32 Rate
        {
            get
            {
                return rate;
            }
            set
            {             
                rate = value;
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 574;
            }

        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Each overload supplies a new response object to receive the reply; only the form of the
        /// timeout differs.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return
                new SendResult(olt.Send(this,
                    new SetOnuPortBroadcastRateFilteringResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return
                new SendResult(olt.Send(this,
                    new SetOnuPortBroadcastRateFilteringResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return
                new SendResult(olt.Send(this,
                    new SetOnuPortBroadcastRateFilteringResponse(), timeoutMs));
        }

        /// <summary>
        /// Equal only when both the port label and the rate match; a null argument gives false.
        /// </summary>
        public bool Equals(SetOnuPortBroadcastRateFilteringRequest other)
        {
            if (other == null)
                return false;
            return UniPort.Equals(other.UniPort) && Rate.Equals(other.Rate);
        }

        /// <summary>
        /// Writes the port label and then the rate as four bytes in BinaryWriter's little-endian
        /// form. Unpack reads the two fields back in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            UniPort.Pack(writer);
            writer.Write(Rate);
        }

        public override void Unpack(BinaryReader reader)
        {
            UniPort.Unpack(reader);
            Rate = reader.ReadUInt32();
        }

        /// <summary>
        /// Port label length plus 4 for the rate; for example, a 3-byte port label gives 7.
        /// </summary>
        public Int32 GetByteLength()
        {
            var byteCount = 0;
            byteCount += UniPort.GetByteLength();
            byteCount += sizeof (UInt32);
            return byteCount;
        }

        /// <summary>
        /// Copies UniPort through PortLabel.Clone instead of reusing the same reference, and copies
        /// Rate by value.
        /// </summary>
        public SetOnuPortBroadcastRateFilteringRequest Clone()
        {
            var setReq = new SetOnuPortBroadcastRateFilteringRequest();
            setReq.UniPort = UniPort.Clone();

            setReq.Rate = Rate;
            return setReq;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Used by the set descriptor's converter to present the values being written as a get
        /// response under message 573.
        /// </summary>
        public GetOnuPortBroadcastRateFilteringResponse ToGetResponse()
        {
            var getRes = new GetOnuPortBroadcastRateFilteringResponse();
            getRes.UniPort = UniPort.Clone();

            getRes.Rate = Rate;
            return getRes;
        }

        #endregion
    }
}
