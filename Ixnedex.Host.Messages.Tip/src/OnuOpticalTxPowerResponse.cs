/*
 * Response to message 428 whose whole body is the ONU address. It packs and unpacks that address
 * alone, and OnuOpticalTxPowerRequest.SendResult compares it with the address in the request.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    ///<summary>Response message for OnuOpticalTxPower</summary>
    public sealed class OnuOpticalTxPowerResponse: PackableBase,
        IMessageResponse, IEquatable<OnuOpticalTxPowerResponse> {
        private MacAddress onu;

        public OnuOpticalTxPowerResponse() {
            onu = new MacAddress();
        }

        public MacAddress Onu {
            get {
                return onu;
            }
            set {
                if (value == null) {
                    throw new ArgumentNullException();
                }
                onu = value;
            }
        }

        /// <summary>
        /// Matches the 428 returned by OnuOpticalTxPowerRequest.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return 428;
            }
        }

        public bool Equals(OnuOpticalTxPowerResponse other) {
            // Equality rests on the address alone. The (object) cast keeps the null test a
            // reference check.
            if ((object) other == null) {
                return false;
            }
            return Onu.Equals(other.Onu);
        }

        #region messagepart impl

        public override void Pack(BinaryWriter writer) {
            Onu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            Onu.Unpack(reader);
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
        public OnuOpticalTxPowerResponse Clone() {
            var copy = new OnuOpticalTxPowerResponse();
            copy.Onu = Onu.Clone();
            return copy;
        }

        object ICloneable.Clone() {
            return Clone();
        }

        #endregion
    }
}
