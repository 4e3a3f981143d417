using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A PPPoE control command to delete individual link PPPoE entries, identified by MAC address.
    /// </summary>
    public class DeletePppoeEntriesLegacyResponse
        : PackableNotifyBase
        , IMessageResponse
        , ICloneable
        , IEquatable<DeletePppoeEntriesLegacyResponse>
    {

        /// <summary>
        /// Starts as a fresh MacAddress and is never null, because the setter rejects null.
        /// </summary>
        private MacAddress oltLink;

		/// <summary>
		/// DeletePppoeEntriesLegacyResponse constructor. Initializes all fields to default values.
		/// </summary>
        public DeletePppoeEntriesLegacyResponse()
        {
            this.oltLink = new MacAddress();
        }



        public MacAddress OltLink
        {
            get { return this.oltLink; }
            set
            {
                // The equality check comes before the null check, so assigning null while the
                // field already holds null returns without throwing.
                if (value == this.OltLink) return;
                if (value == null) throw new ArgumentNullException();
                this.oltLink = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OltLink"));
            }
        }




        /// <summary>
        /// This has to equal the request's MessageID, 257, so that the reply is matched to its
        /// request.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 257; } }





        /// <summary>
        /// Performs an equality comparison between this and another DeletePppoeEntriesLegacyResponse.
        /// </summary>
        /// <param name="other">Instance of DeletePppoeEntriesLegacyResponse to compare to.</param>
        /// <returns>True if equal, false if not.</returns>
        public bool Equals(DeletePppoeEntriesLegacyResponse other)
        {
            // Only OltLink is compared, since it is the response's only field.
            if ((object)other == null) return false;

            // Compare this message to another for equality.
            return (
                this.OltLink.Equals(other.OltLink) &&
                true
            );
        }




        /// <summary>
        /// Where applicable, fills the specified BinaryWriter with the DeletePppoeEntriesLegacyResponse's raw data.
        /// </summary>
        /// <param name="writer">BinaryWriter to write raw bytes to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // This writes the 6 bytes of OltLink. The request uses the same layout.
            this.OltLink.Pack(writer);
        }

        /// <summary>
        /// Where applicable, interprets raw data from the specified BinaryReader as a DeletePppoeEntriesLegacyResponse.
        /// </summary>
        /// <param name="reader">BinaryReader to read raw bytes from.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Thrown when field failed to unpack.</exception>
        public override void Unpack(BinaryReader reader)
        {
            try {
                // The link is unpacked in place. A short or bad read is reported as an OltLink
                // unpack error.
                this.OltLink.Unpack(reader);
            } catch (Exception) {
                throw new MessageUnpackException("OltLink");
            }
        }

        /// <summary>
        /// Reports the size of the DeletePppoeEntriesLegacyResponse in bytes, once packed.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // A MAC address is 6 bytes.
            byteLength += 6;// Bytes in OltLink
            return byteLength;
        }

        /// <summary>
        /// Returns a shallow copy of the DeletePppoeEntriesLegacyResponse, containing a shallow copy of all fields.
        /// </summary>
        /// <returns>The DeletePppoeEntriesLegacyResponse clone.</returns>
        public DeletePppoeEntriesLegacyResponse Clone()
        {
            DeletePppoeEntriesLegacyResponse pclone = new DeletePppoeEntriesLegacyResponse();
            // The address is cloned so that the copy does not share the original's MacAddress.
            pclone.OltLink = this.OltLink.Clone();
            return pclone;
        }


        object ICloneable.Clone()
        {
        	return Clone();
        }




    }
}
