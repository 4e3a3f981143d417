/*
 * Response to message 426 whose entire body is the target ONU address. It packs and unpacks that
 * address alone, and SetTelbezoOnuFastLeaveControlRequest.SendResult compares it with the
 * request's address after a successful send.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    ///<summary>Response message for SetCTCONUFastLeave</summary>
    public sealed class SetTelbezoOnuFastLeaveControlResponse:
        PackableBase, IMessageResponse,
        IEquatable<SetTelbezoOnuFastLeaveControlResponse> {
        private MacAddress targetOnu;

        public SetTelbezoOnuFastLeaveControlResponse() {
            targetOnu = new MacAddress();
        }

        public MacAddress TargetOnu {
            get {
                return targetOnu;
            }
            set {
                // Null is refused so that Pack, Unpack, Equals and Clone can dereference TargetOnu
                // without their own checks.
                if (value == null) {
                    throw new ArgumentNullException();
                }
                targetOnu = value;
            }
        }

        /// <summary>
        /// Must equal the 426 used by the request class and the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return 426;
            }
        }

        public bool Equals(SetTelbezoOnuFastLeaveControlResponse other) {
            // Equality rests on the address alone. The (object) cast keeps the null test a
            // reference check.
            if ((object) other == null) {
                return false;
            }
            return TargetOnu.Equals(other.TargetOnu);
        }

        #region messagepart impl

        public override void Pack(BinaryWriter writer) {
            TargetOnu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            TargetOnu.Unpack(reader);
        }

        /// <summary>
        /// 6 bytes, the address being the only field. This must stay in step with Pack.
        /// </summary>
        public int GetByteLength() {
            int size = 0;
            size += 6;
            return size;
        }

        #endregion

        #region clone impl

        /// <summary>
        /// The address goes through its own Clone rather than being assigned directly.
        /// </summary>
        public SetTelbezoOnuFastLeaveControlResponse Clone() {
            var copy = new SetTelbezoOnuFastLeaveControlResponse();
            copy.TargetOnu = TargetOnu.Clone();
            return copy;
        }

        object ICloneable.Clone() {
            return Clone();
        }

        #endregion
    }
}
