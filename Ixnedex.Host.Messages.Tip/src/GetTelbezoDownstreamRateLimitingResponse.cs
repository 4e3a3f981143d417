/*
 * Carries the get-downstream-rate-limiting answer for one ONU port: the port label, an enabled
 * flag and two UInt24 rates. Pack writes the fields in the fixed order TargetPort, Enabled, Cir,
 * Pir, Unpack reads them back in that same order, and GetByteLength must agree with that layout.
 * ToSetRequest copies every field into a Set request, so a value read from the device can be sent
 * back unchanged.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
    public sealed class GetTelbezoDownstreamRateLimitingResponse : PackableBase, IMessageResponse, IEquatable<GetTelbezoDownstreamRateLimitingResponse> {
        private TelbezoOnuPortLabel targetPort;
        private Boolean enabled;
        private UInt24 cir;
        private UInt24 pir;

        public GetTelbezoDownstreamRateLimitingResponse() : base() {
            targetPort = new TelbezoOnuPortLabel();
            enabled = default(Boolean);
            cir = default(UInt24);
            pir = default(UInt24);
        }

        public TelbezoOnuPortLabel TargetPort {
            get { return targetPort; }
            set {
                if (value == null) { throw new ArgumentNullException(); }
                targetPort = value;
            }
        }

        public Boolean Enabled {
            get { return enabled; }
            set { enabled = value; }
        }

        public UInt24 Cir {
            get { return cir; }
            set { cir = value; }
        }

        public UInt24 Pir {
            get { return pir; }
            set { pir = value; }
        }

        ushort IMessagePart.MessageID {
            get { return 0x010C; }
        }

        public Boolean Equals(GetTelbezoDownstreamRateLimitingResponse other) {
            if (other == null) { return false; }

            return true
				&& TargetPort.Equals(other.TargetPort)
				&& Enabled.Equals(other.Enabled)
				&& Cir.Equals(other.Cir)
				&& Pir.Equals(other.Pir)
			;
        }

        public override void Pack(BinaryWriter writer) {
			TargetPort.Pack(writer);
			// BinaryWriter writes a Boolean as one byte, which matches the 1 counted in
			// GetByteLength and the ReadBoolean call in Unpack.
			writer.Write(Enabled);
			Cir.Pack(writer);
			Pir.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
			TargetPort.Unpack(reader);
			Enabled = reader.ReadBoolean();
			// Cir and Pir are given new UInt24 objects that are then filled from the reader,
			// whereas TargetPort is unpacked into its existing object.
			cir = new UInt24();
			cir.Unpack(reader);
			pir = new UInt24();
			pir.Unpack(reader);
        }

        public Int32 GetByteLength() {
            var result = 0;

			// Example: for a TargetPort of n bytes the total is n + 1 + 3 + 3 = n + 7. Any change
			// to Pack or Unpack needs a matching change to these constants.
			result += TargetPort.GetByteLength();
			result += 1;
			result += 3;
			result += 3;

            return result;
        }

        public GetTelbezoDownstreamRateLimitingResponse Clone() {
			var result = new GetTelbezoDownstreamRateLimitingResponse();

			result.TargetPort = TargetPort.Clone();
			result.Enabled = Enabled;
			result.Cir = Cir.Clone();
			result.Pir = Pir.Clone();

			return result;
        }

        object System.ICloneable.Clone() {
            return Clone();
        }

        public SetTelbezoDownstreamRateLimitingRequest ToSetRequest() {
			var result = new SetTelbezoDownstreamRateLimitingRequest();

			result.TargetPort = TargetPort.Clone();
			result.Enabled = Enabled;
			result.Cir = Cir.Clone();
			result.Pir = Pir.Clone();

			return result;
        }
    }
}
