using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Tip message SetLinkEncryptionMode response.
    /// </summary>
    public class SetLinkEncryptionModeResponse : GetLinkEncryptionModeRequestBase, IMessageResponse, IEquatable<SetLinkEncryptionModeResponse>
    {
        /// <summary>
        /// Empty constructor for creating a new instance of the
        /// <see cref="SetLinkEncryptionModeResponse"/> class.
        /// </summary>
        public SetLinkEncryptionModeResponse()
        {
        }



#region IMessagePart Members

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        /// <value>The message ID.</value>
        ushort IMessagePart.MessageID
        {
            // Same ID as the request; the matching get request uses 0x008B.
            get { return 0x008C; }
        }
        #endregion


#region Packable Methods

        /// <summary>
        /// Determines if this object equals another.
        /// </summary>
        /// <param name="other">other object.</param>
        /// <returns>true if this object and <paramref name="other"/> are equal.</returns>
        public bool Equals(SetLinkEncryptionModeResponse other)
        {
            if ((object)other == null) { return false; }
            // This class adds no fields, so equality is the base class's, which compares
            // TargetLink.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs the object to bytes.
        /// </summary>
        /// <param name="writer">stream to pack bytes into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Uses the get-request layout, so the reply carries only the ID field, TargetLink.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the object from bytes.
        /// </summary>
        /// <param name="reader">stream to unpack bytes from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the number of bytes needed to pack this object.
        /// </summary>
        /// <returns>number of bytes needed to pack object.</returns>
        public override int GetByteLength()
        {
            int length = 0;

            length += base.GetByteLength();

            return length;
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>cloned object.</returns>
        public SetLinkEncryptionModeResponse Clone()
        {
            // Only TargetLink is copied because it is the only field this response has.
            SetLinkEncryptionModeResponse clone = new SetLinkEncryptionModeResponse();
            clone.TargetLink = TargetLink.Clone();
            return clone;
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>cloned object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
#endregion

        /// <summary>
        /// Turns a set reply into the get request that would read the same link back; the link is
        /// cloned rather than shared.
        /// </summary>
        public GetLinkEncryptionModeRequest ToGetRequest()
        {
            GetLinkEncryptionModeRequest response = new GetLinkEncryptionModeRequest();
            response.TargetLink = TargetLink.Clone();
            return response;
        }
    }
}
