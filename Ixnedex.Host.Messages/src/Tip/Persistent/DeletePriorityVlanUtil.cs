using System;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// A utility for easily deleting priority VLANs. It wraps the DeletePriorityVlan message, adding initialization and easier calling of the send/query function.
	/// </summary>
	public class DeletePriorityVlanUtil : Ixnedex.Host.MessageFramework.PackableNotifyBase, ICloneable, IEquatable<DeletePriorityVlanUtil>
    {
        /// <summary>
        /// This may be null when the parameterless constructor is used. In that case
        /// ReInitializeOltConnection has to be called before Delete or TryDelete.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;

        private Utilities.MacAddress link;
        private System.UInt16 netVid;
        private System.Byte upCos;

		/// <summary>
		/// Creates a new DeletePriorityVlanUtil.
		/// </summary>
		/// <param name="olt">Handle to an OLT connnection to use to send the DeletePriorityVlan messages.</param>
		public DeletePriorityVlanUtil(OltCommunicationLib.OltCommunication olt)
		{
            // The fields are assigned directly rather than through the properties, so constructing
            // an instance raises no PropertyChanged events.
            this.ReInitializeOltConnection(olt);
            this.link = new Utilities.MacAddress();
            this.netVid = 0;
            this.upCos = 0;
        }

		/// <summary>
		/// Creates a new DeletePriorityVlanUtil.
		/// </summary>
		public DeletePriorityVlanUtil() : this(null) {
        }

        public Utilities.MacAddress Link
        {
            get { return this.link; }
            set
            {
                // The equality check runs before the null check, so assigning null when Link
                // already holds null returns quietly instead of throwing.
                if (value == this.Link) return;
                if (value == null) throw new ArgumentNullException();
                this.link = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }

        public System.UInt16 NetVid
        {
            get { return this.netVid; }
            set
            {
                // An unchanged value returns early, so PropertyChanged fires only on a real
                // change.
                if (value == this.NetVid) return;

                this.netVid = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NetVid"));
            }
        }

        public System.Byte UpCos
        {
            get { return this.upCos; }
            set
            {
                if (value == this.UpCos) return;

                this.upCos = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpCos"));
            }
        }


		/// <summary>
		/// Re-initializes the DeletePriorityVlanUtil with a new OLT connection.
		/// </summary>
		/// <param name="olt">Handle to an OLT connection with which to re-initialize.</param>
		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

		/// <summary>
		/// Sends the configured DeletePriorityVlan message. Throws an exception if there is an error.
		/// </summary>
		public void Delete()
        {
            // A failed result is turned into an exception here, so callers never see an
            // unsuccessful result from Delete.
            this.TryDelete().ThrowErrorExceptions();
        }

		/// <summary>
		/// Sends the configured DeletePriorityVlan message. Will return a send result error if there is a communication error.
		/// </summary>
		/// <returns>The result of sending the DeletePriorityVlan message.</returns>
		public DeletePriorityVlanRequest.SendResult TryDelete()
        {
            // A new request is built on every call, so changes made to this utility later do not
            // affect a message that has already been sent.
            var messageToSend = new DeletePriorityVlanRequest();
            messageToSend.Link = this.Link;
            messageToSend.NetVid = this.NetVid;
            messageToSend.UpCos = this.UpCos;
            var result = messageToSend.TrySend(this.olt);
            if (result.IsSuccess) {
                // Link is refreshed from the response only on success. Through the setter, this
                // raises PropertyChanged only if the returned value differs.
                this.Link = result.Response.Link;
            }
            return result;
        }



        /// <summary>
        /// Returns a shallow copy of the DeletePriorityVlanUtil, containing a shallow copy of all fields.
        /// </summary>
        /// <returns>The DeletePriorityVlanUtil clone.</returns>
        public DeletePriorityVlanUtil Clone()
        {
            // The clone shares the same connection object, while Link is cloned so the two
            // instances do not share a mutable address.
            DeletePriorityVlanUtil pclone = new DeletePriorityVlanUtil(this.olt);
            pclone.Link = this.Link.Clone();
            pclone.NetVid = this.NetVid;
            pclone.UpCos = this.UpCos;
            return pclone;
        }

        object ICloneable.Clone()
        {
        	return Clone();
        }

        /// <summary>
        /// Performs an equality comparison between this and another DeletePriorityVlanUtil.
        /// </summary>
        /// <param name="other">Instance of DeletePriorityVlanUtil to compare to.</param>
        /// <returns>True if equal, false if not.</returns>
        public bool Equals(DeletePriorityVlanUtil other)
        {
            // Only the field values are compared; the connection is ignored, so two utilities
            // bound to different connections can still be equal.
            if ((object)other == null) return false;

            // Compare this message to another for equality.
            return (
                this.Link.Equals(other.Link) &&
                this.NetVid.Equals(other.NetVid) &&
                this.UpCos.Equals(other.UpCos) &&
                true
            );
        }



        /// <summary>
        /// Where applicable, fills the specified BinaryWriter with the DeletePriorityVlanUtil's raw data.
        /// </summary>
        /// <param name="writer">BinaryWriter to write raw bytes to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // This writes 6 + 2 + 1 bytes in the order Link, NetVid, UpCos, and Unpack must read
            // them back in that same order.
            this.Link.Pack(writer);
            writer.Write(this.NetVid);
            writer.Write(this.UpCos);
        }

        /// <summary>
        /// Where applicable, interprets raw data from the specified BinaryReader as a DeletePriorityVlanUtil.
        /// </summary>
        /// <param name="reader">BinaryReader to read raw bytes from.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Thrown when field failed to unpack.</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Any failure in a field is reported under that field's name, so the caller can tell
            // which step of the read broke.
            try {
                // Link is unpacked in place into the existing instance rather than assigned, so no
                // PropertyChanged event is raised for it.
                this.Link.Unpack(reader);
            } catch (Exception) {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Link");
            }
            try {
                this.NetVid = reader.ReadUInt16();
            } catch (Exception) {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("NetVid");
            }
            try {
                this.UpCos = reader.ReadByte();
            } catch (Exception) {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("UpCos");
            }
        }
    }
}
