/*
 * Defines the reply to the set-ONU-NVS-scratchpad request, message 304, whose ONU field, byte
 * layout and equality come from the get-request base class. The request's SendResult compares this
 * reply's Onu with the one sent. The descriptor's response converter turns the reply into a get
 * request for the same ONU through ToGetRequest.
 */
namespace Ixnedex.Host.Messages.Tip {
#region Class Definition

    using System;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    public class SetOnuNvsScratchpadResponse : GetOnuNvsScratchpadRequestBase, IMessageResponse, IEquatable<SetOnuNvsScratchpadResponse> {
        #region Constructors
        public SetOnuNvsScratchpadResponse() { }
        #endregion

        #region Message Properties
        ushort IMessagePart.MessageID { get { return 304; } }
        #endregion

        #region Pack, Unpack, GetByteLength
        /// <summary>
        /// All three overrides defer to the base, so the reply adds no bytes of its own.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        #endregion
        #region Equals
        public bool Equals(SetOnuNvsScratchpadResponse other) {
            if ((object)other == null) return false;
            return base.Equals(other);
        }
        #endregion
        #region Clone
        public SetOnuNvsScratchpadResponse Clone() {
            SetOnuNvsScratchpadResponse copy = new SetOnuNvsScratchpadResponse();
            // The ONU address is copied through its Clone rather than shared.
            copy.Onu = this.Onu.Clone();
            return copy;
        }
        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion

        public GetOnuNvsScratchpadRequest ToGetRequest() {
            var r = new GetOnuNvsScratchpadRequest();
            r.Onu = this.Onu.Clone();
            return r;
        }

    }
    #endregion
}
