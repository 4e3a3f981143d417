/*
 * Holds the reply to a delete-rules request, which carries only a two-byte DestID. Packing,
 * unpacking and GetByteLength all cover that single field, and the To methods copy it into a get
 * request or an add response.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class DeleteDestinationRulesResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<DeleteDestinationRulesResponse>
    {
        public DeleteDestinationRulesResponse()
        {
        }

        private ushort destID;
        public ushort DestID
        {
            get { return this.destID; }
            set { this.destID = value; }
        }

        /// <summary>
        /// Null gives false; otherwise DestID alone decides equality.
        /// </summary>
        public bool Equals(DeleteDestinationRulesResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return
                this.DestID.Equals(other.DestID)
            ;
        }

        ushort IMessagePart.MessageID
        {
            // Reports 0x0206, the same value as DeleteDestinationRulesRequest, so both halves of
            // the exchange share one message number.
            get { return 0x0206; }
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.DestID);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.DestID = reader.ReadUInt16();
        }

        /// <summary>
        /// Fixed at 2 bytes, the size BinaryWriter writes for a ushort in Pack.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;
            result += 2;
            return result;
        }

        public new DeleteDestinationRulesResponse Clone()
        {
            DeleteDestinationRulesResponse copy = new DeleteDestinationRulesResponse();
            copy.DestID = this.DestID;
            return copy;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public GetDestinationRulesRequest ToGetRequest()
        {
            GetDestinationRulesRequest result = new GetDestinationRulesRequest();
            result.DestID = this.DestID;
            return result;
        }

        public AddDestinationRulesResponse ToAddResponse()
        {
            AddDestinationRulesResponse result = new AddDestinationRulesResponse();
            result.DestID = this.DestID;
            return result;
        }
    }
}
