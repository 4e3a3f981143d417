/*
 * Holds the payload of message 32798, which is a single AutoIPv4BindParams. Serializing,
 * comparing, sizing and cloning are each passed on to that parameter object.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    public sealed class Ipv4DynamicBindMessage : PackableBase, IMessageResponse, IEquatable<Ipv4DynamicBindMessage> {
        private AutoIPv4BindParams param;

        public Ipv4DynamicBindMessage() {
            param = new AutoIPv4BindParams();
        }

        /// <summary>
        /// The setter rejects null and the constructor fills the field, so Param is never null and
        /// the other members call it without checks.
        /// </summary>
        public AutoIPv4BindParams Param {
            get { return param; }
            set {
                if(value == null) { throw new ArgumentNullException(); }
                param = value;
            }
        }

        ushort IMessagePart.MessageID {
            get { return 32798; }
        }

        public bool Equals(Ipv4DynamicBindMessage other) {
            if(other == null) { return false; }
            return Param.Equals(other.Param);
        }

        public override void Pack(BinaryWriter writer) {
            Param.Pack(writer);
        }

        /// <summary>
        /// Reads into the existing Param object in place rather than replacing it.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            Param.Unpack(reader);
        }

        /// <summary>
        /// The message adds no bytes of its own, so its length is exactly Param's length.
        /// </summary>
        public int GetByteLength() {
            int sizeCount = 0;

            sizeCount += Param.GetByteLength();

            return sizeCount;
        }

        /// <summary>
        /// The copy receives Param.Clone() rather than this message's Param reference.
        /// </summary>
        public Ipv4DynamicBindMessage Clone() {
            Ipv4DynamicBindMessage result = new Ipv4DynamicBindMessage();
            result.Param = Param.Clone();
            return result;
        }

        object ICloneable.Clone() {
            return Clone();
        }
    }
}
