/*
 * Carries the response to message 341, which holds only a DomainId. It writes and reads that value
 * as a single UInt16, so its packed size is a fixed 2 bytes. Clone and both conversion methods
 * copy DomainId into new objects. The Delete request's SendResult compares this DomainId with the
 * request's after a send.
 */
using System;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class DeleteOltIPMulticastPerGroupInfoResponse : MessageFramework.PackableBase, MessageFramework.IMessageResponse, MessageFramework.IMessagePart, MessageFramework.IBytePackable, IPackable, MessageFramework.IHasByteLength, ICloneable, IEquatable<DeleteOltIPMulticastPerGroupInfoResponse>
    {
        private UInt16 domainId;

        public DeleteOltIPMulticastPerGroupInfoResponse()
        {
            domainId = default(UInt16);
        }

        public UInt16 DomainId { get { return domainId; } set { domainId = value; } }

        /// <summary>
        /// Implemented explicitly, so the number 341 is visible only through IMessagePart.
        /// </summary>
        UInt16 MessageFramework.IMessagePart.MessageID { get { return 341; } }

        /// <summary>
        /// Equality depends on DomainId alone. A null argument returns false.
        /// </summary>
        public bool Equals(DeleteOltIPMulticastPerGroupInfoResponse other)
        {
            if ((object) other == null)
                return false;

            return DomainId.Equals(other.DomainId);
        }

        /// <summary>
        /// BinaryWriter.Write(UInt16) emits 2 little-endian bytes, which Unpack reads back with
        /// ReadUInt16.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DomainId);
        }

        public override void Unpack(BinaryReader reader)
        {
            DomainId = reader.ReadUInt16();
        }

        /// <summary>
        /// The 2 here must match the single UInt16 written by Pack.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 2;
            return length;
        }

        public DeleteOltIPMulticastPerGroupInfoResponse Clone()
        {
            DeleteOltIPMulticastPerGroupInfoResponse result = new DeleteOltIPMulticastPerGroupInfoResponse();
            result.DomainId = DomainId;
            return result;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        public GetOltIPMulticastPerGroupInfoRequest ToGetRequest()
        {
            GetOltIPMulticastPerGroupInfoRequest result = new GetOltIPMulticastPerGroupInfoRequest();
            result.DomainId = DomainId;
            return result;
        }

        /// <summary>
        /// Builds the matching Add response for the same domain.
        /// </summary>
        public AddOltIPMulticastPerGroupInfoResponse ToAddResponse()
        {
            AddOltIPMulticastPerGroupInfoResponse result = new AddOltIPMulticastPerGroupInfoResponse();
            result.DomainId = DomainId;
            return result;
        }
    }
}
