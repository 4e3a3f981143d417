/*
 * Carries message 426, which sets the fast leave state of the ONU named by a MAC address, and
 * sends it over an OltCommunication link. Each Send overload pairs the request with a fresh
 * SetTelbezoOnuFastLeaveControlResponse and wraps the outcome in SendResult. SendResult's
 * constructor checks that a successful reply names the same ONU. Pack, Unpack and GetByteLength
 * must agree: the address, then the state as one byte, 7 bytes in all.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>Enables/disables fast leave on the specified ONU.</summary>
    public sealed class SetTelbezoOnuFastLeaveControlRequest:
        PackableBase, IMessageRequest,
        IEquatable<SetTelbezoOnuFastLeaveControlRequest> {
        private MacAddress targetOnu;
        private TelbezoOnuFastLeaveState fastLeaveActivated;

        /// <summary>
        /// Chains to the parameterless constructor, then assigns through the properties, so a null
        /// targetOnu still throws.
        /// </summary>
        public SetTelbezoOnuFastLeaveControlRequest(MacAddress targetOnu,
            TelbezoOnuFastLeaveState fastLeaveActivated):
            this() {
            TargetOnu = targetOnu;
            FastLeaveActivated = fastLeaveActivated;
        }

        /// <summary>
        /// The defaults are a new address and the Disabled state. Unpack calls TargetOnu.Unpack, so
        /// the address object must exist beforehand.
        /// </summary>
        public SetTelbezoOnuFastLeaveControlRequest() {
            targetOnu = new MacAddress();
            fastLeaveActivated = TelbezoOnuFastLeaveState.Disabled;
        }

        public MacAddress TargetOnu {
            get {
                return targetOnu;
            }
            set {
                // Null is refused so that packing, equality and cloning can use TargetOnu without
                // their own checks.
                if (value == null) {
                    throw new ArgumentNullException();
                }
                targetOnu = value;
            }
        }

        public TelbezoOnuFastLeaveState FastLeaveActivated {
            get {
                return fastLeaveActivated;
            }
            set {
                fastLeaveActivated = value;
            }
        }

        /// <summary>
        /// This is an explicit interface implementation, and it must equal the 426 in the response
        /// class and the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return 426;
            }
        }

        /// <summary>
        /// The three overloads differ only in the timeout form: none, a TimeSpan, or milliseconds.
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            return new SendResult(olt.Send<IMessageResponse>(this,
                new SetTelbezoOnuFastLeaveControlResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            return
                new SendResult(olt.Send<IMessageResponse>(this,
                    new SetTelbezoOnuFastLeaveControlResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            return
                new SendResult(olt.Send<IMessageResponse>(this,
                    new SetTelbezoOnuFastLeaveControlResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result):
                base(result) {
                // Compared only when IsSuccess is true. A successful reply for a different ONU
                // throws IDFieldMismatchException out of the constructor, so Send never returns a
                // result for it.
                if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu)) {
                    throw new IDFieldMismatchException(string.Format(
                        "ID field mismatch! TargetOnu value was {0}, is now {1}",
                        Request.TargetOnu,
                        Response.TargetOnu));
                }
            }

            public new SetTelbezoOnuFastLeaveControlRequest Request {
                get {
                    return (SetTelbezoOnuFastLeaveControlRequest) base.Request;
                }
            }

            public new SetTelbezoOnuFastLeaveControlResponse Response {
                get {
                    return (SetTelbezoOnuFastLeaveControlResponse) base.Response;
                }
            }
        }

        /// <summary>
        /// Both the address and the state must match. The (object) cast keeps the null test a
        /// reference check.
        /// </summary>
        public bool Equals(SetTelbezoOnuFastLeaveControlRequest other) {
            if ((object) other == null) {
                return false;
            }
            return TargetOnu.Equals(other.TargetOnu)
                   && FastLeaveActivated.Equals(other.FastLeaveActivated);
        }

        #region messagepart impl

        public override void Pack(BinaryWriter writer) {
            TargetOnu.Pack(writer);
            // The state travels as a single byte.
            writer.Write((byte) FastLeaveActivated);
        }

        public override void Unpack(BinaryReader reader) {
            TargetOnu.Unpack(reader);
            // The byte is cast straight back to the enum. C# enum casts do not validate, so a byte
            // with no named member still yields a value.
            FastLeaveActivated = (TelbezoOnuFastLeaveState) reader.ReadByte();
        }

        /// <summary>
        /// 6 bytes for the address and 1 for the state byte, totalling 7.
        /// </summary>
        public int GetByteLength() {
            int size = 0;
            size += 6;
            size += 1;
            return size;
        }

        #endregion

        #region clone impl

        /// <summary>
        /// The address goes through its own Clone, and the enum is a value copied by assignment.
        /// </summary>
        public SetTelbezoOnuFastLeaveControlRequest Clone() {
            var copy = new SetTelbezoOnuFastLeaveControlRequest();
            copy.TargetOnu = TargetOnu.Clone();
            copy.FastLeaveActivated = FastLeaveActivated;
            return copy;
        }

        object ICloneable.Clone() {
            return Clone();
        }

        #endregion
    }
}
