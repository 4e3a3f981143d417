/*
 * Keeps an OLT connection and a local copy of the OLT's multicast link list. TryGet sends a new
 * GetListOfMulticastLinksRequest over the stored connection. On success it replaces Links with the
 * response's list. Get does the same but throws on failure. Pack and Unpack use the count-less
 * back-to-back LogLink format of GetListOfMulticastLinksResponse. ReInitializeOltConnection can
 * swap the connection at any time without changing the list. Clone and Equals treat the list as
 * the state, and the connection is shared by Clone and ignored by Equals.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class GetListOfMulticastLinksUtil : PackableNotifyBase, ICloneable, IEquatable<GetListOfMulticastLinksUtil>
    {
        /// <summary>
        /// The parameterless constructor leaves this null. It is passed to TrySend without a check,
        /// so set it before calling Get or TryGet.
        /// </summary>
        private OltCommunication olt = (OltCommunication)null;
        private BoundedList<LogLink> links;

        /// <summary>
        /// The connection is stored through ReInitializeOltConnection, then an empty list with
        /// default bounds is created.
        /// </summary>
        public GetListOfMulticastLinksUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.links = new BoundedList<LogLink>();
        }

        public GetListOfMulticastLinksUtil()
          : this((OltCommunication)null)
        {
        }

        public BoundedList<LogLink> Links
        {
            get
            {
                return this.links;
            }
            // This setter rejects null and rejects lists whose MinimumEntries or MaximumEntries
            // differ from the current list. It raises PropertyChanged only when the instance
            // actually changes.
            set
            {
                if (object.ReferenceEquals((object)value, (object)this.Links))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != this.links.MinimumEntries || value.MaximumEntries != this.links.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.links = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Links"));
            }
        }

        /// <summary>
        /// Only the connection changes. Links keeps the last values it was given.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// This calls ThrowErrorExceptions on the TryGet result. On failure the exception surfaces
        /// and Links is not updated.
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        public GetListOfMulticastLinksRequest.SendResult TryGet()
        {
            GetListOfMulticastLinksRequest multicastLinksRequest = new GetListOfMulticastLinksRequest();
            GetListOfMulticastLinksRequest.SendResult sendResult = multicastLinksRequest.TrySend(this.olt);
            // Links is replaced only on success. The response's list object itself is stored, not
            // a clone. It must have bounds equal to the current list.
            if (sendResult.IsSuccess)
                this.Links = sendResult.Response.Links;
            return sendResult;
        }

        /// <summary>
        /// The clone reuses the same connection but holds its own copy of the list.
        /// </summary>
        public GetListOfMulticastLinksUtil Clone()
        {
            return new GetListOfMulticastLinksUtil(this.olt)
            {
                Links = this.Links.Clone()
            };
        }

        object ICloneable.Clone()
        {
            return (object)this.Clone();
        }

        /// <summary>
        /// Only the link entries are compared. The connection plays no part in equality.
        /// </summary>
        public bool Equals(GetListOfMulticastLinksUtil other)
        {
            if (object.ReferenceEquals((object)other, (object)null))
                return false;
            return this.Links.EntriesEqual((System.Collections.Generic.IList<LogLink>)other.Links);
        }

        /// <summary>
        /// The links are written back to back with no count, so the payload length shows how many
        /// there are.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            for (int index = 0; index < this.Links.Count; ++index)
                this.Links[index].Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The list is cleared first, so a second unpack replaces the links instead of
                // adding to them.
                this.Links.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    LogLink logLink = new LogLink();
                    logLink.Unpack(reader);
                    this.Links.Add(logLink);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is rewrapped, with "Links" added in front of its
                // FailurePath. Any other exception from reading is not caught here.
                throw new MessageUnpackException("Links", (System.Collections.Generic.IEnumerable<string>)ex.FailurePath);
            }
        }
    }
}
