using System;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// A utility for easily deleting PPPoE entries. It wraps the DeletePppoeEntriesLegacy message, adding initialization and easier calling of the send/query function.
	/// </summary>
	public class DeletePppoeEntriesLegacyUtil : Ixnedex.Host.MessageFramework.PackableNotifyBase, ICloneable, IEquatable<DeletePppoeEntriesLegacyUtil>
    {
        /// <summary>
        /// This may be null when the parameterless constructor is used. Set it with
        /// ReInitializeOltConnection before sending.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;

        private Utilities.MacAddress oltLink;

		/// <summary>
		/// Creates a new DeletePppoeEntriesLegacyUtil.
		/// </summary>
		/// <param name="olt">Handle to an OLT connnection to use to send the DeletePppoeEntriesLegacy messages.</param>
		public DeletePppoeEntriesLegacyUtil(OltCommunicationLib.OltCommunication olt)
		{
            // The field is assigned directly, so construction raises no PropertyChanged event.
            this.ReInitializeOltConnection(olt);
            this.oltLink = new Utilities.MacAddress();
        }

		/// <summary>
		/// Creates a new DeletePppoeEntriesLegacyUtil.
		/// </summary>
		public DeletePppoeEntriesLegacyUtil() : this(null) {
        }



        public Utilities.MacAddress OltLink
        {
            get { return this.oltLink; }
            set
            {
                // The equality check comes before the null check, so a repeated null returns
                // without throwing.
                if (value == this.OltLink) return;
                if (value == null) throw new ArgumentNullException();
                this.oltLink = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OltLink"));
            }
        }


		/// <summary>
		/// Re-initializes the DeletePppoeEntriesLegacyUtil with a new OLT connection.
		/// </summary>
		/// <param name="olt">Handle to an OLT connection with which to re-initialize.</param>
		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

		/// <summary>
		/// Sends the configured DeletePppoeEntriesLegacy message. Throws an exception if there is an error.
		/// </summary>
		public void Delete()
        {
            // A failed send is turned into an exception here.
            this.TryDelete().ThrowErrorExceptions();
        }

		/// <summary>
		/// Sends the configured DeletePppoeEntriesLegacy message. Will return a send result error if there is a communication error.
		/// </summary>
		/// <returns>The result of sending the DeletePppoeEntriesLegacy message.</returns>
		public DeletePppoeEntriesLegacyRequest.SendResult TryDelete()
        {
            // A new request is built for every send.
            var messageToSend = new DeletePppoeEntriesLegacyRequest();
            messageToSend.OltLink = this.OltLink;
            var result = messageToSend.TrySend(this.olt);
            if (result.IsSuccess) {
                // The value is written back only on success. SendResult has already thrown if the
                // echoed link differs, so this normally changes nothing.
                this.OltLink = result.Response.OltLink;
            }
            return result;
        }



        /// <summary>
        /// Returns a shallow copy of the DeletePppoeEntriesLegacyUtil, containing a shallow copy of all fields.
        /// </summary>
        /// <returns>The DeletePppoeEntriesLegacyUtil clone.</returns>
        public DeletePppoeEntriesLegacyUtil Clone()
        {
            // The clone shares the connection but gets its own copy of the address.
            DeletePppoeEntriesLegacyUtil pclone = new DeletePppoeEntriesLegacyUtil(this.olt);
            pclone.OltLink = this.OltLink.Clone();
            return pclone;
        }

        object ICloneable.Clone()
        {
        	return Clone();
        }

        /// <summary>
        /// Performs an equality comparison between this and another DeletePppoeEntriesLegacyUtil.
        /// </summary>
        /// <param name="other">Instance of DeletePppoeEntriesLegacyUtil to compare to.</param>
        /// <returns>True if equal, false if not.</returns>
        public bool Equals(DeletePppoeEntriesLegacyUtil other)
        {
            // The connection is ignored in the comparison; only OltLink counts.
            if ((object)other == null) return false;

            // Compare this message to another for equality.
            return (
                this.OltLink.Equals(other.OltLink) &&
                true
            );
        }



        /// <summary>
        /// Where applicable, fills the specified BinaryWriter with the DeletePppoeEntriesLegacyUtil's raw data.
        /// </summary>
        /// <param name="writer">BinaryWriter to write raw bytes to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The packed form is the 6 bytes of OltLink, the same layout as the message itself.
            this.OltLink.Pack(writer);
        }

        /// <summary>
        /// Where applicable, interprets raw data from the specified BinaryReader as a DeletePppoeEntriesLegacyUtil.
        /// </summary>
        /// <param name="reader">BinaryReader to read raw bytes from.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Thrown when field failed to unpack.</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try {
                // The link is unpacked in place. Failures are reported under the name OltLink.
                this.OltLink.Unpack(reader);
            } catch (Exception) {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("OltLink");
            }
        }
    }
}
