/*
 * Response for message 0x218, holding the ONU's MAC address and its unknown-leave forwarding value
 * through the base class. It adds a copy method and a conversion into a Set request with ID 0x219
 * that carries both values.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
    public class GetOnuIgmpLeaveForwardingResponse : GetOnuIgmpLeaveForwardingResponseBase, IMessageResponse, IEquatable<GetOnuIgmpLeaveForwardingResponse>, ICloneable {
        public GetOnuIgmpLeaveForwardingResponse() : base() { }
		

        ushort IMessagePart.MessageID { get { return 0x218; } }

        public bool Equals(GetOnuIgmpLeaveForwardingResponse other) {
            #region Default Equality Base

            // Reference null check through object before the base comparison.
            if((object)other == null) return false;
            return base.Equals(other);
            #endregion
        }


		#region IMessageResponse Pack/Unpack
        /// <summary>
        /// Delegates to the base, so no extra bytes are written or counted.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }
		
		public override int GetByteLength() {
			var length = base.GetByteLength();
			return length;
		}
		#endregion

        public GetOnuIgmpLeaveForwardingResponse Clone() {
            var clone = new GetOnuIgmpLeaveForwardingResponse();
            // Onu is cloned, and Forwarding is assigned directly.
            clone.Onu = Onu.Clone();
            clone.Forwarding = Forwarding;
            return clone;
        }
        object ICloneable.Clone() { return Clone(); }

        #region Convert To Request
        /// <summary>
        /// Copies a cloned Onu and the same Forwarding value, so the result can be sent to restore
        /// or repeat this setting.
        /// </summary>
        public SetOnuIgmpLeaveForwardingRequest ToSetRequest() {
            var req = new SetOnuIgmpLeaveForwardingRequest();
            req.Onu = Onu.Clone();
            req.Forwarding = Forwarding;
            return req;
        }
        #endregion
    }
}
