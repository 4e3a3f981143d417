#pragma warning disable 1591

using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response from DeleteStaticLinkRegistrationRequest
    /// </summary>
    public class DeleteStaticLinkRegistrationResponse :
        PackableNotifyBase,
        IMessageResponse,
        System.ICloneable, System.IEquatable<DeleteStaticLinkRegistrationResponse>
    {
        #region Creators

        /// <summary>
        /// Initializes a new instance with default values.
        /// </summary>
        public DeleteStaticLinkRegistrationResponse()
        {
            // LinkMac is never null, for the same reason as the request: it starts as a fresh
            // MacAddress and the setter refuses null.
            this.linkMac = new MacAddress();
        }

        #endregion

        #region Properties

        private MacAddress linkMac;

        /// <summary>
        /// Target logical link
        /// </summary>
        public MacAddress LinkMac
        {
            get
            {
                return this.linkMac;
            }
            set
            {
                // Reference equality short-circuits before the null check, so setting the same
                // instance raises no change event.
                if (value == LinkMac) return;
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                this.linkMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }

        #endregion

        #region Sending

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x0233; } }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to the specified object container.
        /// </summary>
        /// <param name="other">The container to compare with this instance.</param>
        /// <returns>true if the value of the other parameter is identical (==) to this instance; otherwise, false.</returns>
        public bool Equals(DeleteStaticLinkRegistrationResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return this.LinkMac.Equals(other.LinkMac);
        }

        #endregion

        #region Packing

        /// <summary>
        /// Packs the object into a binary writer stream.
        /// </summary>
        /// <param name="writer">The writer to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            LinkMac.Pack(writer);
        }

        /// <summary>
        /// Unpacks the object from a binary reader stream.
        /// </summary>
        /// <param name="reader">The reader from which to unpack.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Fills the existing MacAddress in place, so anyone holding the instance sees the
                // unpacked value without a PropertyChanged event.
                this.LinkMac.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }
        }

        /// <summary>
        /// Gets the object's binary packed length, in bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            // Fixed length: the 6-byte MAC echoed back by the device.
            int result = 0;
            result += 6;
            return result;
        }

        #endregion

        #region Clone/Creator Symbols

        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>An DeleteStaticLinkRegistrationResponse clone.</returns>
        public DeleteStaticLinkRegistrationResponse Clone()
        {
            var result = new DeleteStaticLinkRegistrationResponse();
            // The MAC is cloned so the copy does not share a mutable address with the original.
            result.LinkMac = this.LinkMac.Clone();
            return result;
        }

        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>An DeleteStaticLinkRegistrationResponse clone, as an object.</returns>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
