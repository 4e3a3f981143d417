/*
 * Holds the reply to message 493, which carries back only the destination ID as a two-byte
 * unsigned value. Pack and Unpack write and read that single ushort through BinaryWriter and
 * BinaryReader, so GetByteLength reports 2. The request's send result compares this DestID with
 * the one it sent and throws IDFieldMismatchException when they differ.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Deletes learning config for a destination
    /// </summary>
    public sealed class DeleteDestinationLearningControlResponse : PackableBase, IMessageResponse, IEquatable<DeleteDestinationLearningControlResponse>
    {
        private ushort destID;

        public DeleteDestinationLearningControlResponse()
        {
            this.destID = 0;
        }

        #region Public Properties

        /// <summary>
        /// Destination ID (must correspond to an existing destination)
        /// </summary>
        public ushort DestID
        {
            get { return this.destID; }
            set { this.destID = value; }
        }
        #endregion Public Properties


        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 493; }
        }

        #endregion



        /// <summary>
        /// Equality rests on DestID alone. A null argument yields false rather than an exception.
        /// </summary>
        public bool Equals(DeleteDestinationLearningControlResponse other)
        {
            if (other == null) return false;
            return this.DestID.Equals(other.DestID);
        }

        /// <summary>
        /// BinaryWriter.Write(ushort) emits two bytes, low byte first, so DestID 493 becomes 0xED
        /// 0x01. Unpack must read the same width in the same order.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(this.DestID);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.DestID = reader.ReadUInt16();
        }

        public int GetByteLength()
        {
int rtn = 0;
            rtn += 2;
            return rtn;
        }

        #region ICloneable Members

        public DeleteDestinationLearningControlResponse Clone()
        {
            DeleteDestinationLearningControlResponse copy = new DeleteDestinationLearningControlResponse();
            copy.DestID = this.DestID;
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

    }
}
