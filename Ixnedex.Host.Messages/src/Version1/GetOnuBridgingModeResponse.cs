/*
 * Response for message 0x30 that carries the port and its bridging values, all held and packed by
 * the base class. Clone copies every member including the presence flag. ToSetRequest turns a
 * reading into a Set request with ID 0x31 that can be sent back to the ONU.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {
    public class GetOnuBridgingModeResponse : GetOnuBridgingModeResponseBase, IMessageResponse, IEquatable<GetOnuBridgingModeResponse>, ICloneable {
        public GetOnuBridgingModeResponse() : base() { }
		

        ushort IMessagePart.MessageID { get { return 0x30; } }

        public bool Equals(GetOnuBridgingModeResponse other) {
            #region Default Equality Base

            // The cast to object forces a reference null check before the base comparison.
            if((object)other == null) return false;
            return base.Equals(other);
            #endregion
        }


		#region IMessageResponse Pack/Unpack
        /// <summary>
        /// Only forwards to the base, so this type adds no bytes to the wire format.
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

        public GetOnuBridgingModeResponse Clone() {
            var clone = new GetOnuBridgingModeResponse();
            // Port is cloned, while the remaining values are assigned directly. HasMinLearnLimit
            // is copied so that the clone reports the optional field the same way as the original.
            clone.Port = Port.Clone();
            clone.LearnLimit = LearnLimit;
            clone.AgeLimit = AgeLimit;
            clone.FwMode = FwMode;
            clone.MinLearnLimit = MinLearnLimit;
            clone.HasMinLearnLimit = HasMinLearnLimit;
            return clone;
        }
        object ICloneable.Clone() { return Clone(); }

        #region Convert To Request
        /// <summary>
        /// The request gets a cloned Port and the four bridging values. HasMinLearnLimit is not
        /// assigned on it here.
        /// </summary>
        public SetOnuBridgingModeRequest ToSetRequest() {
            var req = new SetOnuBridgingModeRequest();
            req.Port = Port.Clone();
            req.LearnLimit = LearnLimit;
            req.AgeLimit = AgeLimit;
            req.FwMode = FwMode;
            req.MinLearnLimit = MinLearnLimit;
            return req;
        }
        #endregion
    }
}
