/*
 * Reply to message 531 that holds the list of autonomous message generation entries. On the wire
 * it is a UInt16 count followed by each entry packed in order, and GetByteLength adds up the same
 * parts, so it stays in line with Pack. EntriesCount is derived from the list and is never stored.
 * The Entries setter keeps the bounds fixed: any list that replaces it must have the same
 * MinimumEntries and MaximumEntries as the list it replaces.
 */
using System;
using System.IO;
using System.Linq;
using Utilities.Extensions;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public  sealed  class GetAutonomousMessageGenerationResponse : PackableBase, IMessageResponse, IMessagePart, IHasByteLength, ICloneable, IEquatable<GetAutonomousMessageGenerationResponse>
    {
        private BoundedList<Structures.AutoMsgGenerationEntry> entries;
        /// <summary>
        /// The default list made here fixes the bounds that the Entries setter compares against
        /// from then on.
        /// </summary>
        public GetAutonomousMessageGenerationResponse() {
            this.entries = new BoundedList<Structures.AutoMsgGenerationEntry>();
        
        }
        public UInt16 EntriesCount { get { return (UInt16)Entries.Count; }}
        public BoundedList<Structures.AutoMsgGenerationEntry> Entries { 
        get { return entries; }
        set {
            // Guards the bound invariant: a null list, or one whose MinimumEntries or
            // MaximumEntries differ from the current list's, is rejected and the old list is kept.
            if (value == null) throw new ArgumentNullException();
            if (value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries)
        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                entries = value; 
            }
        }
        ushort IMessagePart.MessageID { get { return 531; } }

        public bool Equals(GetAutonomousMessageGenerationResponse other)
        {
            
            if (Object.ReferenceEquals(other, null)) return false;
            if (! this.Entries.EntriesEqual(other.Entries) ) return false;
             return true;
        }
        #region IBytePackable
        public override void Pack(BinaryWriter writer)

        {
            // The count goes out first as two bytes, which Unpack reads back before it reads any
            // entry.
            writer.Write(((UInt16)(this.Entries.Count)));
            for(Int32 idx0 = 0; idx0 < this.Entries.Count; idx0++)
            {
                this.Entries[idx0].Pack(writer);
        }
        }

        public override void Unpack(BinaryReader reader)

        {
        UInt16 entries_Count = reader.ReadUInt16();
        // Clearing first makes a reused instance hold only the decoded entries rather than
        // appending them to old ones; a count of 0 leaves the list empty.
        this.Entries.Clear();
        while(this.Entries.Count < entries_Count)
        {
         Structures.AutoMsgGenerationEntry  tmp_Entries = new Structures.AutoMsgGenerationEntry ();
          tmp_Entries.Unpack(reader);
         this.Entries.Add(tmp_Entries) ;  
        }
        }

        #endregion // IBytePackable 


        #region IHasByteLength
        public Int32 GetByteLength()
        {
            Int32 ttl = 0;
            // Two bytes for the count, plus each entry's own length; for example, three entries of
            // 5 bytes each give 2 + 15 = 17.
            ttl += 2; // EntriesCount
            for(Int32 idx0 = 0; idx0 < this.Entries.Count; idx0++)
            {
                ttl += this.Entries[idx0].GetByteLength();                
            }    
                return ttl;
        }
        #endregion // IHasByteLength
        #region GetAutonomousMessageGenerationResponse
        public GetAutonomousMessageGenerationResponse Clone()
        {
            GetAutonomousMessageGenerationResponse result = new GetAutonomousMessageGenerationResponse();
            result.Entries =  this.Entries.Clone();
            return result;
        }

        Object ICloneable.Clone() { return this.Clone(); }
        #endregion // GetAutonomousMessageGenerationResponse
        #region ToSetRequest
        /// <summary>
        /// Used by the descriptor's response converter; the clone keeps the new request from
        /// sharing its list with this reply.
        /// </summary>
        public SetAutonomousMessageGenerationRequest ToSetRequest()
        {
            SetAutonomousMessageGenerationRequest result = new SetAutonomousMessageGenerationRequest();
            result.Entries =  this.Entries.Clone();
            return result;
        }
        #endregion // ToSetRequest
    }
}
