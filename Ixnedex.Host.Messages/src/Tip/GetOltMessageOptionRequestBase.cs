using System;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Empty payload shared by the get request and the set reply. It packs no bytes, and any two
    /// instances are equal.
    /// </summary>
    public class GetOltMessageOptionRequestBase : PackableNotifyBase, IEquatable<GetOltMessageOptionRequestBase>
    {

        /// <summary>
        /// Whether this message is equal to another
        /// </summary>
        /// <returns>Whether this message is equal to another</returns>
        public bool Equals(GetOltMessageOptionRequestBase other)
        {
            if ((object)other == null) { return false; }


            // No fields, so every non-null instance is equal.
            return true;
        }


        #region PackableBase Members
        /// <summary>
        /// Basic constructor that initializes the lists and payloads
        /// </summary>
        public GetOltMessageOptionRequestBase()
            : base()
        {

        }
        /// <summary>
        /// Expand this message into the binary buffer.
        /// This method may or may not handle any underlying fragmentation or detect buffer overflows.
        /// </summary>
        /// <param name="writer"><see cref="System.IO.BinaryWriter"/> to write this into</param>
        public override void Pack(BinaryWriter writer)
        {
        }
        /// <summary>
        /// Unpack a binary buffer into this message.  Buffer must be at least the proper length.
        /// </summary>
        /// <param name="reader"><see cref="System.IO.BinaryReader"/> to read into this</param>
        public override void Unpack(BinaryReader reader)
        {
        }
        /// <summary>
        /// Get the total byte length of this object 
        /// </summary>
        /// <returns>The byte length of this object</returns>
        public virtual int GetByteLength()
        {
            // Zero bytes on the wire.
            int length = 0;
            return length;
        }
        #endregion
    }
}
