using System;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Version1.Structures;
namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Get PPPoE Client Entries response message
    /// </summary>
    public class GetPppoeClientEntriesResponse
         : PackableNotifyBase, IMessageResponse, IEquatable<GetPppoeClientEntriesResponse>
    {
        /// <summary>
        /// Both fields are created in the constructor and the setters refuse null, so neither is
        /// ever null.
        /// </summary>
        private LogLink                        oltLink;
        private BoundedList<OltPppoeEntry>     entries;
        
        /// <summary>
        /// Create instance with default values
        /// </summary>
        public GetPppoeClientEntriesResponse()
            : base()
        {
            this.oltLink = new LogLink();
            this.entries = new BoundedList<OltPppoeEntry>();
        }
        
        /// <summary>
        /// Target OLT link (null/0 for all entries)
        /// </summary>
        public LogLink OltLink
        {
            get { return this.oltLink; }
            set
            {
                if (value == this.OltLink)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.oltLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OltLink"));
            }
        }
        
        /// <summary>
        /// PPPoE entries
        /// </summary>
        public BoundedList<OltPppoeEntry> Entries
        {
            get { return this.entries; }
            set
            {
                if (value == this.Entries)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must keep the same minimum and maximum entry bounds; for
                // example, a list bounded 0..16 cannot replace one bounded 0..32.
                if (value.MinimumEntries != this.entries.MinimumEntries || value.MaximumEntries != this.entries.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.entries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }
        
        #region IMessagePart implementation
        /// <summary>
        /// Same message number as the request, so the framework can match this response to it.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 256; } }
        #endregion

        #region IEquatable<GetPppoeClientEntriesResponse> implementation
        /// <summary>
        /// Checks to see if two GetPppoeClientEntriesResponse instances are equal
        /// </summary>
        /// <param name="other">The GetPppoeClientEntriesResponse instance to compare to</param>
        /// <returns>True if this instance is the same as the other, false otherwise</returns>
        public bool Equals(GetPppoeClientEntriesResponse other)
        {
            if (other == null)
                return false;
            if (!this.OltLink.Equals(other.OltLink))
                return false;
            // Compared with EntriesEqual, which compares contents rather than list identity.
            if (!this.Entries.EntriesEqual(other.Entries))
                return false;
            return true;
        }
        #endregion

        #region PackableNotifyBase overrides
        /// <summary>
        /// Serializes this message into the specified stream
        /// </summary>
        /// <param name="writer">The stream into which to serialize</param>
        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            this.OltLink.Pack(writer);
            // Entries are written back to back with no count prefix; Unpack finds their number
            // from the stream length.
            for(Int32 i=0; i<this.Entries.Count; i++)
            {
                this.Entries[i].Pack(writer);
            }
        }
        
        /// <summary>
        /// Deserializes this message from the specified stream
        /// </summary>
        /// <param name="reader">The stream from which to deserialize</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">There was less data in the stream than expected, or the data was invalid</exception>
        /// <inheritdoc />
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.OltLink.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("OltLink", e.FailurePath);
            }
            
            try
            {
                // Cleared first so unpacking into a reused response never keeps entries from an
                // earlier reply.
                this.Entries.Clear();
                // Reads entries until the stream ends, so the stream must hold exactly this
                // message; trailing bytes would be read as another entry. An empty remainder
                // yields an empty list.
                while(reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    OltPppoeEntry tempEntries = new OltPppoeEntry();
                    tempEntries.Unpack(reader);
                    this.Entries.Add(tempEntries);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Entries", e.FailurePath);
            }
        }


        /// <summary>
        /// Computes the serialized length of this message in bytes
        /// </summary>
        /// <returns>The number of bytes from Pack() that will be written into this message's stream</returns>
        public virtual int GetByteLength()
        {
            Int32 retval = 0;
            
            unchecked
            {
                retval += 10;           // OltLink
                // Each entry is counted as 10 bytes, so three entries give 10 + 3 * 10 = 40 bytes.
                retval += 10 * this.Entries.Count;   // Entries
            }
            
            return retval;
        }
        #region FieldDescriptors

        #endregion

        #endregion

        /// <summary>
        /// Deep-copies a GetPppoeClientEntriesResponse
        /// </summary>
        /// <returns>The new GetPppoeClientEntriesResponse instance</returns>
        public GetPppoeClientEntriesResponse Clone()
        {
            GetPppoeClientEntriesResponse clone = new GetPppoeClientEntriesResponse();
            clone.OltLink = this.OltLink.Clone();
            // The list is cloned, and the setter's bound check passes because the clone keeps the
            // original's bounds.
            clone.Entries = this.Entries.Clone();
            return clone;
        }
        
        object ICloneable.Clone() { return Clone(); }
    }
}
