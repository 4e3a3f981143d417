using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Manage static bridging entry to a link
    /// </summary>
    public sealed class DeleteOltStaticBridgingEntryResponse : PackableBase, IMessageResponse
    {
        private MacAddress link;

        /// <summary>
        /// Create new DeleteOltStaticBridgingEntryResponse
        /// </summary>
        public DeleteOltStaticBridgingEntryResponse()
        {
            // Starts as a new MacAddress, so the field is never null.
            link = new Utilities.MacAddress();
        }

        /// <summary>
        /// Link to add bridging entry to
        /// </summary>
        public MacAddress Link
        {
            get
            {
                return link;
            }

            set
            {
                if (value == null) { throw new System.ArgumentNullException(); }
                link = value;
            }
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID { get { return 38; } }

        #endregion

        /// <summary>
        /// Compare this message with another response
        /// </summary>
        /// <param name="other">Other message to compare to</param>
        /// <returns>True if the response messages match</returns>
        public bool Equals(DeleteOltStaticBridgingEntryResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }

            // Only Link is compared, because it is the sole field.
            return Link.Equals(other.Link);
        }

        #region IMessagePart Members

        /// <summary>
        /// The body is just the 6-byte Link.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            Link.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Six bytes for the one MacAddress. This must agree with Pack.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 6;
            return length;
        }

        #endregion

        #region ICloner<DeleteOltStaticBridgingEntryResponse> Members

        /// <summary>
        /// Copies data to another message part
        /// </summary>
        /// <returns>New copy of this message part</returns>
        public DeleteOltStaticBridgingEntryResponse Clone()
        {
            DeleteOltStaticBridgingEntryResponse myClone = new DeleteOltStaticBridgingEntryResponse();
            myClone.Link = Link.Clone();

            return myClone;
        }

        #endregion

        #region ICloneable Members

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Builds the message 37 reply with a cloned Link.
        /// </summary>
        public AddOltStaticBridgingEntryResponse ToAddResponse()
        {
            AddOltStaticBridgingEntryResponse myClone = new AddOltStaticBridgingEntryResponse();
            myClone.Link = Link.Clone();

            return myClone;
        }
    }
}
