using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The reply to message 484, which carries only DestID.
    /// </summary>
    public class DeleteIpv6DynamicBindingsResponse
        : PackableNotifyBase
        , IMessageResponse
        , ICloneable
        , IEquatable<DeleteIpv6DynamicBindingsResponse>
    {

        /// <summary>
        /// This echoes the request's DestID, and SendResult throws if the two differ.
        /// </summary>
        private UInt16 destID;

        public DeleteIpv6DynamicBindingsResponse()
        {
            this.destID = 0;
        }



        public UInt16 DestID
        {
            get { return this.destID; }
            set
            {
                // An unchanged value returns early, so PropertyChanged fires only on a real
                // change.
                if (value == this.DestID) return;

                this.destID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DestID"));
            }
        }






        /// <summary>
        /// This has to equal the request's MessageID, 484.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 484; } }





        /// <summary>
        /// Performs an equality comparison between this and another DeleteIpv6DynamicBindingsResponse.
        /// </summary>
        /// <param name="other">Instance of DeleteIpv6DynamicBindingsResponse to compare to.</param>
        /// <returns>True if equal, false if not.</returns>
        public bool Equals(DeleteIpv6DynamicBindingsResponse other)
        {
            if ((object)other == null) return false;

            // Compare this message to another for equality.
            return (
                this.DestID.Equals(other.DestID) &&
                true
            );
        }




        /// <summary>
        /// Where applicable, fills the specified BinaryWriter with the DeleteIpv6DynamicBindingsResponse's raw data.
        /// </summary>
        /// <param name="writer">BinaryWriter to write raw bytes to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // This writes DestID as 2 bytes, which is what GetByteLength reports.
            writer.Write(this.DestID);
        }

        /// <summary>
        /// Where applicable, interprets raw data from the specified BinaryReader as a DeleteIpv6DynamicBindingsResponse.
        /// </summary>
        /// <param name="reader">BinaryReader to read raw bytes from.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Thrown when field failed to unpack.</exception>
        public override void Unpack(BinaryReader reader)
        {
            try {
                // A short read is reported as a DestID unpack error instead of an end-of-stream
                // error.
                this.DestID = reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("DestID");
            }
        }

        /// <summary>
        /// Reports the size of the DeleteIpv6DynamicBindingsResponse in bytes, once packed.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // DestID is a UInt16, so it takes 2 bytes.
            byteLength += 2;// Bytes in DestID
            return byteLength;
        }

        /// <summary>
        /// Returns a shallow copy of the DeleteIpv6DynamicBindingsResponse, containing a shallow copy of all fields.
        /// </summary>
        /// <returns>The DeleteIpv6DynamicBindingsResponse clone.</returns>
        public DeleteIpv6DynamicBindingsResponse Clone()
        {
            DeleteIpv6DynamicBindingsResponse pclone = new DeleteIpv6DynamicBindingsResponse();
            pclone.DestID = this.DestID;
            return pclone;
        }


        object ICloneable.Clone()
        {
        	return Clone();
        }




    }
}
