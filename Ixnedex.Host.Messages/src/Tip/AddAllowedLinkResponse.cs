using System;
using System.ComponentModel.Design.Serialization;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>Add an allowed Link(s)</summary>
    public class AddAllowedLinkResponse : GetAllowedLinksRequestBase, IMessageResponse, IEquatable<AddAllowedLinkResponse>
    {
        #region Constructors

        /// <summary>
        /// The response derives from the get-links request base, so it holds only the EponPort and
        /// no MAC list.
        /// </summary>
        public AddAllowedLinkResponse()
            :base()
        {
        }
        #endregion

        #region Send Functions

        /// <summary>
        /// Must match the request's 0x0127 so the framework pairs the reply with its request.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x0127; }
        }
        #endregion
        #region Equality Functions

        public bool Equals(AddAllowedLinkResponse other)
        {
            if (ReferenceEquals(other, null)) return false;
            return base.Equals(other);
        }
        #endregion

        #region Pack Functions

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        #endregion

        #region Unpack Functions

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion
        #region Length Functions

        /// <summary>
        /// Gets the byte length when it's packed in a byte array
        /// </summary>
        /// <returns>The number of bytes when the structure would be packed</returns>
        public override int GetByteLength()
        {
            Int32 dynamicLength = base.GetByteLength();
            return dynamicLength;
        }
        #endregion

        #region Cloning Functions

        /// <summary>
        /// Create a copy of this message
        /// </summary>
        /// <returns>A copy of the current message</returns>
        public AddAllowedLinkResponse Clone()
        {
            // Only EponPort is copied, because it is the one field this response type has.
            AddAllowedLinkResponse copy = new AddAllowedLinkResponse();

            copy.EponPort = this.EponPort.Clone();

            return copy;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Response/Request Creation

        /// <summary>
        /// Creates a new instance of <see cref="GetAllowedLinksRequest"/> and copies all the matching request fields into the response
        /// </summary>
        /// <returns>The converted response instance</returns>
        public GetAllowedLinksRequest ToGetRequest()
        {
            // A get-links request needs only the port, which lets a caller read back the list
            // after an add.
            GetAllowedLinksRequest converted = new GetAllowedLinksRequest();

            converted.EponPort = this.EponPort.Clone();
            
            return converted;
        }

        /// <summary>
        /// Creates a new instance of <see cref="DeleteAllowedLinkResponse"/> and copies all the matching request fields into the response
        /// </summary>
        /// <returns>The converted response instance</returns>
        public DeleteAllowedLinkResponse ToDeleteResponse()
        {
            // The delete reply carries just the port, the same shape as this one.
            DeleteAllowedLinkResponse converted = new DeleteAllowedLinkResponse();

            converted.EponPort = this.EponPort.Clone();
            
            return converted;
        }
        #endregion
    }
}
