/*
 * Carries one EponReportModes value as message 416, packed as one byte and unpacked by casting it
 * back. The Send overloads hand this request and a new SetAdvertisedReportModeResponse to
 * OltCommunication.Send. They wrap what it returns in SendResult, whose Request and Response give
 * typed access to the base members. ToGetResponse copies the mode into a
 * GetAdvertisedReportModeResponse, the reverse of GetAdvertisedReportModeResponse.ToSetRequest.
 */
using Ixnedex.Host.Messages.Tip.Structures;
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetAdvertisedReportModeRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IHasByteLength, ICloneable, IEquatable<SetAdvertisedReportModeRequest>
    {
        EponReportModes mode;
        public SetAdvertisedReportModeRequest() { mode = EponReportModes.None; }
        /// <summary>
        /// Calls the parameterless constructor first, which sets None, and then replaces that with
        /// the given mode.
        /// </summary>
        public SetAdvertisedReportModeRequest(EponReportModes mode) : this() { Mode = mode; }
        public EponReportModes Mode { get { return mode; } set { mode = value; } }
        ushort IMessagePart.MessageID { get { return 416; } }
        public bool Equals(SetAdvertisedReportModeRequest other)
        {
            if (object.ReferenceEquals(other, null)) { return false; }
            return Mode.Equals(other.Mode);
        }
        public override void Pack(BinaryWriter writer) { writer.Write((byte)Mode); }
        public override void Unpack(BinaryReader reader) { Mode = (EponReportModes)reader.ReadByte(); }
        public int GetByteLength() { int length = 1;             return length; }
        public SetAdvertisedReportModeRequest Clone() { return new SetAdvertisedReportModeRequest { Mode = Mode, }; }
        object System.ICloneable.Clone() { return Clone(); }
        /// <summary>
        /// Each call makes a new response instance; the three overloads differ only in whether and
        /// how a timeout is passed.
        /// </summary>
        public SendResult Send(OltCommunication olt) { return new SendResult(olt.Send(this, new SetAdvertisedReportModeResponse())); }
        public SendResult Send(OltCommunication olt, TimeSpan timeout) { return new SendResult(olt.Send(this, new SetAdvertisedReportModeResponse(), timeout)); }
        public SendResult Send(OltCommunication olt, int timeoutMs) { return new SendResult(olt.Send(this, new SetAdvertisedReportModeResponse(), timeoutMs)); }
        public GetAdvertisedReportModeResponse ToGetResponse()
        {
            return new GetAdvertisedReportModeResponse
            {
                Mode = Mode,
            };
        }
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result) { }

            /// <summary>
            /// Casting through object compiles whatever base.Request is declared as; if the stored
            /// request is another type, this throws InvalidCastException when read.
            /// </summary>
            public new SetAdvertisedReportModeRequest Request { get { return (SetAdvertisedReportModeRequest)(object)base.Request; } }
            /// <summary>
            /// Same cast pattern as Request, for the response object passed in by Send.
            /// </summary>
            public new SetAdvertisedReportModeResponse Response { get { return (SetAdvertisedReportModeResponse)(object)base.Response; } }
        }
    }
}
