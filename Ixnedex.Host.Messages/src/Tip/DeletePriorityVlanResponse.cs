using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// DeletePriorityVlan Rx Response
    /// </summary>
    public partial class DeletePriorityVlanResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<DeletePriorityVlanResponse>
    {
        #region Private members

        /// <summary>
        /// The reply holds only the link, which SendResult compares with the request.
        /// </summary>
        private MacAddress link;

        #endregion

        #region Public properties
        public MacAddress Link
        {
            get { return link; }
            set
            {
                // Setting the same instance again raises no change event.
                if (value == Link)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new <see cref="DeletePriorityVlanResponse"/>
        /// </summary>
        public DeletePriorityVlanResponse()
        {
            // Starts as a default address that Unpack then fills in place.
            link = new MacAddress();
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Must equal the request's ID of 0x7F.
            get { return 0x7F; }
        }

        #endregion

        #region IEquatable<DeletePriorityVlanResponse> Members

        /// <summary>
        /// Returns a value indiciating if the current instance is equal to another instance of the same type, <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The <see cref="DeletePriorityVlanResponse"/> to compare this instance with.</param>
        /// <returns>True if the two value instances have the same value, otherwise false.</returns>
        public bool Equals(DeletePriorityVlanResponse other)
        {
            if (other == null)
                return false;
            return Link.Equals(other.Link);
        }

        #endregion

        #region PackableBase Members

        /// <summary>
        /// Packs the object to a writer
        /// </summary>
        /// <param name="writer">The writer to pack th object to</param>
        /// <exception cref="IOException">Thrown if there was a problem writing to the stream</exception>
        public override void Pack(BinaryWriter writer)
        {
            // Packs 6 bytes, matching GetByteLength.
            link.Pack(writer);
        }

        /// <summary>
        /// Unpacks object data from a reader
        /// </summary>
        /// <param name="reader">The reader to unpack the object from</param>
        /// <exception cref="IOException">Thrown if there was a problem reading from the stream</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The original exception is dropped; only the field name is reported.
            try { link.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Link"); }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the number of bytes in the current instance.
        /// </summary>
        /// <returns>The byte length of the current instance.</returns>
        /// <remarks>
        /// <para>The byte length for a packable object is the number of bytes it would take to pack it.</para>
        /// <para>A return value of 0 is valid, this indicates that the object has no packed data.</para>
        /// </remarks>
        public virtual Int32 GetByteLength()
        {
            int totalLength = 0;
            totalLength += 6/*Link*/;
            return totalLength;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public DeletePriorityVlanResponse Clone()
        {
            // Link is cloned, so the copy does not share the address instance.
            DeletePriorityVlanResponse copy = new DeletePriorityVlanResponse();
            // clone all internal fields
            copy.Link = Link.Clone();
            return copy;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
