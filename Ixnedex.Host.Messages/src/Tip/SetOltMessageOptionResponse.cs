using System;
using System.Linq;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reply to message 0x2B3 with an empty body; it only confirms the set.
    /// </summary>
    public class SetOltMessageOptionResponse : GetOltMessageOptionRequestBase, IMessageResponse, IEquatable<SetOltMessageOptionResponse>
    {
        /// <summary>
        /// Basic constructor that initializes the lists and payloads
        /// </summary>
        public SetOltMessageOptionResponse()
            : base()
        {

        }


        #region IMessagePart Members
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x2B3;
            }
        }
        #endregion

        #region Utilities.IEquatable<SetOltMessageOptionResponse> Members
        /// <summary>
        /// Whether this message is equal to another
        /// </summary>
        /// <returns>Whether this message is equal to another</returns>
        public bool Equals(SetOltMessageOptionResponse other)
        {
            if ((object)other == null) { return false; }

            return base.Equals(other);
        }
        #endregion


        #region Utilities.IPackable Members
        /// <summary>
        /// Expand this message into the binary buffer.
        /// This method may or may not handle any underlying fragmentation or detect buffer overflows.
        /// </summary>
        /// <param name="writer"><see cref="System.IO.BinaryWriter"/> to write this into</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        /// <summary>
        /// Unpack a binary buffer into this message.  Buffer must be at least the proper length.
        /// </summary>
        /// <param name="reader"><see cref="System.IO.BinaryReader"/> to read into this</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region Utilities.IHasByteLength Members
        /// <summary>
        /// Get the total byte length of this object 
        /// </summary>
        /// <returns>The byte length of this object</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>The copy</returns>
        public SetOltMessageOptionResponse Clone()
        {
            // No state to copy, so a new instance is a full clone.
            var result = new SetOltMessageOptionResponse();

            return result;
        }
        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>The copy</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Create a get request message from this response.
        /// </summary>
        /// <returns>request object</returns>
        public GetOltMessageOptionRequest ToGetRequest()
        {
            // The get request has no fields, so nothing is carried over from this reply.
            var result = new GetOltMessageOptionRequest();
            return result;
        }
    }
}
