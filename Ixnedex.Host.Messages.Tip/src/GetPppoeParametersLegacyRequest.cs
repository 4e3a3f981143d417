using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Common;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// GET PPPoE Parameters (Legacy)
    /// </summary>
    public sealed class GetPppoeParametersLegacyRequest : PackableBase, IMessageRequest, IEquatable<GetPppoeParametersLegacyRequest>
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public GetPppoeParametersLegacyRequest()
        {
        }

        #region MessageFields

        /// <remarks/>
        ushort IMessagePart.MessageID
        {
            // Shares 0x00FE with its response; the two values must agree for the reply to be
            // matched.
            get { return 0x00FE; }
        }

        #endregion

        #region SendMessageResult
        /// <summary>
        /// Encapsulates the results of sending this message down to an OLT.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The request has no ID fields, so a successful reply needs no matching check
                // here.
                if (this.IsSuccess)
                {
                }
            }

            /// <summary>
            /// The same message but with the Request flag unset.
            /// </summary>
            public new GetPppoeParametersLegacyRequest Request
            {
                get { return (GetPppoeParametersLegacyRequest)base.Request; }
            }

            /// <summary>
            /// The Response object
            /// </summary>
            public new GetPppoeParametersLegacyResponse Response
            {
                get { return (GetPppoeParametersLegacyResponse)base.Response; }
            }
        }
        #endregion //SendMessageResult

        #region Sends
        #region Blocking with default time-out
        /// <summary>
        /// Sends this message to the corresponding OLT, and blocks until a reply
        /// is received, or until the send times out.
        /// </summary>
        /// <param name="olt">The OLT to send this message to.</param>
        /// <returns>A <see cref="GetPppoeParametersLegacyRequest.SendResult"/> object encapsulating the execution results.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh empty response is passed in for the reply to be unpacked into.
            return new SendResult(olt.Send(this, new GetPppoeParametersLegacyResponse()));
        }
        #endregion

        #region Blocking with custom timeout

        /// <summary>
        /// Sends this message to the corresponding OLT, and blocks until a reply
        /// is received, or until the send times out.
        /// </summary>
        /// <param name="olt">The OLT to send this message to.</param>
        /// <param name="timeout">A <see cref="TimeSpan"/> that specifies the time-out value.</param>
        /// <returns>A <see cref="GetPppoeParametersLegacyRequest.SendResult"/> object encapsulating the execution results.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetPppoeParametersLegacyResponse(), timeout));
        }

        /// <summary>
        /// Sends this message to the corresponding OLT, and blocks until a reply
        /// is received, or until the send times out.
        /// </summary>
        /// <param name="olt">The OLT to send this message to.</param>
        /// <param name="timeoutMs">The time-out value in milliseconds.</param>
        /// <returns>A <see cref="GetPppoeParametersLegacyRequest.SendResult"/> object encapsulating the execution results.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetPppoeParametersLegacyResponse(), timeoutMs));
        }
        #endregion
        #endregion //Sends

        #region IEquatable<GetPppoeParametersLegacyRequest>

        /// <summary>
        /// Equals override. Calls Equals on all fields
        /// </summary>
        /// <param name="other">The object to be compared</param>
        /// <returns>A bool representing equals</returns>
        public bool Equals(GetPppoeParametersLegacyRequest other)
        {
            if (Object.ReferenceEquals(other, null))
                return false;

            // With no fields, any two non-null instances compare equal.
            return true;
        }

        #endregion
        #region IBytePackable

        /// <summary>
        /// Packs the message into bytes in the given BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter object to write the serialized message in</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpacks the message from the given BinaryReader
        /// </summary>
        /// <param name="reader">The BinaryReader object to read the deserialized message from</param>
        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Gets the total number of bytes this message will take
        /// </summary>
        /// <returns>The size in bytes</returns>
        public int GetByteLength()
        {
            // The request has no body, so its length is zero bytes, matching the empty Pack and
            // Unpack.
            int length = 0;
            return length;
        }

        #endregion

        /// <summary>
        /// Creates a deepcopy of this object.
        /// </summary>
        /// <returns>A clone of this object.</returns>
        public GetPppoeParametersLegacyRequest Clone()
        {
            GetPppoeParametersLegacyRequest toReturn = new GetPppoeParametersLegacyRequest();
            return toReturn;
        }

        #region ICloneable members
        /// <summary>
        /// Creates a deepcopy of this object.
        /// </summary>
        /// <returns>A clone of this object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Returns the matching set response for this request.
        /// </summary>
        /// <returns>
        /// A new, empty <see cref="SetPppoeParametersLegacyResponse"/>.
        /// </returns>
        public SetPppoeParametersLegacyResponse ToSetResponse()
        {
            // Builds a new, empty set response of the matching PPPoE type; nothing is copied from
            // this request because it has no fields.
            SetPppoeParametersLegacyResponse toReturn = new SetPppoeParametersLegacyResponse();
            return toReturn;
        }
    }
}
