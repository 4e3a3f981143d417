using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// A utility class wrapper for GetOltIPMulticastPerGroupInfo/Response.
	/// </summary>
    public class OltIPMulticastPerGroupInfoUtil : PackableNotifyBase, ICloneable, IEquatable<OltIPMulticastPerGroupInfoUtil>
    {
        /// <summary>
        /// OLT object to operate on.
        /// </summary>
		private OltCommunicationLib.OltCommunication olt;

        /// <summary>
        /// Backing variable for DomainId
        /// </summary>
        private ushort domainId;

        /// <summary>
        /// Backing variable for Entries
        /// </summary>
        private BoundedList<Structures.OltIgmpPerGroupEntry> entries;


        /// <summary>
        /// A null connection is accepted here. Get, Add and Delete then pass that null connection
        /// on to TrySend, so the connection must be set before any of them is called.
        /// </summary>
        public OltIPMulticastPerGroupInfoUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            
            domainId = 0;
            // The list starts empty with the default bounds. Every later assignment to Entries
            // must use exactly these MinimumEntries and MaximumEntries values.
            entries = new BoundedList<Structures.OltIgmpPerGroupEntry>();
        }

        public OltIPMulticastPerGroupInfoUtil()
            : this(null)
        {
        }


        public ushort DomainId
        {
            get { return domainId; }
            set
            {
                // When the value is unchanged, the method returns early so that no PropertyChanged
                // event is raised.
                if (value == DomainId) { return; }
                domainId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }



        /// <summary>
        /// Property wrapper for responses from firmware.
        /// </summary>
        public ushort EntriesCount
        {
            get 
            {
                // The cast to ushort keeps only the low 16 bits. A count of 65536 would be
                // reported and packed as 0.
                return (ushort)entries.Count;
            }
        }

        public BoundedList<Structures.OltIgmpPerGroupEntry> Entries
        {
            get { return entries; }
            set
            {
                // A reference check is used instead of value equality, so assigning a different
                // list with equal contents still raises PropertyChanged.
                if (ReferenceEquals(value, Entries)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // Only lists with the same Minimum and Maximum bounds are accepted. A list with
                // other bounds throws ArgumentException, and Entries keeps its old value.
                if (value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                entries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }


		/// <summary>
		/// Re-initialize the OLT object on a disconnect-reconnect.
		/// </summary>
		/// <param name="olt">new OLT object</param>
		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			// This only swaps the stored reference. Later Get, Add and Delete calls use the new
			// connection.
			this.olt = olt;
		}

		#region GetOltIPMulticastPerGroupInfo/Response Invocation

		/// <summary>
		/// Invoke GetOltIPMulticastPerGroupInfo on the remote OLT.
		/// </summary>
		/// <exception cref="MessageProcessingErrorException">Thrown if the error indicated a link failure or an error in executing the
		/// requested message.</exception>
		/// <exception cref="MessageSendException">Thrown if the message could not be sent or if a response was not
		/// received before the message timed out.</exception>
		/// <exception cref="UnhandledMessageProcessingErrorException">Thrown if the request master processing failure.</exception>
		public void Get()
		{
            TryGet().ThrowErrorExceptions();
		}
        /// <summary>
		/// Invoke GetOltIPMulticastPerGroupInfo on the remote OLT.
        /// Fails by returning a SendResult rather than throwing an exception.
		/// </summary>
        public GetOltIPMulticastPerGroupInfoRequest.SendResult TryGet()
		{
            var request = new GetOltIPMulticastPerGroupInfoRequest();
            // Only DomainId is sent. Entries is filled in from the response.
            request.DomainId = DomainId;

            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // State is updated only on success, so a failed call leaves DomainId and Entries
                // as they were. The response's list object is assigned here without a copy, and it
                // must have the same bounds as the current list.
                DomainId = result.Response.DomainId;
                Entries = result.Response.Entries;
            }
            return result;
		}
	

		#endregion
        #region AddOltIPMulticastPerGroupInfo/Response Invocation

        /// <summary>
        /// Invoke AddOltIPMulticastPerGroupInfo on the remote OLT.
        /// </summary>
        /// <exception cref="MessageProcessingErrorException">Thrown if the error indicated a link failure or an error in executing the
        /// requested message.</exception>
        /// <exception cref="MessageSendException">Thrown if the message could not be sent or if a response was not
        /// received before the message timed out.</exception>
        /// <exception cref="UnhandledMessageProcessingErrorException">Thrown if the request master processing failure.</exception>
        public void Add()
        {
            TryAdd().ThrowErrorExceptions();
        }
        /// <summary>
        /// Invoke AddOltIPMulticastPerGroupInfo on the remote OLT.
        /// Fails by returning a SendResult rather than throwing an exception.
        /// </summary>
        public AddOltIPMulticastPerGroupInfoRequest.SendResult TryAdd()
        {
            var request = new AddOltIPMulticastPerGroupInfoRequest();
            request.DomainId = DomainId;
            // The current list is handed to the request by reference, not copied.
            request.Entries = Entries;

            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Add and Delete return only DomainId, so Entries stays as it was sent.
                DomainId = result.Response.DomainId;
            }
            return result;
        }


        #endregion
        #region DeleteOltIPMulticastPerGroupInfo/Response Invocation

        /// <summary>
        /// Invoke DeleteOltIPMulticastPerGroupInfo on the remote OLT.
        /// </summary>
        /// <exception cref="MessageProcessingErrorException">Thrown if the error indicated a link failure or an error in executing the
        /// requested message.</exception>
        /// <exception cref="MessageSendException">Thrown if the message could not be sent or if a response was not
        /// received before the message timed out.</exception>
        /// <exception cref="UnhandledMessageProcessingErrorException">Thrown if the request master processing failure.</exception>
        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }
        /// <summary>
        /// Invoke DeleteOltIPMulticastPerGroupInfo on the remote OLT.
        /// Fails by returning a SendResult rather than throwing an exception.
        /// </summary>
        public DeleteOltIPMulticastPerGroupInfoRequest.SendResult TryDelete()
        {
            var request = new DeleteOltIPMulticastPerGroupInfoRequest();
            request.DomainId = DomainId;
            // The Delete request sends the same list that Add would.
            request.Entries = Entries;

            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                DomainId = result.Response.DomainId;
            }
            return result;
        }


        #endregion 
       
		/// <summary>
		/// Creates a copy of this object.
		/// </summary>
		/// <returns>Copy of this object.</returns>
		public OltIPMulticastPerGroupInfoUtil Clone()
        {
            // The copy shares the same OLT connection but gets its own clone of the entry list.
            OltIPMulticastPerGroupInfoUtil clone = new OltIPMulticastPerGroupInfoUtil(olt);
            clone.DomainId = DomainId;
            clone.Entries = Entries.Clone();
            return clone;
        }
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Checks equality for one instance to another.
		/// </summary>
		/// <param name="other">The instance to check against.</param>
		/// <returns>True if values are equal, false otherwise.</returns>
		public bool Equals(OltIPMulticastPerGroupInfoUtil other)
		{
			if (other == null)
			{
				return false;
			}
			if (!DomainId.Equals(other.DomainId)) { return false; }
            // Lists are compared element by element, not by reference. The connection is not part
            // of equality.
            if (!Entries.EntriesEqual(other.Entries)) { return false; }
            return true;
		}


        /// <summary>
        /// Pack into binary form
        /// </summary>
		public override void Pack(BinaryWriter writer)
		{
            // The wire order is DomainId, then the entry count as a ushort, then each entry packed
            // in list order. Unpack reads the fields in this same order.
            writer.Write(DomainId);
            writer.Write(EntriesCount);
            for (int ii = 0; ii < Entries.Count; ii++)
            {
                Entries[ii].Pack(writer);
            }
		}
        /// <summary>
        /// Unpack from binary form
        /// </summary>
		public override void Unpack(BinaryReader reader)
		{
            // Each field is wrapped in its own try block, so the MessageUnpackException names the
            // field that ran out of data or failed.
            try { DomainId = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("DomainId"); }
            ushort listCount = 0;
            try { listCount = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("EntriesCount"); }
            try
            {
                // The list is cleared first, so the unpacked list replaces the old contents
                // instead of being appended to them. If an entry fails partway, the list holds
                // only the entries read before that one.
                Entries.Clear();
                // The loop is driven by the count on the wire, not by the list's maximum. Only
                // MessageUnpackException is wrapped with the "Entries" path; other exceptions from
                // Add pass through unchanged.
                while (Entries.Count < listCount)
                {
                    Structures.OltIgmpPerGroupEntry item = new Structures.OltIgmpPerGroupEntry();
                    item.Unpack(reader);
                    Entries.Add(item);
                }
            }
            catch (MessageUnpackException msgUnpackExc) { throw new MessageUnpackException("Entries",msgUnpackExc.FailurePath); }
		}

    }
}
