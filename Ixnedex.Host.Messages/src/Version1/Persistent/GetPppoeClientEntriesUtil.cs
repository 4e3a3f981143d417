using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
    /// Utility class for making GetPppoeClientEntriesRequest's and storing info
    /// </summary>
    public class GetPppoeClientEntriesUtil
         : PackableNotifyBase, ICloneable, IEquatable<GetPppoeClientEntriesUtil>
    {
        /// <summary>
        /// May be null when built with the parameterless constructor; TryGet then has no connection
        /// to send through until ReInitializeOltConnection is called.
        /// </summary>
        private OltCommunication               olt;

        
        private LogLink                        oltLink;
        private BoundedList<OltPppoeEntry>     entries;
        
        #region Constructors
        /// <summary>
        /// Create instance with specified OLT interface and default values
        /// </summary>
        /// <param name="olt">The OLT communications interface to use on requests</param>
        public GetPppoeClientEntriesUtil(OltCommunication olt)
        {
            // The connection is stored first; the default link and empty list follow so the object
            // is usable without a prior Get.
            this.ReInitializeOltConnection(olt);
            this.oltLink = new LogLink();
            this.entries = new BoundedList<OltPppoeEntry>();
        }
        
        /// <summary>
        /// Create instance with no OLT interface and default values
        /// </summary>
        public GetPppoeClientEntriesUtil()
            : this(null)
        {
        }
        #endregion
        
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
        /// The PPPoE entries requested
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
                if (value.MinimumEntries != this.entries.MinimumEntries || value.MaximumEntries != this.entries.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.entries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
            }
        }
        
        /// <summary>
        /// Reinitializes the object with a new OLT communications object
        /// </summary>
        /// <param name="olt">The new OLT communications object</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Replaces the connection used by later Get calls, leaving the stored link and entries
            // unchanged.
            this.olt = olt;
        }
        
        #region Get Methods
        /// <summary>
        /// Sends a GetPppoeClientEntriesRequest to the OLT with the object's current values
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Tries to send a GetPppoeClientEntriesRequest to the OLT with the object's current values
        /// </summary>
        /// <returns>The response from the OLT</returns>
        public GetPppoeClientEntriesRequest.SendResult TryGet()
        {
            GetPppoeClientEntriesRequest req = new GetPppoeClientEntriesRequest();
            
            // The request carries the stored link, so the query targets whatever link this object
            // currently holds.
            req.OltLink = OltLink;
            
            GetPppoeClientEntriesRequest.SendResult res = req.TrySend(this.olt);
            
            // Stored values change only on success; a failed attempt leaves the earlier link and
            // entries in place.
            if(res.IsSuccess)
            {
                OltLink = res.Response.OltLink;
                // The response's own list object is taken over, not copied, so it is shared with
                // the returned result.
                Entries = res.Response.Entries;
            }
            return res;
        }
        #endregion
        
        /// <summary>
        /// Deep-copies the object
        /// </summary>
        /// <returns>A new GetPppoeClientEntriesUtil instance</returns>
        public GetPppoeClientEntriesUtil Clone()
        {
            // The connection is shared with the clone; only the link and entries are deep-copied.
            GetPppoeClientEntriesUtil clone = new GetPppoeClientEntriesUtil(this.olt);
            clone.OltLink = this.OltLink.Clone();
            clone.Entries = this.Entries.Clone();
            return clone;
        }
        
        object ICloneable.Clone() { return Clone(); }
        
        #region IEquatable<GetPppoeClientEntriesUtil> Implementation
        /// <summary>
        /// Check to see if the two GetPppoeClientEntriesUtil instances are equal
        /// </summary>
        /// <param name="other">The instance to compare to</param>
        /// <returns>True if the instances are the same, false otherwise</returns>
        public bool Equals(GetPppoeClientEntriesUtil other)
        {
            if (other == null)
                return false;
            
            
            // The connection takes no part in equality; two holders on different terminals with
            // the same data are equal.
            if (!this.OltLink.Equals(other.OltLink))
                return false;
            if (!this.Entries.EntriesEqual(other.Entries))
                return false;
            return true;
        }
        #endregion
        
        #region PackableBase Overrides
        /// <summary>
        /// Serializes this message into the specified stream
        /// </summary>
        /// <param name="writer">The stream into which to serialize</param>
        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            this.OltLink.Pack(writer);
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
                this.Entries.Clear();
                // Same layout as the response: a link followed by entries up to the end of the
                // stream.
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
        #endregion
    }
}
