/*
 * Keeps a local copy of one link's VLAN tag entries and refreshes it from an OLT by sending a
 * message 42 request. TryGet builds the request from the current Link, sends it over the stored
 * connection and, on success, replaces Link and Tags with the response's objects; Get does the
 * same and then raises any error status as an exception. The connection is set at construction or
 * later through ReInitializeOltConnection, and Clone, Equals, Pack and Unpack work only on the
 * link and tag data.
 */
using Ixnedex.Host.MessageFramework;
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class GetVlanTagsForLogicalLinkUtil : PackableNotifyBase, ICloneable, IEquatable<GetVlanTagsForLogicalLinkUtil>
    {
        /// <summary>
        /// May be null, as after the parameterless constructor; it is kept only to be handed to the
        /// request in TryGet.
        /// </summary>
        private OltCommunication olt;

        public GetVlanTagsForLogicalLinkUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.link = new Utilities.MacAddress();
            this.tags = new BoundedList<OltVlanTagAndTrans>();
        }

        public GetVlanTagsForLogicalLinkUtil()
            : this(null)
        { }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        private Utilities.MacAddress link;
        /// <summary>
        /// Link to get VLANs for
        /// </summary>
        public Utilities.MacAddress Link
        {
            get { return link; }
            set
            {
                if (value == this.Link)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        private BoundedList<OltVlanTagAndTrans> tags;
        /// <summary>
        /// Tags associated with link
        /// </summary>
        public BoundedList<OltVlanTagAndTrans> Tags
        {
            get { return tags; }
            set
            {
                if (ReferenceEquals(value, this.Tags))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must have the same entry bounds as the current one; the list
                // taken from a response in TryGet goes through this check too.
                if ((value.MinimumEntries != this.tags.MinimumEntries) || (value.MaximumEntries != this.tags.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                tags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Tags"));
            }
        }

        /// <summary>
        /// Number of elements in Tags
        /// </summary>
        public UInt16 TagsCount
        {
            get { return (UInt16)(Tags.Count); }
        }

        /// <summary>
        /// Send a Get command for this message, and update the data in this object.
        /// </summary>
        public void Get()
        {
            // Relies on TryGet for the update; the result's error status, if any, is then raised
            // as an exception.
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Send a Get command for this message, and update the data in this object.
        /// </summary>
        /// <returns>SendResult structure, which contains success status as well as information
        /// about whatever went wrong. Will not throw an exception because of a non-success status
        /// value, unlike Get()</returns>
        public GetVlanTagsForLogicalLinkRequest.SendResult TryGet()
        {
            GetVlanTagsForLogicalLinkRequest request = new GetVlanTagsForLogicalLinkRequest();
            // The request carries the link currently held here, so Link must be set before
            // calling.
            request.Link = Link;

            var retval = request.TrySend(olt);

            // On failure Link and Tags keep their previous values; on success they refer to the
            // response's own objects rather than copies.
            if (retval.IsSuccess)
            {
                Link = retval.Response.Link;
                Tags = retval.Response.Tags;
            }
            return retval;
        }

        public  GetVlanTagsForLogicalLinkUtil Clone()
        {
            // The clone shares the same connection reference, while the link and tags are set from
            // their Clone results.
            GetVlanTagsForLogicalLinkUtil retval = new GetVlanTagsForLogicalLinkUtil(olt);
            retval.Link = Link.Clone();
            retval.Tags = Tags.Clone();
            return retval;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(GetVlanTagsForLogicalLinkUtil other)
        {
            // The connection is not part of equality; only the link and the tag entries are
            // compared.
            if (other == null) return false;
            else return (this.Link.Equals(other.Link) && this.Tags.EntriesEqual(other.Tags));
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
            // The layout matches the message 42 response: six link bytes, a two-byte count, then
            // each entry in order.
            writer.Write(this.TagsCount);
            for (int i = 0; i < Tags.Count; ++i)
            {
                Tags[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Link.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Link");
            }
            UInt16 TagsCount = 0;
            try
            {
                TagsCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TagsCount");
            }
            try
            {
                Tags.Clear();
                while (Tags.Count < TagsCount)
                {
                    OltVlanTagAndTrans temp = new OltVlanTagAndTrans();
                    temp.Unpack(reader);
                    Tags.Add(temp);
                }
            }
            catch (MessageUnpackException e)
            {
                // As in the response, only MessageUnpackException is wrapped with the Tags prefix;
                // other exceptions pass through unchanged.
                throw new MessageUnpackException("Tags", e.FailurePath);
            }
        }
    }
}
