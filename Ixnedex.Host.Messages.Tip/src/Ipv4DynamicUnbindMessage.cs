/*
 * Holds the payload of message 32799, which is one AutoIPv4BindParams. Pack, Unpack, Equals,
 * GetByteLength and Clone each pass the work to that object.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    public sealed class Ipv4DynamicUnbindMessage : PackableBase, IMessageResponse, IEquatable<Ipv4DynamicUnbindMessage> {
        private AutoIPv4BindParams param;

        public Ipv4DynamicUnbindMessage() {
            param = new AutoIPv4BindParams();
        }

        /// <summary>
        /// Null is refused here, and the constructor sets a fresh value, so Param is always present
        /// when the other members use it.
        /// </summary>
        public AutoIPv4BindParams Param {
            get { return param; }
            set {
                if(value == null) { throw new ArgumentNullException(); }
                param = value;
            }
        }

        ushort IMessagePart.MessageID {
            get { return 32799; }
        }

        public bool Equals(Ipv4DynamicUnbindMessage other) {
            if(other == null) { return false; }
            return Param.Equals(other.Param);
        }

        public override void Pack(BinaryWriter writer) {
            Param.Pack(writer);
        }

        /// <summary>
        /// Fills the current Param object in place; no new instance is created.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            Param.Unpack(reader);
        }

        /// <summary>
        /// Only Param is on the wire, so the length is whatever Param.GetByteLength() reports.
        /// </summary>
        public int GetByteLength() {
            int sizeCount = 0;

            sizeCount += Param.GetByteLength();

            return sizeCount;
        }

        /// <summary>
        /// Gives the new message Param.Clone() instead of sharing this message's Param reference.
        /// </summary>
        public Ipv4DynamicUnbindMessage Clone() {
            Ipv4DynamicUnbindMessage result = new Ipv4DynamicUnbindMessage();
            result.Param = Param.Clone();
            return result;
        }

        object ICloneable.Clone() {
            return Clone();
        }
    }
}
