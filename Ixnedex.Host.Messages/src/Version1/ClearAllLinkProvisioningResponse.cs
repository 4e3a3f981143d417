using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Represents a Version 1 Clear All Link Provisioning message response.
    /// </summary>
    public class ClearAllLinkProvisioningResponse : PackableNotifyBase, IMessageResponse, IBytePackable, System.ICloneable, System.IEquatable<ClearAllLinkProvisioningResponse>
    {
        /// <summary>
        /// Must equal the request's link on success, or SendResult throws.
        /// </summary>
        private LogLink toForget;

        /// <summary>
        /// Initializes the properties to their minimum allowable values.
        /// </summary>
        public ClearAllLinkProvisioningResponse()
        {
            // A default link keeps ToForget non-null before Unpack fills it.
            toForget = new LogLink();
        }

        /// <summary>
        /// Gets or sets the Link for OLT to forget.
        /// </summary>
        /// <value>
        /// The to forget.
        /// </value>
        public LogLink ToForget
        {
            get { return toForget; }
            set
            {
                if (value == ToForget) return;
                // Null is rejected so Pack, Equals and Clone can dereference the link without a
                // check.
                if (value == null) throw new System.ArgumentNullException();
                toForget = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ToForget)));
            }
        }

        #region IMessagePart Implementation

        /// <summary>
        /// Gets the message id for this type of message.
        /// </summary>
        /// <value>The identifier of the message.</value>
        ushort IMessagePart.MessageID
        {
            // Must stay equal to the request's ID, 119.
            get { return 119; }
        }

        #endregion

        /// <summary>
        /// Determines whether the specified response carries the same values as this one.
        /// </summary>
        /// <param name="other">The response to compare with.</param>
        /// <returns><c>true</c> if the values are equal; otherwise <c>false</c>.</returns>
        public bool Equals(ClearAllLinkProvisioningResponse other)
        {
            if (other == null)
                return false;
            return ToForget.Equals(other.ToForget);
        }

        /// <summary>
        /// Writes the message body to the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            ToForget.Pack(writer);
        }

        /// <summary>
        /// Reads the message body from the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Adds "ToForget" to the failure path from the nested unpack; other exception types
            // pass through unwrapped.
            try { ToForget.Unpack(reader); } catch (MessageUnpackException ex) { throw new MessageUnpackException("ToForget", ex.FailurePath); }
        }

        /// <summary>
        /// Gets the length of the packed message body in bytes.
        /// </summary>
        /// <returns>The byte length.</returns>
        public virtual int GetByteLength()
        {
            var result = 0;
            // The fixed packed size of a LogLink, the same as the request's.
            result += 10;
            return result;
        }

        /// <summary>
        /// Creates a copy of this response.
        /// </summary>
        /// <returns>The copy.</returns>
        public ClearAllLinkProvisioningResponse Clone()
        {
            var result = new ClearAllLinkProvisioningResponse();
            // Clones the link so the copy shares no LogLink instance with the source.
            result.ToForget = ToForget.Clone();
            return result;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }
    }
}
