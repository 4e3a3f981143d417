/*
 * Holds the reply to a static bridging entries query (message ID 39): the Link it answers for and
 * a list of statically set MAC addresses. On the wire it is Link, then a 16-bit count, then that
 * many MAC addresses, written by Pack, read back by Unpack and sized by GetByteLength. Unpack
 * fills the Link and list objects already held instead of replacing them.
 */
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get static bridging entries of a link
    /// </summary>
    public sealed class GetOltStaticBridgingEntriesResponse : PackableBase, IMessageResponse
    {
        private MacAddress link;
        /// <summary>
        /// Created with BoundedList's default bounds; the StaticMacs setter keeps those bounds
        /// fixed for the life of the object.
        /// </summary>
        private BoundedList<MacAddress> staticMacs;

        /// <summary>
        /// Create new GetOltStaticBridgingEntriesResponse
        /// </summary>
        public GetOltStaticBridgingEntriesResponse()
        {
            link = new Utilities.MacAddress();
            staticMacs = new BoundedList<Utilities.MacAddress>();
        }

        /// <summary>
        /// Destination device address.  Leave all 0's if local OLT.
        /// </summary>
        public MacAddress Link
        {
            get
            {
                return link;
            }

            set
            {
                if (value == null) { throw new System.ArgumentNullException(); }
                link = value;
            }
        }

        /// <summary>
        /// Count of StaticMacs
        /// </summary>
        public ushort StaticMacsCount { get { return (ushort)StaticMacs.Count; } }

        /// <summary>
        /// List of ARC MAC addresses that are set statically.
        /// </summary>
        public BoundedList<MacAddress> StaticMacs
        {
            get
            {
                return staticMacs;
            }

            set
            {
                if ((object)value == null) { throw new System.ArgumentNullException(); }
                // A replacement list must report the same bounds as the one held; Clone assigns
                // StaticMacs.Clone() here, so it passes only if the cloned list keeps its bounds.
                if (value.MinimumEntries != staticMacs.MinimumEntries || value.MaximumEntries != staticMacs.MaximumEntries)
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                staticMacs = value;
            }
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID { get { return 39; } }

        #endregion

        /// <summary>
        /// Compare this message with another response
        /// </summary>
        /// <param name="other">Other message to compare to</param>
        /// <returns>True if the response messages match</returns>
        public bool Equals(GetOltStaticBridgingEntriesResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return Link.Equals(other.Link)
                && StaticMacs.EntriesEqual(other.StaticMacs);
        }

        #region IMessagePart Members

        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            // The count precedes the entries so Unpack knows how many MAC addresses to read;
            // BinaryWriter writes the ushort as two bytes.
            writer.Write(StaticMacsCount); 
            for (int i = 0; i < StaticMacs.Count; i++)
            {
                StaticMacs[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            Link.Unpack(reader);
            // This local shadows the StaticMacsCount property: it holds the count read from the
            // stream, while StaticMacs.Count in the loop is the list's growing size.
            ushort StaticMacsCount = reader.ReadUInt16();
            // Clearing first makes unpacking replace the entries rather than append: a header
            // count of 3 leaves exactly three entries, whatever the list held before.
            StaticMacs.Clear();
            // A count of 0 reads no addresses; each entry is a fresh MacAddress, so no two list
            // items share an instance.
            while (StaticMacs.Count < StaticMacsCount)
            {
                Utilities.MacAddress listEntry = new Utilities.MacAddress();
                listEntry.Unpack(reader);
                StaticMacs.Add(listEntry);
            }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Mirrors Pack: 6 bytes for Link, 2 for the count and 6 per entry; with three entries that
        /// is 6 + 2 + 18 = 26.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 6;
            length += 2;
            length += 6 * StaticMacs.Count;
            return length;
        }

        #endregion

        #region ICloner<GetOltStaticBridgingEntriesResponse> Members

        /// <summary>
        /// Copies data to another message part
        /// </summary>
        /// <returns>New copy of this message part</returns>
        public GetOltStaticBridgingEntriesResponse Clone()
        {
            GetOltStaticBridgingEntriesResponse myClone = new GetOltStaticBridgingEntriesResponse();
            myClone.Link = Link.Clone();
            myClone.StaticMacs = StaticMacs.Clone();

            return myClone;
        }

        #endregion

        #region ICloneable Members

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    
    }
}
