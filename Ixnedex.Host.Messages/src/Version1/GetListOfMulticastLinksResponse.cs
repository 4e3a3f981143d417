/*
 * Holds the reply to message 263: the current multicast links as a list of LogLink entries. The
 * entries are written back to back with no count. Unpack reads them until the stream ends. The
 * Links setter refuses null and lists whose entry bounds differ from the current ones.
 * GetByteLength counts a fixed 10 bytes per link.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetListOfMulticastLinksResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetListOfMulticastLinksResponse>
    {
        /// <summary>
        /// This field is set in the constructor and the setter never lets it become null.
        /// </summary>
        private BoundedList<LogLink> links;

        public GetListOfMulticastLinksResponse()
        {
            links = new BoundedList<LogLink>();
        }

        public BoundedList<LogLink> Links
        {
            get
            {
                return links;
            }

            set
            {
                // Setting the same instance again does nothing and raises no PropertyChanged
                // event.
                if (ReferenceEquals(value, links))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must keep the bounds of the default list made in the
                // constructor.
                if (value.MinimumEntries != links.MinimumEntries || value.MaximumEntries != links.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                links = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Links"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return (ushort)263;
            }
        }

        public bool Equals(GetListOfMulticastLinksResponse other)
        {
            if (ReferenceEquals(other, null))
                return false;
            return Links.EntriesEqual(other.Links);
        }

        public override void Pack(BinaryWriter writer)
        {
            // No entry count is written, so the payload length alone tells the reader how many
            // links there are.
            for (int index = 0; index < Links.Count; ++index)
                Links[index].Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The list is cleared first, so reusing a response replaces its links instead of
                // adding to them.
                Links.Clear();
                // Reading continues until the stream position reaches its length, so the stream
                // must end exactly at the last link.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    LogLink logLink = new LogLink();
                    logLink.Unpack(reader);
                    Links.Add(logLink);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is caught. It is thrown again with "Links" added in
                // front of the inner FailurePath. Other exceptions pass through unchanged.
                throw new MessageUnpackException("Links", (System.Collections.Generic.IEnumerable<string>)ex.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            int num = 0;
            int index = 0;
            while (true)
            {
                int count = Links.Count;
                if (index < count)
                {
                    // Each link counts as 10 bytes. For example, 4 links give 40 bytes.
                    num += 10;
                    ++index;
                }
                else
                    break;
            }
            return num;
        }

        /// <summary>
        /// The list is cloned through the Links setter, so the copy has its own list with the same
        /// bounds.
        /// </summary>
        public GetListOfMulticastLinksResponse Clone()
        {
            return new GetListOfMulticastLinksResponse()
            {
                Links = Links.Clone()
            };
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
