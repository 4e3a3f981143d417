using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Add ONU Static Bridging Entry
    /// </summary>
    public class AddOnuStaticBridgingEntryObsolete30Response : AddOnuStaticBridgingEntryObsolete30ResponseBase, IMessageResponse, IEquatable<AddOnuStaticBridgingEntryObsolete30Response>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddOnuStaticBridgingEntryObsolete30Response" /> class.
        /// </summary>
        public AddOnuStaticBridgingEntryObsolete30Response()
        {
        }

        #region " IMessageResponse Implementation "

        /// <summary>
        /// Get the Request's Message ID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Request and response share this ID.
            get { return 0x0032; }
        }

        /// <summary>
        /// Check if two messages are equal
        /// </summary>
        /// <param name="other">The other message to compare to</param>
        /// <returns>True of equal, otherwise false</returns>
        public bool Equals(AddOnuStaticBridgingEntryObsolete30Response other)
        {
            // If it is null, definitely not equal
            if (other == null)
            {
                return false;
            }


            return base.Equals(other);
        }

        /// <summary>
        /// Pack the Message Into A Stream
        /// </summary>
        /// <param name="writer">The writer to pack the message into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack the Message From A Stream
        /// </summary>
        /// <param name="reader">The reader to unpack the message from</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Get The Total Byte Length Of All The Message's Fields
        /// </summary>
        /// <returns>The total byte length of the message's fields</returns>
        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }

        #endregion

         #region ICloneable Members

        /// <summary>
        /// Makes a deep copy of the message
        /// </summary>
        /// <returns>A copy of the message</returns>
        public AddOnuStaticBridgingEntryObsolete30Response Clone()
        {
            // The response carries only Link, so only Link is copied.
            AddOnuStaticBridgingEntryObsolete30Response copy = new AddOnuStaticBridgingEntryObsolete30Response();

            copy.Link = Link.Clone();

            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

         #endregion


        /// <summary>
        /// Creates the matching delete response
        /// </summary>
        /// <returns>A delete response</returns>
        public DeleteOnuStaticBridgingEntryObsolete30Response ToDeleteResponse()
        {
            DeleteOnuStaticBridgingEntryObsolete30Response response = new DeleteOnuStaticBridgingEntryObsolete30Response();

            // The delete response keeps the same Link so it still matches the delete request.
            response.Link = Link.Clone();

            return response;
        }

    }
}
