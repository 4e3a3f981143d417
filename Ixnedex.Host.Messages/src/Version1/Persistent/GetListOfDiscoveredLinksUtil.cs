/*
 * Holds the MAC addresses of discovered links and refreshes them from an OLT through a Get
 * request. TryGet stores the reply's list only on success, and Get turns failures into exceptions
 * through ThrowErrorExceptions. The list can also be written as consecutive packed MacAddress
 * entries. Unpack reads entries until the end of the stream, so the list can be read back only
 * from a stream that holds nothing else.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class GetListOfDiscoveredLinksUtil : PackableNotifyBase, ICloneable, IEquatable<GetListOfDiscoveredLinksUtil>
    {
        private OltCommunicationLib.OltCommunication olt;
        private BoundedList<MacAddress> linkMacs;

        public GetListOfDiscoveredLinksUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            // Uses BoundedList's default bounds. The LinkMacs setter then accepts only lists with
            // those same bounds, including the one from the response in TryGet.
            this.linkMacs = new BoundedList<MacAddress>();
        }

        /// <summary>
        /// Leaves the connection null until ReInitializeOltConnection is called.
        /// </summary>
        public GetListOfDiscoveredLinksUtil() : this(null) { }

        public BoundedList<MacAddress> LinkMacs
        {
            get { return this.linkMacs; }
            set
            {
                if (value == LinkMacs)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != this.linkMacs.MinimumEntries || value.MaximumEntries != this.linkMacs.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.linkMacs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
            }
        }

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetListOfDiscoveredLinksRequest.SendResult TryGet()
        {
            GetListOfDiscoveredLinksRequest req = new GetListOfDiscoveredLinksRequest();
            GetListOfDiscoveredLinksRequest.SendResult res = req.TrySend(this.olt);
            if (res.IsSuccess)
            {
                // Stores the response's list object itself; on failure the earlier list is kept.
                this.LinkMacs = res.Response.LinkMacs;
            }
            return res;
        }

        #region Specific ICloneable Members
        public GetListOfDiscoveredLinksUtil Clone()
        {
            GetListOfDiscoveredLinksUtil clone = new GetListOfDiscoveredLinksUtil(this.olt);
            clone.LinkMacs = this.LinkMacs.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion Specific ICloneable Members

        #region Object Equality
        public bool Equals(GetListOfDiscoveredLinksUtil other)
        {
            // If parameter is null, return false. 
            if (Object.ReferenceEquals(other, null))
                return false;

            // Compares entries only; the connection plays no part.
            return this.LinkMacs.EntriesEqual(other.LinkMacs);
        }
        #endregion Object Equality

        #region IBinaryPackable Members
        public override void Pack(BinaryWriter writer)
        {
            for (int i = 0; i < this.LinkMacs.Count; ++i)
                this.LinkMacs[i].Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Because the list is cleared first, a failed read leaves only the entries decoded
                // before the failure.
                this.LinkMacs.Clear();
                // Reads until the stream position reaches its length, so the stream must be
                // seekable and contain only MAC entries. Any exception, including one from a
                // non-seekable stream or from Add, becomes a MessageUnpackException for LinkMacs.
                while (reader.BaseStream.Position < reader.BaseStream.Length) {
					MacAddress entry = new MacAddress();
					entry.Unpack(reader);
                    this.LinkMacs.Add(entry);
                }
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("LinkMacs");
            }
        }
        #endregion IBinaryPackable Members
    }
}
