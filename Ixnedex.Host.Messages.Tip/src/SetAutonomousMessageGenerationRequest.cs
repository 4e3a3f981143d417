/*
 * Request for message 532 that carries a list of autonomous message generation entries and goes
 * out through OltCommunication; its reply is an empty SetAutonomousMessageGenerationResponse. Its
 * wire form and length rule match the get response: a UInt16 count followed by each entry packed
 * in turn, so ToGetResponse can move the list between the two classes by cloning it. The Entries
 * setter keeps MinimumEntries and MaximumEntries fixed from the list made by the parameterless
 * constructor. Each Send overload passes the request together with a new response instance and
 * wraps the result in a SendResult typed for this message pair.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Utilities.Extensions;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.Collections;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public  sealed  class SetAutonomousMessageGenerationRequest : PackableBase, IMessageRequest, IMessagePart, IHasByteLength, ICloneable, IEquatable<SetAutonomousMessageGenerationRequest>
    {
        private BoundedList<Structures.AutoMsgGenerationEntry> entries;
        public SetAutonomousMessageGenerationRequest() {
            this.entries = new BoundedList<Structures.AutoMsgGenerationEntry>();
        
        }
        /// <summary>
        /// Chains to the parameterless constructor first so that the list exists, with its default
        /// bounds, before AddRange adds the entries in the order they are given.
        /// </summary>
        public SetAutonomousMessageGenerationRequest(IEnumerable<Structures.AutoMsgGenerationEntry> entries)
        : this()
        {
            this.Entries.AddRange(entries);
        }
        public UInt16 EntriesCount { get { return (UInt16)Entries.Count; }}
        public BoundedList<Structures.AutoMsgGenerationEntry> Entries { 
        get { return entries; }
        set {
            if (value == null) throw new ArgumentNullException();
            // Any replacement list must have the same bounds as the current one, so a list with
            // other limits can never be attached to this request.
            if (value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries)
        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                entries = value; 
            }
        }
        ushort IMessagePart.MessageID { get { return 532; } }
    #region Send
  
        public SendResult Send(OltCommunication olt)
        {
            // A new response instance is created for every call, so separate sends never share one
            // reply object.
            return new SendResult(olt.Send(this, new SetAutonomousMessageGenerationResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetAutonomousMessageGenerationResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetAutonomousMessageGenerationResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        { 
             internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess) { }
            }
            /// <summary>
            /// Casts the base Request and Response back to this message's types; a cast throws
            /// InvalidCastException if the base holds any other type.
            /// </summary>
            public SetAutonomousMessageGenerationRequest Request { get { return (SetAutonomousMessageGenerationRequest)base.Request; } }
            public new SetAutonomousMessageGenerationResponse Response { get { return (SetAutonomousMessageGenerationResponse)base.Response; } }

        }
    #endregion

        public bool Equals(SetAutonomousMessageGenerationRequest other)
        {
            
            if (Object.ReferenceEquals(other, null)) return false;
            // Equality depends only on the entries, as compared by EntriesEqual.
            if (! this.Entries.EntriesEqual(other.Entries) ) return false;
             return true;
        }
        #region IBytePackable
        public override void Pack(BinaryWriter writer)

        {
            // Two-byte count first, then each entry in list order; Unpack reads them back in the
            // same order.
            writer.Write(((UInt16)(this.Entries.Count)));
            for(Int32 idx0 = 0; idx0 < this.Entries.Count; idx0++)
            {
                this.Entries[idx0].Pack(writer);
        }
        }

        public override void Unpack(BinaryReader reader)

        {
        UInt16 entries_Count = reader.ReadUInt16();
        // Clearing keeps a reused instance from appending to old entries; the loop then runs
        // exactly as many times as the count read from the stream.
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
            // Two bytes for the count plus each entry's own length; an empty list gives 2.
            ttl += 2; // EntriesCount
            for(Int32 idx0 = 0; idx0 < this.Entries.Count; idx0++)
            {
                ttl += this.Entries[idx0].GetByteLength();                
            }    
                return ttl;
        }
        #endregion // IHasByteLength
        #region SetAutonomousMessageGenerationRequest
        public SetAutonomousMessageGenerationRequest Clone()
        {
            SetAutonomousMessageGenerationRequest result = new SetAutonomousMessageGenerationRequest();
            result.Entries =  this.Entries.Clone();
            return result;
        }

        Object ICloneable.Clone() { return this.Clone(); }
        #endregion // SetAutonomousMessageGenerationRequest
        #region ToGetResponse
        /// <summary>
        /// Used by the descriptor's request converter; the clone keeps the reply from sharing its
        /// list with this request.
        /// </summary>
        public GetAutonomousMessageGenerationResponse ToGetResponse()
        {
            GetAutonomousMessageGenerationResponse result = new GetAutonomousMessageGenerationResponse();
            result.Entries =  this.Entries.Clone();
            return result;
        }
        #endregion // ToGetResponse
    }
}
