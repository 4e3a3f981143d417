/*
 * Defines the reply to the set-ONU-LUE-field-selectors request, message 156, whose port field,
 * byte layout and equality come from the get-request base class. The request's SendResult compares
 * this reply's Port against the request's. The descriptor's response converter turns the reply
 * into a get request through ToGetRequest.
 */
namespace Ixnedex.Host.Messages.Tip {
#region Class Definition

    using System;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    public class SetOnuLueFieldSelectorsResponse : GetOnuLueFieldSelectorsRequestBase, IMessageResponse, IEquatable<SetOnuLueFieldSelectorsResponse> {
        #region Constructors
        public SetOnuLueFieldSelectorsResponse() { }
        #endregion

        #region Message Properties
        ushort IMessagePart.MessageID { get { return 156; } }
        #endregion

        #region Pack, Unpack, GetByteLength
        /// <summary>
        /// Pack, Unpack and GetByteLength only delegate, so the reply's bytes are exactly the base
        /// class's.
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
        public bool Equals(SetOnuLueFieldSelectorsResponse other) {
            if ((object)other == null) return false;
            return base.Equals(other);
        }
        #endregion
        #region Clone
        public SetOnuLueFieldSelectorsResponse Clone() {
            SetOnuLueFieldSelectorsResponse copy = new SetOnuLueFieldSelectorsResponse();
            // Port is copied through its own Clone rather than by reference, and it is the only
            // value carried over.
            copy.Port = this.Port.Clone();
            return copy;
        }
        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion

        public GetOnuLueFieldSelectorsRequest ToGetRequest() {
            var r = new GetOnuLueFieldSelectorsRequest();
            r.Port = this.Port.Clone();
            return r;
        }

    }
    #endregion
}
