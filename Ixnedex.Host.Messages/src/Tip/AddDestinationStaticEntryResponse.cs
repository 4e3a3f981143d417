#region

using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    #region Response Classes

    /// <summary>
    ///     Defines the response from the TIP message
    /// </summary>
    public class AddDestinationStaticEntryResponse : AddDestinationStaticEntryResponseBase, IMessageResponse,
        IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<AddDestinationStaticEntryResponse>
    {
        /// <summary>
        ///     Creates a new instance of this response
        /// </summary>
        public AddDestinationStaticEntryResponse()
        {
        }

        /// <summary>
        ///     Gets the Message ID for this message
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            // Shares ID 0x01D3 with the request so the reply can be paired with its request.
            get { return 0x01D3; }
        }

        #region Comparator Methods

        /// <summary>
        ///     Performs an equality check on all fields
        /// </summary>
        public bool Equals(AddDestinationStaticEntryResponse other)
        {
            if ((object) other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region IPackable Methods

        /// <summary>
        ///     Packs this message into the byte buffer
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        ///     Populates this message from the byte buffer
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        ///     Gets the length of this message in bytes.
        /// </summary>
        public override int GetByteLength()
        {
            Int32 length = 0;
            length += base.GetByteLength();

            return length;
        }

        /// <summary>
        ///     Makes a deep copy of this class
        /// </summary>
        public AddDestinationStaticEntryResponse Clone()
        {
            // Only DestID is copied because the response carries no Mac field.
            var temp = new AddDestinationStaticEntryResponse();
            {
                temp.DestID = DestID;
            }
            return temp;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        ///     Performs a copy of this response to a delete response.
        /// </summary>
        public DeleteDestinationStaticEntryResponse ToDeleteResponse()
        {
            // The delete response is built from the same DestID, the only field in the reply.
            var temp = new DeleteDestinationStaticEntryResponse();
            {
                temp.DestID = DestID;
            }
            return temp;
        }
    }

    #endregion
}
