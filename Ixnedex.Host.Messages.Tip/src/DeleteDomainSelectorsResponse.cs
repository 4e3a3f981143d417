/*
 * Models reply 499, which holds only a domain ID. Pack and Unpack write and read it as one 16-bit
 * value, so GetByteLength is fixed at 2. Equals compares that ID. Clone and the To... methods copy
 * it into a new response or into the Get and Set selector messages.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class DeleteDomainSelectorsResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, Utilities.IPackable, IHasByteLength, ICloneable, IEquatable<DeleteDomainSelectorsResponse>
    {
        private ushort domainID;

        public DeleteDomainSelectorsResponse()
        {
            domainID = 0;
        }

        public ushort DomainID
        {
            get { return domainID; }
            set { domainID = value; }
        }
        ushort IMessagePart.MessageID
        {
            get { return 499; }
        }

        public bool Equals(DeleteDomainSelectorsResponse other)
        {
            if (ReferenceEquals(other, null))
                return false;

            // A null argument gives false. Otherwise DomainID alone decides equality.
            return DomainID.Equals(other.DomainID);
        }
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DomainID);
        }
        public override void Unpack(BinaryReader reader)
        {
            DomainID = reader.ReadUInt16();
        }
        public int GetByteLength()
        {
            // Matches the single ushort that Pack writes and Unpack reads.
            return 2;
        }
        public DeleteDomainSelectorsResponse Clone()
        {
            return new DeleteDomainSelectorsResponse { DomainID = DomainID };
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        public GetDomainSelectorsRequest ToGetRequest()
        {
            return new GetDomainSelectorsRequest { DomainID = DomainID };
        }
        /// <summary>
        /// Copies only the ID, since this reply carries nothing else.
        /// </summary>
        public SetDomainSelectorsResponse ToSetResponse()
        {
            return new SetDomainSelectorsResponse { DomainID = DomainID };
        }
    }
}
