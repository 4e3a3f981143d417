/*
 * Holds the response to message 42: the link MAC address and a bounded list of VLAN tag entries,
 * each an OltVlanTagAndTrans that packs and unpacks itself. Pack writes the six-byte link, a
 * 16-bit entry count and then each entry in list order; Unpack reads the same layout back into the
 * existing link and list objects. GetByteLength mirrors that layout with four bytes per entry, so
 * it must change if the entry structure changes size.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

// This is automatically generated code. Do not modify it. Instead,
// please modify the messages.xml file, or the code generation template.
namespace Ixnedex.Host.Messages.Tip
{
    public class GetVlanTagsForLogicalLinkResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetVlanTagsForLogicalLinkResponse>
    {
        public GetVlanTagsForLogicalLinkResponse()
        {
            this.link = new Utilities.MacAddress();
            this.tags = new BoundedList<OltVlanTagAndTrans>();
        }

        private Utilities.MacAddress link;
        /// <summary>
        /// Link to get VLANs for
        /// </summary>
        [MessageFieldAttribute(MessageFieldType.Normal, "Link")]
        public Utilities.MacAddress Link
        {
            get { return link; }
            set
            {
                // An assigned value that == judges equal to the current link returns early, so no
                // change notification is raised.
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
        [MessageFieldAttribute(MessageFieldType.List, "Tags")]
        public BoundedList<OltVlanTagAndTrans> Tags
        {
            get { return tags; }
            set
            {
                if (ReferenceEquals(value, this.Tags))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // Replacement lists must keep the same minimum and maximum entry bounds as the
                // list created in the constructor.
                if ((value.MinimumEntries != this.tags.MinimumEntries) || (value.MaximumEntries != this.tags.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                tags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Tags"));
            }
        }

        /// <summary>
        /// Number of elements in Tags
        /// </summary>
        [MessageFieldAttribute(MessageFieldType.ListCount, "TagsCount")]
        public UInt16 TagsCount
        {
            // Derived from the list on each read; Pack writes it as two bytes, which BinaryWriter
            // stores little-endian.
            get { return (UInt16)(Tags.Count); }
        }

        #region IMessageResponse Members

        UInt16 IMessagePart.MessageID
        {
            // Matches the ID 42 given in this message's descriptor.
            get { return 42; }
        }

        public bool Equals(GetVlanTagsForLogicalLinkResponse other)
        {
            if (other == null) return false;
            else return (this.Link.Equals(other.Link) && this.Tags.EntriesEqual(other.Tags));
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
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
            // The count read from the wire goes into a local that shadows the read-only TagsCount
            // property.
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
                // Tags are cleared first so earlier entries never mix with new ones; each entry is
                // created fresh and unpacks its own bytes.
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
                // Only MessageUnpackException is caught here; it is rethrown with Tags prefixed to
                // the entry's failure path, while other exception types leave this method
                // unchanged.
                throw new MessageUnpackException("Tags", e.FailurePath);
            }
        }
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6;
            length += 2;
            // Example: a link with three tag entries takes 6 + 2 + 3 × 4 = 20 bytes.
            length += (4 * Tags.Count);
            return length;
        }
        #endregion

        public GetVlanTagsForLogicalLinkResponse Clone()
        {
            GetVlanTagsForLogicalLinkResponse retval = new GetVlanTagsForLogicalLinkResponse();
            // The copy receives the Clone results of the link and the list, not the original
            // objects.
            retval.Link = Link.Clone();
            retval.Tags = Tags.Clone();
            return retval;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
