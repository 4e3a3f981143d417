using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Common;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// OLT port RSTP pass-through statistics
    /// </summary>
    public sealed class GetOltRstpPassThroughStatsLegacyRequest : PackableBase, IMessageRequest, IEquatable<GetOltRstpPassThroughStatsLegacyRequest>
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public GetOltRstpPassThroughStatsLegacyRequest()
        {
            // Target starts non-null so Pack and GetByteLength work on a freshly built request;
            // ResetOnRead defaults to reading without clearing.
            target = new PortLabel();
            resetOnRead = false;
        }
        
		/// <summary>
        /// Creates a new GetOltRstpPassThroughStatsLegacyRequest with the given values.
        /// </summary>
        /// <param name="target">The PortLabel to use for Target.</param>
		/// <param name="resetOnRead">The bool to use for ResetOnRead.</param>
        public GetOltRstpPassThroughStatsLegacyRequest(PortLabel target, bool resetOnRead) : this()
        {
            // Goes through the property setters so a null target is refused here as well.
            this.Target = target;
			this.ResetOnRead = resetOnRead;
        }

        #region MessageFields

        PortLabel target;

        /// <summary>
        /// Target OLT port
        /// </summary>
        public PortLabel Target
        {
            get
            {
                return target;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                target = value;
            }
        }

        bool resetOnRead;

        /// <summary>
        /// Set to reset stats after read
        /// </summary>
        public bool ResetOnRead
        {
            get
            {
                return resetOnRead;
            }
            set
            {
                resetOnRead = value;
            }
        }

        /// <remarks/>
        ushort IMessagePart.MessageID
        {
            // Shares 0x00F9 with its response and descriptor; all three must agree.
            get { return 0x00F9; }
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
                if (this.IsSuccess)
                {
                    // A successful reply for a different port is treated as an error rather than
                    // returned, because Target is the ID field of this message.
                    if (!this.Request.Target.Equals(this.Response.Target))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
                }
            }

            /// <summary>
            /// The same message but with the Request flag unset.
            /// </summary>
            public new GetOltRstpPassThroughStatsLegacyRequest Request
            {
                get { return (GetOltRstpPassThroughStatsLegacyRequest)base.Request; }
            }

            /// <summary>
            /// The Response object
            /// </summary>
            public new GetOltRstpPassThroughStatsLegacyResponse Response
            {
                get { return (GetOltRstpPassThroughStatsLegacyResponse)base.Response; }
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
        /// <returns>A <see cref="GetOltRstpPassThroughStatsLegacyRequest.SendResult"/> object encapsulating the execution results.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh empty response is passed in for the reply to be unpacked into.
            return new SendResult(olt.Send(this, new GetOltRstpPassThroughStatsLegacyResponse()));
        }
        #endregion

        #region Blocking with custom timeout

        /// <summary>
        /// Sends this message to the corresponding OLT, and blocks until a reply
        /// is received, or until the send times out.
        /// </summary>
        /// <param name="olt">The OLT to send this message to.</param>
        /// <param name="timeout">A <see cref="TimeSpan"/> that specifies the time-out value.</param>
        /// <returns>A <see cref="GetOltRstpPassThroughStatsLegacyRequest.SendResult"/> object encapsulating the execution results.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltRstpPassThroughStatsLegacyResponse(), timeout));
        }

        /// <summary>
        /// Sends this message to the corresponding OLT, and blocks until a reply
        /// is received, or until the send times out.
        /// </summary>
        /// <param name="olt">The OLT to send this message to.</param>
        /// <param name="timeoutMs">The time-out value in milliseconds.</param>
        /// <returns>A <see cref="GetOltRstpPassThroughStatsLegacyRequest.SendResult"/> object encapsulating the execution results.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltRstpPassThroughStatsLegacyResponse(), timeoutMs));
        }
        #endregion
        #endregion //Sends

        #region IEquatable<GetOltRstpPassThroughStatsLegacyRequest>

        /// <summary>
        /// Equals override. Calls Equals on all fields
        /// </summary>
        /// <param name="other">The object to be compared</param>
        /// <returns>A bool representing equals</returns>
        public bool Equals(GetOltRstpPassThroughStatsLegacyRequest other)
        {
            if (Object.ReferenceEquals(other, null))
                return false;

            if (!this.Target.Equals(other.Target))
                return false;

            if (!this.ResetOnRead.Equals(other.ResetOnRead))
                return false;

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
            Target.Pack(writer);
            // BinaryWriter writes a bool as a single byte, 0 or 1, which is the one byte counted
            // in GetByteLength.
            writer.Write(ResetOnRead);
        }

        /// <summary>
        /// Unpacks the message from the given BinaryReader
        /// </summary>
        /// <param name="reader">The BinaryReader object to read the deserialized message from</param>
        public override void Unpack(BinaryReader reader)
        {
            Target.Unpack(reader);
            // Reads the flag after Target, the same order Pack writes them in.
            ResetOnRead = reader.ReadBoolean();
        }

        /// <summary>
        /// Gets the total number of bytes this message will take
        /// </summary>
        /// <returns>The size in bytes</returns>
        public int GetByteLength()
        {
            int length = 0;
            length += Target.GetByteLength();   // Find the size in bytes
            // With a Target of, say, 4 bytes, the request is 4 + 1 = 5 bytes.
            length += 1;   // bool is 1 bytes

            return length;
        }

        #endregion

        /// <summary>
        /// Creates a deepcopy of this object.
        /// </summary>
        /// <returns>A clone of this object.</returns>
        public GetOltRstpPassThroughStatsLegacyRequest Clone()
        {
            GetOltRstpPassThroughStatsLegacyRequest toReturn = new GetOltRstpPassThroughStatsLegacyRequest();
            toReturn.Target = this.Target.Clone();
            // A bool is a value type, so assigning it copies it; only Target needs a Clone call.
            toReturn.ResetOnRead = this.ResetOnRead;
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
    }
}
