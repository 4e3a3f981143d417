using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set Host Cli
    /// </summary>
    public class SetHostCliResponse : GetHostCliRequestBase, IMessageResponse, IEquatable<SetHostCliResponse>
    {
        /// <summary>
        /// Initializes an empty <see cref="SetHostCliResponse" />.
        /// </summary>
        public SetHostCliResponse()
        {
        }

        #region Message ID

        /// <summary>
        /// Same ID as the request, which is how the reply is paired with it.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x0283; } }

        #endregion

        #region Pack

        /// <summary>
        /// Packs the message into raw binary.
        /// </summary>
        /// <param name="writer">The binary stream to pack the message into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base writes nothing, so this reply has an empty body.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message from raw binary.
        /// </summary>
        /// <param name="reader">The binary stream to unpack the message from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        public override int GetByteLength ()
        {
            int byteLength = 0;
            // Always 0, since the base has no fields.
            byteLength += base.GetByteLength();
            return byteLength;
        }
        #region Equals

        /// <summary>
        /// Determines whether the specified <see cref="SetHostCliResponse" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetHostCliResponse" /> to compare to this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="SetHostCliResponse" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public bool Equals(SetHostCliResponse other)
        {
            if (other == null)
            {
                return false;
            }
            
            // A null argument is never equal; otherwise instances are always equal.
            return base.Equals(other);
        }
        #endregion

        #region ICloneable

        public SetHostCliResponse Clone()
        {
            // Nothing to copy, so a new empty response is a full clone.
            SetHostCliResponse ret = new SetHostCliResponse();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        public GetHostCliRequest ToGetRequest()
        {
            // The query request has no fields, so an empty one is returned.
            GetHostCliRequest ret = new GetHostCliRequest();
            return ret;
        }
    }
}
