/*
 * Holds the reply to message 529, which carries only a DestID. The request's SendResult compares
 * that DestID with the one that was sent. On the wire the reply is just this single UInt16,
 * written by Pack and read by Unpack.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class DeleteDestinationDynamicEntriesResponse : PackableBase, IMessageResponse, IEquatable<DeleteDestinationDynamicEntriesResponse>
    {
        private UInt16 destID;

        public DeleteDestinationDynamicEntriesResponse()
        {
            this.destID = 0;
        }
        public UInt16 DestID
        {
            get
            {
                return destID;
            }
            set
            {
                destID = value;
            }
        }

        UInt16 IMessagePart.MessageID { get { return 529; } }

        #region Packing

        public Boolean Equals(DeleteDestinationDynamicEntriesResponse other)
        {
            if (((Object)other) == null)
            {
                return false;
            }
            return (this.DestID.Equals(other.DestID) );
        }
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);
		}

		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
		}
        #endregion

        #region ByteLength

        /// <summary>
        /// Always 2 bytes, the size of DestID, which matches what Pack writes.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 retVal = 0;
            retVal += sizeof(UInt16);
            return retVal;
        }

        #endregion

        #region Cloning

        /// <summary>
        /// Builds a new response with the same DestID; the response holds no other state to copy.
        /// </summary>
        public DeleteDestinationDynamicEntriesResponse Clone()
        {
            DeleteDestinationDynamicEntriesResponse retVal = new DeleteDestinationDynamicEntriesResponse();
            retVal.DestID = this.DestID;
            return retVal;
        }
        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
