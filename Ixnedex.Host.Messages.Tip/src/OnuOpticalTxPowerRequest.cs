/*
 * Carries message 428, a command that turns an ONU's optical transmit power off or on for a
 * one-byte duration value, and sends it over an OltCommunication link. Each Send overload pairs
 * the request with a fresh OnuOpticalTxPowerResponse and wraps the outcome in SendResult. When the
 * send succeeded, SendResult's constructor checks that both messages name the same ONU address.
 * Pack, Unpack and GetByteLength must stay in step: the address, then a bool, then a byte, 8 bytes
 * in all.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    ///<summary>Enable/Disable ONU optical power</summary>
    public sealed class OnuOpticalTxPowerRequest: PackableBase,
        IMessageRequest, IEquatable<OnuOpticalTxPowerRequest> {
        private MacAddress onu;
        private bool powerOff;
        private byte duration;

        /// <summary>
        /// Chains to the parameterless constructor first, then assigns through the properties, so a
        /// null onu still throws ArgumentNullException.
        /// </summary>
        public OnuOpticalTxPowerRequest(MacAddress onu, bool powerOff,
            byte duration):
            this() {
            Onu = onu;
            PowerOff = powerOff;
            Duration = duration;
        }

        /// <summary>
        /// The defaults are a new MacAddress, PowerOff false and a zero duration. Unpack calls
        /// Onu.Unpack, so onu must be non-null before any unpacking happens.
        /// </summary>
        public OnuOpticalTxPowerRequest() {
            onu = new MacAddress();
            powerOff = false;
            duration = 0;
        }

        public MacAddress Onu {
            get {
                return onu;
            }
            set {
                // Null is refused so that Pack, Unpack, Equals and Clone can dereference Onu
                // without their own checks.
                if (value == null) {
                    throw new ArgumentNullException();
                }
                onu = value;
            }
        }

        public bool PowerOff {
            get {
                return powerOff;
            }
            set {
                powerOff = value;
            }
        }

        public byte Duration {
            get {
                return duration;
            }
            set {
                duration = value;
            }
        }

        /// <summary>
        /// This is an explicit interface implementation, so the ID is visible only through
        /// IMessagePart. OnuOpticalTxPowerResponse returns the same 428.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return 428;
            }
        }

        /// <summary>
        /// The three overloads differ only in how the timeout is given: none, a TimeSpan, or
        /// milliseconds.
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            return new SendResult(olt.Send<IMessageResponse>(this,
                new OnuOpticalTxPowerResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            return
                new SendResult(olt.Send<IMessageResponse>(this,
                    new OnuOpticalTxPowerResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            return
                new SendResult(olt.Send<IMessageResponse>(this,
                    new OnuOpticalTxPowerResponse(), timeoutMs));
        }

        public sealed class SendResult: SendMessageResponse {
            internal SendResult(SendMessageResponse result):
                base(result) {
                // Runs only when IsSuccess is true, so a failed send is returned without comparing
                // addresses. On success, a different address in the response throws
                // IDFieldMismatchException out of the constructor, and the caller receives no
                // result.
                if (IsSuccess && !Request.Onu.Equals(Response.Onu)) {
                    throw new IDFieldMismatchException(string.Format(
                        "ID field mismatch! Onu value was {0}, is now {1}",
                        Request.Onu,
                        Response.Onu));
                }
            }

            /// <summary>
            /// Hides base.Request with a typed view obtained by casting.
            /// </summary>
            public new OnuOpticalTxPowerRequest Request {
                get {
                    return (OnuOpticalTxPowerRequest) base.Request;
                }
            }

            public new OnuOpticalTxPowerResponse Response {
                get {
                    return (OnuOpticalTxPowerResponse) base.Response;
                }
            }
        }

        public bool Equals(OnuOpticalTxPowerRequest other) {
            // The (object) cast makes this a plain reference test for null before all three fields
            // are compared.
            if ((object) other == null) {
                return false;
            }
            if (Onu.Equals(other.Onu)
                && PowerOff.Equals(other.PowerOff)
                && Duration.Equals(other.Duration)) {
                return true;
            }
            return false;
        }

        #region messagepart impl

        /// <summary>
        /// The wire order is the address, then PowerOff, then Duration. BinaryWriter writes a bool
        /// as a single byte.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            Onu.Pack(writer);
            writer.Write(PowerOff);
            writer.Write(Duration);
        }

        public override void Unpack(BinaryReader reader) {
            Onu.Unpack(reader);
            PowerOff = reader.ReadBoolean();
            Duration = reader.ReadByte();
        }

        /// <summary>
        /// 6 bytes for the address, 1 for PowerOff and 1 for Duration, totalling 8. This must
        /// change whenever Pack changes.
        /// </summary>
        public int GetByteLength() {
            int size = 0;
            size += 6;
            size += 1;
            size += 1;
            return size;
        }

        #endregion

        #region clone impl

        /// <summary>
        /// The address goes through its own Clone instead of being assigned, while the bool and the
        /// byte are value types copied by assignment.
        /// </summary>
        public OnuOpticalTxPowerRequest Clone() {
            var copy = new OnuOpticalTxPowerRequest();
            copy.Onu = Onu.Clone();
            copy.PowerOff = PowerOff;
            copy.Duration = Duration;
            return copy;
        }

        object ICloneable.Clone() {
            return Clone();
        }

        #endregion
    }
}
