using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Base for GetUniversalScratchPadAreaResponse
    /// Generated from message 'SetUniversalScratchPadArea.Request'
    /// 'Response' must remain a part of the scoped name because messages in a request and response call for
    /// same-named members to be generated
    /// </summary>
    public class GetUniversalScratchPadAreaResponseBase : PackableNotifyBase, IEquatable<GetUniversalScratchPadAreaResponseBase>
    {
        private BoundedList<byte> val;
        /// <summary>
        /// Constructor
        /// </summary>
        public GetUniversalScratchPadAreaResponseBase()
        {
            // The minimum and maximum are both 512, so the list is exactly 512 entries long.
            val = new BoundedList<byte>(512, 512);

        }

        /// <summary>
        /// Constructor a GetUniversalScratchPadAreaResponseBase with initializers
        /// </summary>
        public GetUniversalScratchPadAreaResponseBase(IList<byte> val)
            : this()
        {
            Val.SetEntries(val);
        }

        /// <summary>
        /// Do not allow rewriting of the collections
        /// Get it to access and edit its members
        /// </summary>
        public BoundedList<byte> Val
        {
            get { return val; }
            set 
            { 
                // Assigning the same instance raises no notification.
                if(value == Val)
                    return; 
                
                if(value == null)
                    throw new ArgumentNullException(); 
                
                // Only a list with the same 512/512 bounds is accepted, so the packed length stays
                // 512 bytes.
                if(value.MinimumEntries != val.MinimumEntries || value.MaximumEntries != val.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                
                val = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Val")); 
            }
        }

        /// <summary>
        /// Tests for equality with another instance
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(GetUniversalScratchPadAreaResponseBase other)
        {
            if (other == null)
                return false;

            // The entries are compared, not the list references.
            return Val.EntriesEqual(other.Val);
        }

        /// <summary>
        /// Serializes a GetUniversalScratchPadAreaResponseBase to a BinaryWriter
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes Count bytes, which is always 512 given the fixed bounds.
            for(int i = 0; i < Val.Count; i++)
                writer.Write(Val[i]);

        }

        /// <summary>
        /// Deserializes a GetUniversalScratchPadAreaResponseBase from a BinaryReader
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            // Overwrites the existing entries in place; a stream shorter than 512 bytes fails with
            // the field name Val.
            try{ for(int i = 0; i < Val.Count; i++) Val[i] = reader.ReadByte(); } catch(Exception){ throw new MessageUnpackException("Val"); }
        }

        /// <summary>
        /// Gets the length of a GetUniversalScratchPadAreaResponseBase in bytes
        /// </summary>
        /// <returns></returns>
        public virtual Int32 GetByteLength()
        {
            int length = 0;
            // This must stay equal to the fixed list size set in the constructor.
            length += 512;
            return length;
        }
    }
}
