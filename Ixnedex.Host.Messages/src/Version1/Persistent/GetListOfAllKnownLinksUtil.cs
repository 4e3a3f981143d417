/*
 * Keeps a local copy of the OLT's known link MAC addresses together with the OltCommunication used
 * to refresh it. TryGet sends a fresh message 118 request over that connection and takes the
 * response's list as its own only on success. Get does the same and then calls
 * ThrowErrorExceptions on the result. The list packs and unpacks in the same layout as
 * GetListOfAllKnownLinksResponse, addresses back to back to the end of the stream. Clone and
 * Equals deal only with the list, not the connection.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class GetListOfAllKnownLinksUtil : PackableNotifyBase, ICloneable, IEquatable<GetListOfAllKnownLinksUtil>
    {
        /// <summary>
        /// May be null, since the parameterless constructor passes null; it is read only when
        /// TryGet sends.
        /// </summary>
        private OltCommunication olt;
        private BoundedList<MacAddress> linkMacs;
        public GetListOfAllKnownLinksUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            this.linkMacs = new BoundedList<MacAddress>();
        }
        public GetListOfAllKnownLinksUtil()
            : this(null)
        {
        }
        public BoundedList<MacAddress> LinkMacs
        {
            get
            {
                return this.linkMacs;
            }
            set
            {
                // A list taken from a response passes the bounds check. Both lists start from the
                // parameterless BoundedList constructor, and both setters keep the bounds
                // unchanged.
                if (value == this.LinkMacs) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != this.linkMacs.MinimumEntries || value.MaximumEntries != this.linkMacs.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.linkMacs = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
            }
        }
        /// <summary>
        /// Swaps the connection used by later Get and TryGet calls and leaves the link list alone.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }
        public GetListOfAllKnownLinksRequest.SendResult TryGet()
        {
            GetListOfAllKnownLinksRequest getListOfAllKnownLinksRequest = new GetListOfAllKnownLinksRequest();
            GetListOfAllKnownLinksRequest.SendResult result = getListOfAllKnownLinksRequest.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // Takes the response's list object itself rather than a copy, and raises the
                // LinkMacs change only when it is a different object.
                this.LinkMacs = result.Response.LinkMacs;
            }
            return result;
        }




        public GetListOfAllKnownLinksUtil Clone()
        {
            // The clone shares the same connection but gets its own copy of the list.
            GetListOfAllKnownLinksUtil clone = new GetListOfAllKnownLinksUtil(this.olt);
            clone.LinkMacs = this.LinkMacs.Clone();

            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// Equal when the link lists have equal entries; the connection is not compared.
        /// </summary>
        public bool Equals(GetListOfAllKnownLinksUtil other)
        {
            if (ReferenceEquals(other, null))
                return false;

            if (!this.LinkMacs.EntriesEqual(other.LinkMacs)) return false;

            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            GetListOfAllKnownLinksUtil outer = this;
            for (int ctr1 = 0; ctr1 < outer.LinkMacs.Count; ctr1++)
            {
                outer.LinkMacs[ctr1].Pack(writer);
            }
        }
        public override void Unpack(BinaryReader reader)
        {
            GetListOfAllKnownLinksUtil outer = this;
            try
            {
                // Cleared first and then filled to the end of the stream, so the addresses must be
                // the last data in it. Any exception becomes a MessageUnpackException naming
                // LinkMacs.
                outer.LinkMacs.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    MacAddress item1 = new MacAddress();
                    item1.Unpack(reader);
                    outer.LinkMacs.Add(item1);
                }
            }
            catch (System.Exception) { throw new MessageUnpackException("LinkMacs"); }
        }
    }
}
