/*
 * The reply to the set-number-of-links request, message ID 0xE5, has no payload of its own:
 * packing, unpacking and length all defer to an empty base. Clone and ToGetRequest return fresh
 * objects since there is nothing to copy.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.SetNumberOfLinks;
using Ixnedex.Host.Messages.Version1.GetNumberOfLinks;
namespace Ixnedex.Host.Messages.Version1
{
    public class SetNumberOfLinksResponse : GetNumberOfLinksRequestBase, IMessageResponse, ICloneable, IEquatable<SetNumberOfLinksResponse>
    {
        public SetNumberOfLinksResponse()
        {
        }
        UInt16 IMessagePart.MessageID { get { return (UInt16)0xE5; } }
        public bool Equals(SetNumberOfLinksResponse other)
        {
            if (other == null)
            {
                return false;
            }
            // Holds for any non-null pair, since the base compares no fields.
            return base.Equals(other);
        }
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }
        public SetNumberOfLinksResponse Clone()
        {
            var result = new SetNumberOfLinksResponse();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Used by SetNumberOfLinksDescriptor's response converter.
        /// </summary>
        public GetNumberOfLinksRequest ToGetRequest()
        {
            var result = new GetNumberOfLinksRequest();
            return result;
        }

    }
}
