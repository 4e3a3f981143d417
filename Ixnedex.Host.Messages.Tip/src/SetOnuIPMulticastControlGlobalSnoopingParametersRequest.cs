/*
 * Holds the values sent as message 433 to set an ONU's global multicast snooping parameters, and
 * packs them into a fixed 12-byte body in field order. Send hands the request, together with an
 * empty Set response to be filled, to an OltCommunication. It then wraps the outcome in
 * SendResult, which checks that the reply names the same ONU. Pack, Unpack and GetByteLength must
 * agree on field order and size. A change to one field must therefore be made in all three, and in
 * Equals, Clone and ToGetResponse as well.
 */
using System;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
    public sealed class SetOnuIPMulticastControlGlobalSnoopingParametersRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, System.ICloneable, System.IEquatable<SetOnuIPMulticastControlGlobalSnoopingParametersRequest> {
        private MacAddress onu;
        private byte robustnessCount;
        private byte lastMemberQueryCount;
        private bool fastLeaveEnabled;
        private OnuIgmpMldMode igmpMldMode;
        private OnuIpmcSnoopingOptions options;

        /// <summary>
        /// Defaults are a new MacAddress, zero counts, fast leave off, IgmpV12 mode and no options,
        /// so a request built without setters still packs to 12 bytes.
        /// </summary>
        public SetOnuIPMulticastControlGlobalSnoopingParametersRequest() {
            this.onu = new MacAddress();
            this.robustnessCount = 0;
            this.lastMemberQueryCount = 0;
            this.fastLeaveEnabled = false;
            this.igmpMldMode = OnuIgmpMldMode.IgmpV12;
            this.options = OnuIpmcSnoopingOptions.None;
        }

        public MacAddress Onu {
            get { return this.onu; }
            set {
                // Null is refused so that Pack, Equals, Clone and SendResult can call members of
                // Onu without checks.
                if(((object)value) == null) {
                    throw new ArgumentNullException();
                }
                this.onu = value;
            }
        }
        public byte RobustnessCount {
            get { return this.robustnessCount; }
            set {
                this.robustnessCount = value;
            }
        }
        public byte LastMemberQueryCount {
            get { return this.lastMemberQueryCount; }
            set {
                this.lastMemberQueryCount = value;
            }
        }
        public bool FastLeaveEnabled {
            get { return this.fastLeaveEnabled; }
            set {
                this.fastLeaveEnabled = value;
            }
        }
        public OnuIgmpMldMode IgmpMldMode {
            get { return this.igmpMldMode; }
            set {
                this.igmpMldMode = value;
            }
        }
        public OnuIpmcSnoopingOptions Options {
            get { return this.options; }
            set {
                this.options = value;
            }
        }

        #region IMessagePart Members

        /// <summary>
        /// Explicit interface member, so the ID is visible only through IMessagePart. 433 is also
        /// the number the Get descriptor's converters target.
        /// </summary>
        ushort IMessagePart.MessageID {
            get { return 433; }
        }

        
        #endregion

        #region ISendMessage Members

        /// <summary>
        /// Each overload passes a fresh Set response for the reply to be read into. The three
        /// differ only in the timeout they pass: none, a TimeSpan, or milliseconds.
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            return new SendResult(olt.Send(this, new SetOnuIPMulticastControlGlobalSnoopingParametersResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new SetOnuIPMulticastControlGlobalSnoopingParametersResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new SetOnuIPMulticastControlGlobalSnoopingParametersResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse {
            /// <summary>
            /// On success, compares the request ONU with the response ONU and throws
            /// IDFieldMismatchException if they differ. For example, a request for one ONU answered
            /// with another ONU's address throws. A failed send is passed through without this
            /// check.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result) {
                if(this.IsSuccess && !this.Request.Onu.Equals(this.Response.Onu)) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
                }
            }
            /// <summary>
            /// Typed views of the base Request and Response. The casts match what the Send
            /// overloads above pass in.
            /// </summary>
            public new SetOnuIPMulticastControlGlobalSnoopingParametersRequest Request {
                get { return (SetOnuIPMulticastControlGlobalSnoopingParametersRequest)base.Request; }
            }
            public new SetOnuIPMulticastControlGlobalSnoopingParametersResponse Response {
                get { return (SetOnuIPMulticastControlGlobalSnoopingParametersResponse)base.Response; }
            }
        }

        #endregion

        #region IEquatable<SetOnuIPMulticastControlGlobalSnoopingParametersRequest> Members

        /// <summary>
        /// Compares all six fields in Pack order and returns false at the first difference. A null
        /// argument also gives false.
        /// </summary>
        public bool Equals(SetOnuIPMulticastControlGlobalSnoopingParametersRequest other) {
            if(((object)other) == null){
                return false;
            }
            if(!this.Onu.Equals(other.Onu)) {
                return false;
            }
            if(!this.RobustnessCount.Equals(other.RobustnessCount)) {
                return false;
            }
            if(!this.LastMemberQueryCount.Equals(other.LastMemberQueryCount)) {
                return false;
            }
            if(!this.FastLeaveEnabled.Equals(other.FastLeaveEnabled)) {
                return false;
            }
            if(!this.IgmpMldMode.Equals(other.IgmpMldMode)) {
                return false;
            }
            if(!this.Options.Equals(other.Options)) {
                return false;
            }
            return true;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Wire layout in this order: Onu (6 bytes per GetByteLength), RobustnessCount,
        /// LastMemberQueryCount, FastLeaveEnabled as one byte, IgmpMldMode narrowed to one byte,
        /// then Options as a ushort. BinaryWriter writes the ushort as two bytes, little-endian.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer) {
            this.Onu.Pack(writer);
            writer.Write(this.RobustnessCount);
            writer.Write(this.LastMemberQueryCount);
            writer.Write(this.FastLeaveEnabled);
            writer.Write((byte)this.IgmpMldMode);
            writer.Write((ushort)this.Options);
        }

        /// <summary>
        /// Reads back in Pack order and fills the existing Onu object in place. The enum casts take
        /// any byte or ushort, so a value the enums do not name is kept as it is.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader) {
            this.Onu.Unpack(reader);
            this.RobustnessCount = reader.ReadByte();
            this.LastMemberQueryCount = reader.ReadByte();
            this.FastLeaveEnabled = reader.ReadBoolean();
            this.IgmpMldMode = (OnuIgmpMldMode)reader.ReadByte();
            this.Options = (OnuIpmcSnoopingOptions)reader.ReadUInt16();
        }
        
        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// The total is 6+1+1+1+1+2 = 12 bytes, and it must match what Pack writes.
        /// </summary>
        public int GetByteLength() {
            int length = 0;
            length += 6;       // Onu
            length += 1;       // RobustnessCount
            length += 1;       // LastMemberQueryCount
            length += 1;       // FastLeaveEnabled
            length += 1;       // IgmpMldMode
            length += 2;       // Options
            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Builds a new request and copies each field, calling Onu.Clone() rather than copying the
        /// Onu reference.
        /// </summary>
        public SetOnuIPMulticastControlGlobalSnoopingParametersRequest Clone() {
            SetOnuIPMulticastControlGlobalSnoopingParametersRequest clone = new SetOnuIPMulticastControlGlobalSnoopingParametersRequest();
            clone.Onu = this.Onu.Clone();
            clone.RobustnessCount = this.RobustnessCount;
            clone.LastMemberQueryCount = this.LastMemberQueryCount;
            clone.FastLeaveEnabled = this.FastLeaveEnabled;
            clone.IgmpMldMode = this.IgmpMldMode;
            clone.Options = this.Options;
            return clone;
        }
        object System.ICloneable.Clone() { return this.Clone(); }

        #endregion

        /// <summary>
        /// Copies every field into a Get response, so a Set request can stand in for the reply to a
        /// Get for the same ONU. The Get descriptor converts in the other direction.
        /// </summary>
        public GetOnuIPMulticastControlGlobalSnoopingParametersResponse ToGetResponse() {
            GetOnuIPMulticastControlGlobalSnoopingParametersResponse responsePart = new GetOnuIPMulticastControlGlobalSnoopingParametersResponse();
            responsePart.Onu = this.Onu.Clone();
            responsePart.RobustnessCount = this.RobustnessCount;
            responsePart.LastMemberQueryCount = this.LastMemberQueryCount;
            responsePart.FastLeaveEnabled = this.FastLeaveEnabled;
            responsePart.IgmpMldMode = this.IgmpMldMode;
            responsePart.Options = this.Options;
            return responsePart;
        }
    }
}
