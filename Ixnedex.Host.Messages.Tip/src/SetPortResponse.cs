/*
 * Holds the reply to a SetPort request, which carries only the port label it applies to, so
 * packing, length, equality and cloning all reduce to that label. SetPortRequest.SendResult
 * compares this Port with the request's Port to detect a reply meant for another port.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetPortResponse :
        PackableBase, IMessageResponse, IHasByteLength, ICloneable, IEquatable<SetPortResponse>
    {
        private PortLabel port;

        public SetPortResponse()
        {
            port = new PortLabel();
        }

        public PortLabel Port { get { return port; } set { if(value == null) { throw new ArgumentNullException(); } port = value; } }

        #region IMessagePart Members

        /// <summary>
        /// Matches the 0x16 reported by SetPortRequest.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x16; } }

        #endregion

        #region IEquatable<SetPortResponse> Members

        public bool Equals(SetPortResponse other)
        {
            if (other == (SetPortResponse)null) return false;
            return  (Port.Equals(other.Port));
        }

        #endregion

        #region Packing Support

        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the label the constructor created, so the Port setter's null check is
            // never involved.
            Port.Unpack(reader);
        }

        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength += Port.GetByteLength();
            return byteLength;
        }

        #endregion

        #region ICloneable<SetPortResponse> Members

        public SetPortResponse Clone()
        {
            var clone = new SetPortResponse();
            clone.Port = Port.Clone();
            return clone;
        }

        object ICloneable.Clone() { return Clone(); }

        #endregion
    }
}
