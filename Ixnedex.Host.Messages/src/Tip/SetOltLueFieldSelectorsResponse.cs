/*
 * Defines the reply to the set-OLT-LUE-field-selectors request, message 460, whose layout and
 * equality come from the get-request base class. Clone and ToGetRequest copy nothing and return
 * new default instances. The descriptor's response converter uses ToGetRequest to turn a reply
 * into the matching get request.
 */
namespace Ixnedex.Host.Messages.Tip {
#region Class Definition

    using System;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    public class SetOltLueFieldSelectorsResponse : GetOltLueFieldSelectorsRequestBase, IMessageResponse, IEquatable<SetOltLueFieldSelectorsResponse> {
        #region Constructors
        public SetOltLueFieldSelectorsResponse() { }
        #endregion

        #region Message Properties
        ushort IMessagePart.MessageID { get { return 460; } }
        #endregion

        #region Pack, Unpack, GetByteLength
        /// <summary>
        /// All three overrides pass straight to the base class; the reply's byte length and content
        /// are whatever the get-request base defines.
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
        public bool Equals(SetOltLueFieldSelectorsResponse other) {
            if ((object)other == null) return false;
            return base.Equals(other);
        }
        #endregion
        #region Clone
        public SetOltLueFieldSelectorsResponse Clone() {
            SetOltLueFieldSelectorsResponse copy = new SetOltLueFieldSelectorsResponse();
            return copy;
        }
        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion

        public GetOltLueFieldSelectorsRequest ToGetRequest() {
            var r = new GetOltLueFieldSelectorsRequest();
            return r;
        }

    }
    #endregion
}
