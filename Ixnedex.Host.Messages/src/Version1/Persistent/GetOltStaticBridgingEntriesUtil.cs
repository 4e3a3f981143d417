using System;
using System.Linq;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using System.IO;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Class wrapper for GetOltStaticBridgingEntriesRequest/Response messages
    /// </summary>
    public class GetOltStaticBridgingEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltStaticBridgingEntriesUtil>
    {
        private OltCommunication olt;

        private LogLink link;
        private BoundedList<MacAddress> staticMacs;

        /// <summary>
        /// A null connection is accepted here; it only matters once Get or TryGet sends a message.
        /// </summary>
        public GetOltStaticBridgingEntriesUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);

            link = new LogLink();
            staticMacs = new BoundedList<MacAddress>();
        }

        public GetOltStaticBridgingEntriesUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Bridging entry link
        /// </summary>
        public LogLink Link
        {
            get { return link; }
            set
            {
                // Assigning the same instance is a no-op and raises no change notification.
                if (value == this.Link)
                {
                    return;
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.link = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        /// <summary>
        /// Static bridging entries for link
        /// </summary>
        public ushort StaticMacsCount
        {
            // Derived from the list and cast to ushort, so a list above 65535 entries would wrap;
            // for example, 65536 entries would pack as a count of 0.
            get { return (ushort)StaticMacs.Count; }
        }

        /// <summary>
        /// Static bridging entries for link
        /// </summary>
        public BoundedList<MacAddress> StaticMacs
        {
            get { return staticMacs; }
            set
            {
                if (value == this.StaticMacs)
                {
                    return;
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                // A replacement list must keep the same bounds as the current one, so the bounds
                // set at construction hold for the life of the object.
                if (value.MinimumEntries != staticMacs.MinimumEntries || value.MaximumEntries != staticMacs.MaximumEntries)
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.staticMacs = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("StaticMacs"));
            }
        }

        /// <summary>
        /// Sets the communication object for subsequent get/set operations
        /// </summary>
        /// <param name="olt">New communication object</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
			this.olt = olt;
        }

        /// <summary>
        /// Retrieves the static bridging entries from the OLT.
        /// </summary>
        /// <exception cref="OltCommunicationOperationCanceledException">The communication operation was canceled.</exception>
        /// <exception cref="OltCommunicationReceiveErrorException">There was an error receiving data from the OLT.</exception>
        /// <exception cref="OltCommunicationSendErrorException">There was an error sending data to the OLT.</exception>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to retrieve the static bridging entries from the OLT.
        /// </summary>
        public GetOltStaticBridgingEntriesRequest.SendResult TryGet()
        {
            // The request carries only the link, which the device uses to pick which entries to
            // return.
            var message = new GetOltStaticBridgingEntriesRequest();
            message.Link = this.Link;
            var response = message.TrySend(this.olt);
            if (response.IsSuccess)
            {
                // The link and the entries are copied back only on success; on failure the
                // previous values are left as they were.
                this.Link = response.Response.Link;
                this.StaticMacs = response.Response.StaticMacs;
            }
            return response;
        }

        /// <summary>
        /// Makes a deep copy of the utility object.
        /// </summary>
        public GetOltStaticBridgingEntriesUtil Clone()
        {
            var other = new GetOltStaticBridgingEntriesUtil(this.olt);
            // Link and list are cloned so the copy shares no mutable state, but the connection
            // object is shared.
            other.Link = this.Link.Clone();
            other.StaticMacs = this.StaticMacs.Clone();
            return other;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Tests if utility object is equal to another.
        /// </summary>
        public bool Equals(GetOltStaticBridgingEntriesUtil other)
        {
            if (other == null)
                return false;
            // The list is compared by its entries rather than by reference.
            return this.Link.Equals(other.Link)
                 && this.StaticMacs.EntriesEqual(other.StaticMacs);
        }

        /// <summary>
        /// Serializes the object to the byte stream, formatted correctly.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Wire order is the link, then a ushort count, then each MAC in list order. Unpack
            // reads in the same order.
            this.Link.Pack(writer);
            writer.Write(this.StaticMacsCount);
            for(int i = 0; i < this.StaticMacs.Count; i++)
            {
                this.StaticMacs[i].Pack(writer);
            }
        }

        /// <summary>
        /// Deseralizes the object from the byte stream.
        /// </summary>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">If the object cannot be succesfully deserialized.</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
			try
			{
                this.Link.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("Link", ex.FailurePath);
			}
            // The count is read before any entries, so a short stream fails here as
            // StaticMacsCount instead of partway through the list.
            UInt16 staticMacsCount = 0;
			try
			{
                staticMacsCount = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("StaticMacsCount");
			}
            try
            {
                // The list is cleared first, so a failed read leaves it partly filled rather than
                // holding the old entries. A count of 0 leaves it empty.
                this.StaticMacs.Clear();
                while(this.StaticMacs.Count < staticMacsCount)
                {
                    var obj = new MacAddress();
                    obj.Unpack(reader);
                    this.StaticMacs.Add(obj);
                }
            }
            catch (Exception)
            {
                // Any failure while reading an entry is reported only as StaticMacs, and the inner
                // failure path is dropped.
                throw new MessageUnpackException("StaticMacs");
            }
        }
    }
}
