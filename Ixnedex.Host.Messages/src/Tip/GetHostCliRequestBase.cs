using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Shared fields of the Host Cli get request and set response.
    /// </summary>
    public class GetHostCliRequestBase : PackableNotifyBase, IEquatable<GetHostCliRequestBase>
    {
        /// <summary>
        /// Initializes an empty <see cref="GetHostCliRequestBase" />.
        /// </summary>
        public GetHostCliRequestBase()
        {
        }

        #region Equals

        /// <summary>
        /// Determines whether the specified <see cref="GetHostCliRequestBase" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="GetHostCliRequestBase" /> to compare to this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="GetHostCliRequestBase" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public bool Equals(GetHostCliRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            // There are no fields, so any two non-null instances are equal.
            return true;
        }
        #endregion

        #region Pack

        /// <summary>
        /// Packs the message into raw binary.
        /// </summary>
        /// <param name="writer">The binary stream to pack the message into.</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpacks the message from raw binary.
        /// </summary>
        /// <param name="reader">The binary stream to unpack the message from.</param>
        public override void Unpack(BinaryReader reader)
        {
        }
        #endregion

        public virtual int GetByteLength ()
        {
            int byteLength = 0;
            // Pack writes nothing, so the length is always 0.
            return byteLength;
        }
    }
}
