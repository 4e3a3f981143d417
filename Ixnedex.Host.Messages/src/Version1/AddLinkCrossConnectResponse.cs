using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Response for message 0x001C; it carries only the TargetLink ID field, so clones and
    /// conversions copy nothing else.
    /// </summary>
    public class AddLinkCrossConnectResponse : AddLinkCrossConnectResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<AddLinkCrossConnectResponse>
    {
        #region Helper Types

        #endregion

        /// <summary>
        ///  Default constructor.
        /// </summary>
        public AddLinkCrossConnectResponse()
        {}

        /// <summary>
        /// Must equal the request's 0x001C so the reply is paired with AddLinkCrossConnectRequest.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x001C; } }


        /// <summary>
        ///  Tests equality of two AddLinkCrossConnectResponse packets
        /// </summary>
        /// <param name="other">The object to compare to.</param>
        /// <returns>Whether or not the packets are identical.</returns>
        public Boolean Equals(AddLinkCrossConnectResponse other)
        {
            if(ReferenceEquals(other, null)) return false;
            // Field comparison is left to the base; a null argument is rejected first.
            return base.Equals(other);
        }

        /// <summary>
        /// Pack the content of the struct into the provided stream.
        /// </summary>
        /// <param name="writer">Where the buffer is written to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack the content of the struct from a provided buffer.
        /// </summary>
        /// <param name="reader">Where the buffer is read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the number of bytes required to store this packet.
        /// </summary>
        /// <returns>The number of bytes required to store this packet</returns>
        public override int GetByteLength()
        {
            int currentLength = base.GetByteLength();

            return currentLength + 0;
        }
        #region ICloneable Members

        /// <summary>
        /// Performs a deep copy of this instance.
        /// </summary>
        /// <returns>A deep copy of this instance</returns>
        public new AddLinkCrossConnectResponse Clone()
        {
            var theClone = new AddLinkCrossConnectResponse();
            // Only TargetLink is copied, because it is the response's only field here.
            theClone.TargetLink = TargetLink.Clone();

            return theClone;
        }
        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Clones this instance to a DeleteLinkCrossConnectResponse instance.
        /// </summary>
        public DeleteLinkCrossConnectResponse ToDeleteResponse()
        {
            var theClone = new DeleteLinkCrossConnectResponse();
            theClone.TargetLink = TargetLink.Clone();
            
            return theClone;
        }

        /// <summary>
        /// Clones this instance to a GetLinkCrossConnectRequest instance.
        /// </summary>
        public GetLinkCrossConnectRequest ToGetRequest()
        {
            // Turns an add reply into a get request for the same link, for example to read back
            // the cross-connect just added.
            var theClone = new GetLinkCrossConnectRequest();
            theClone.TargetLink = TargetLink.Clone();
            
            return theClone;
        }
    }
}
