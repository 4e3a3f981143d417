/*
 * Carries one EponReportModes value as message 415, written as a single byte and read back by
 * casting that byte, so the fixed length of 1 from GetByteLength matches what Pack writes.
 * Equality and Clone consider only the mode, and ToSetRequest copies it into a
 * SetAdvertisedReportModeRequest.
 */
using Ixnedex.Host.Messages.Tip.Structures;
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetAdvertisedReportModeResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IHasByteLength, ICloneable, IEquatable<GetAdvertisedReportModeResponse>
    {
        EponReportModes mode;
        public GetAdvertisedReportModeResponse() { mode = EponReportModes.None; }
        public EponReportModes Mode { get { return mode; } set { mode = value; } }
        ushort IMessagePart.MessageID { get { return 415; } }
        public bool Equals(GetAdvertisedReportModeResponse other)
        {
            // A null argument returns false before Mode is read from it.
            if (object.ReferenceEquals(other, null)) { return false; }
            return Mode.Equals(other.Mode);
        }
        public override void Pack(BinaryWriter writer) { writer.Write((byte)Mode); }
        /// <summary>
        /// The byte is cast straight to EponReportModes, so a byte with no named member is still
        /// stored as the mode.
        /// </summary>
        public override void Unpack(BinaryReader reader) { Mode = (EponReportModes)reader.ReadByte(); }
        public int GetByteLength() { int length = 1;             return length; }
        public GetAdvertisedReportModeResponse Clone() { return new GetAdvertisedReportModeResponse { Mode = Mode, }; }
        object System.ICloneable.Clone() { return Clone(); }
        public SetAdvertisedReportModeRequest ToSetRequest()
        {
            return new SetAdvertisedReportModeRequest
            {
                Mode = Mode,
            };
        }
    }
}
