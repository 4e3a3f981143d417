/*
 * Holds the reply to the Get OLT MPCP Registration Gate Mode request: Port plus the GateMode,
 * LastDelayUs and Gates settings. Packing, byte length and equality are inherited from the base.
 * Clone and ToSetRequest copy the same four fields, cloning Port and Gates.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltMpcpRegistrationGateModeResponse : GetOltMpcpRegistrationGateModeResponseBase, IMessageResponse, IMessagePart, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<GetOltMpcpRegistrationGateModeResponse>
    {
        public GetOltMpcpRegistrationGateModeResponse() : base() { }
        
        /// <summary>
        /// Shares ID 0x0186 with the request, as the descriptor pairs them under that one ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x0186; } }

        public bool Equals(GetOltMpcpRegistrationGateModeResponse other) {
            if (other == null) return false;
            return base.Equals(other);
        }
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }

        public override int GetByteLength() {
            int total = base.GetByteLength();
            return total;
        }

        /// <summary>
        /// GatesCount is not assigned here; only Port, GateMode, LastDelayUs and Gates are copied.
        /// </summary>
        public GetOltMpcpRegistrationGateModeResponse Clone() {
            var other = new GetOltMpcpRegistrationGateModeResponse();
            other.Port = Port.Clone();
            other.GateMode = GateMode;
            other.LastDelayUs = LastDelayUs;
            other.Gates = Gates.Clone();
            return other;
        }
        object ICloneable.Clone() {
            return Clone();
        }

        /// <summary>
        /// Returns a Request packet with properties set to matching values of this response.
        /// </summary>
        public SetOltMpcpRegistrationGateModeRequest ToSetRequest() {
            // The descriptor's response converter uses this to turn a read configuration into a
            // Set request with the same values.
            var request = new SetOltMpcpRegistrationGateModeRequest();
            request.Port = Port.Clone();
            request.GateMode = GateMode;
            request.LastDelayUs = LastDelayUs;
            request.Gates = Gates.Clone();
            return request;
        }
    }
}
