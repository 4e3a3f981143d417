/*
 * Defines message 414, which sets the OLT WDM mode from one Boolean. The request serializes the
 * flag as a single byte, while the response carries no payload. Each half can be turned into the
 * matching half of message 413, so a set can be reflected as a read result or followed by a
 * read-back query.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Outgoing half of message 414, whose entire payload is the one-byte WDM mode flag.
    /// </summary>
    public sealed class SetWdmModeRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<SetWdmModeRequest>
    {
        private Boolean wdmModeEnabled;

        /// <summary>
        /// Defaults to disabled, so a request sent without setting the flag turns WDM mode off.
        /// </summary>
        public SetWdmModeRequest()
        {
            wdmModeEnabled = false;
        }

        public SetWdmModeRequest(Boolean wdmModeEnabled)
            : this()
        {
            WdmModeEnabled = wdmModeEnabled;
        }

        public Boolean WdmModeEnabled { get { return wdmModeEnabled; } set { wdmModeEnabled = value; } }
        UInt16 IMessagePart.MessageID { get { return 414; } }

        /// <summary>
        /// Each overload hands OltCommunication this request and a fresh empty response; SendResult
        /// performs no ID check because the reply has no fields to compare.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetWdmModeResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetWdmModeResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetWdmModeResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            public new SetWdmModeRequest Request { get { return (SetWdmModeRequest)base.Request; } }
            public new SetWdmModeResponse Response { get { return (SetWdmModeResponse)base.Response; } }
        }

        public bool Equals(SetWdmModeRequest other)
        {
            if (ReferenceEquals(other, null))
                return false;

            return WdmModeEnabled.Equals(other.WdmModeEnabled);
        }

        /// <summary>
        /// One byte on the wire via BinaryWriter.Write(bool), matching the count of 1 in
        /// GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.WdmModeEnabled);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.WdmModeEnabled = reader.ReadBoolean();
        }

        public Int32 GetByteLength()
        {
            Int32 length = 0;

            length++;

            return length;
        }

        public SetWdmModeRequest Clone()
        {
            var obj = new SetWdmModeRequest();
            obj.WdmModeEnabled = this.WdmModeEnabled;

            return obj;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Represents the value being applied as a message-413 reply carrying the same flag.
        /// </summary>
        public GetWdmModeResponse ToGetResponse()
        {
            var response = new GetWdmModeResponse();
            response.WdmModeEnabled = this.WdmModeEnabled;
            return response;
        }
    }

    /// <summary>
    /// Reply half of message 414; it has no fields, so it packs to zero bytes and any non-null
    /// instance equals any other.
    /// </summary>
    public sealed class SetWdmModeResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<SetWdmModeResponse>
    {

        public SetWdmModeResponse()
        {
        }

        UInt16 IMessagePart.MessageID { get { return 414; } }

        public bool Equals(SetWdmModeResponse other)
        {
            if (ReferenceEquals(other, null))
                return false;

            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public Int32 GetByteLength()
        {
            Int32 length = 0;


            return length;
        }

        public SetWdmModeResponse Clone()
        {
            var obj = new SetWdmModeResponse();

            return obj;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Yields an empty message-413 query that can be sent to read back the mode after a set.
        /// </summary>
        public GetWdmModeRequest ToGetRequest()
        {
            var request = new GetWdmModeRequest();
            return request;
        }
    }
}
