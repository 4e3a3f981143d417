/*
 * Defines the request of message 415, which carries no fields: it packs to zero bytes, all
 * non-null instances compare equal, and a clone is just a new instance. Each Send overload sends
 * the request through an OltCommunication with a fresh GetAdvertisedReportModeResponse for the
 * reply to fill. The result is wrapped in SendResult so callers get the typed request and response
 * back. ToSetResponse produces the empty SetAdvertisedReportModeResponse that the descriptor's
 * request converter returns.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{

    public sealed class GetAdvertisedReportModeRequest : PackableBase, IMessageRequest, IEquatable<GetAdvertisedReportModeRequest>
    {
        #region Construction
        public GetAdvertisedReportModeRequest()
        {
        }
        #endregion

        /// <summary>
        /// Implemented explicitly, so the ID is visible only through IMessagePart. It must stay
        /// equal to the descriptor's MessageID of 415.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 415; } }

        #region Send
        /// <summary>
        /// A new response object is passed on each call, so results of repeated sends do not share
        /// a response instance.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetAdvertisedReportModeResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetAdvertisedReportModeResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetAdvertisedReportModeResponse(), timeoutMs));
        }

        /// <summary>
        /// Hides the base Request and Response with typed versions. The casts hold because Send
        /// always pairs this request type with GetAdvertisedReportModeResponse.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                var tmp = base.IsSuccess;
            }

            new public GetAdvertisedReportModeRequest Request { get { return (GetAdvertisedReportModeRequest)base.Request; } }
            new public GetAdvertisedReportModeResponse Response { get { return (GetAdvertisedReportModeResponse)base.Response; } }
        }


        #endregion

        #region Conversions
        /// <summary>
        /// Converts a GetAdvertisedReportModeRequest to a SetAdvertisedReportModeResponse
        /// </summary>
        public SetAdvertisedReportModeResponse ToSetResponse()
        {
            SetAdvertisedReportModeResponse ret = new SetAdvertisedReportModeResponse();
            return ret;
        }

        #endregion

        #region IEquatable<GetAdvertisedReportModeRequest> Members
        /// <summary>
        /// The request has no data, so any non-null other instance is equal, and null is never
        /// equal.
        /// </summary>
        public bool Equals(GetAdvertisedReportModeRequest other)
        {
            if (other == null) return false;
            return true;
        }

        #endregion

        #region PackableBase Members
        /// <summary>
        /// The body is empty, so the message is the header alone. Unpack likewise reads nothing,
        /// which keeps the two methods symmetric.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }
        #endregion

        #region IHasByteLength Members
        /// <summary>
        /// Returns 0 to match the empty Pack output; if fields are added, this count has to grow
        /// with Pack.
        /// </summary>
        public int GetByteLength()
        {
            int ret = 0;
            return ret;
        }

        #endregion

        #region ICloneable Members
        public GetAdvertisedReportModeRequest Clone()
        {
            GetAdvertisedReportModeRequest ret = new GetAdvertisedReportModeRequest();
            return ret;
        }
        /// <summary>
        /// The explicit ICloneable implementation forwards to the typed Clone, so both give the
        /// same result.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }   
        #endregion

    }
}
