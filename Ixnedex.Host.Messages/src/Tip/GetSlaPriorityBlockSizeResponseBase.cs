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
    /// Base for GetSlaPriorityBlockSizeResponse
    /// Generated from message 'SetSlaPriorityBlockSize.Request'
    /// 'Response' must remain a part of the scoped name because messages in a request and response call for
    /// same-named members to be generated
    /// </summary>
    public class GetSlaPriorityBlockSizeResponseBase : PackableNotifyBase, IEquatable<GetSlaPriorityBlockSizeResponseBase>
    {
        private BoundedList<byte> numPriLinks;
        private byte numNonDbaLinks;
        /// <summary>
        /// Constructor
        /// </summary>
        public GetSlaPriorityBlockSizeResponseBase()
        {
            // Exactly 8 entries, matching the 8 bytes counted in GetByteLength.
            numPriLinks = new BoundedList<byte>(8, 8);
            numNonDbaLinks = 0;
        }

        /// <summary>
        /// Constructor a GetSlaPriorityBlockSizeResponseBase with initializers
        /// </summary>
        public GetSlaPriorityBlockSizeResponseBase(IList<byte> numPriLinks, byte numNonDbaLinks)
            : this()
        {
            NumPriLinks.SetEntries(numPriLinks);
            NumNonDbaLinks = numNonDbaLinks;
        }

        /// <summary>
        /// Do not allow rewriting of the collections
        /// Get it to access and edit its members
        /// </summary>
        public BoundedList<byte> NumPriLinks
        {
            get { return numPriLinks; }
            set 
            { 
                if(value == NumPriLinks)
                    return; 
                
                if(value == null)
                    throw new ArgumentNullException(); 
                
                // Only a list with the same 8/8 bounds is accepted, so the wire layout does not
                // change.
                if(value.MinimumEntries != numPriLinks.MinimumEntries || value.MaximumEntries != numPriLinks.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                
                numPriLinks = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("NumPriLinks")); 
            }
        }

        /// <summary>
        /// Primary / Secondary SLA link priority. 
        /// Primary / High Priority 
        /// The block time for each REPORT transmission will be the weighted average of high and low class block times
        /// for each SLA's per EPON dba specification.
        /// 
        /// 1-8 SLA Queues
        /// </summary>
        public byte NumNonDbaLinks
        {
            get { return numNonDbaLinks; }
            // An unchanged value raises no notification.
            set { if(value == NumNonDbaLinks) return; numNonDbaLinks = value; OnPropertyChanged(new PropertyChangedEventArgs("NumNonDbaLinks")); }
        }

        /// <summary>
        /// Tests for equality with another instance
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(GetSlaPriorityBlockSizeResponseBase other)
        {
            if (other == null)
                return false;

            // The list is compared by its entries, then the byte is compared by value.
            return NumPriLinks.EntriesEqual(other.NumPriLinks) &&
                NumNonDbaLinks.Equals(other.NumNonDbaLinks);
        }

        /// <summary>
        /// Serializes a GetSlaPriorityBlockSizeResponseBase to a BinaryWriter
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            // The eight list bytes are written first, then the single byte; Unpack reads them in
            // the same order.
            for(int i = 0; i < NumPriLinks.Count; i++)
                writer.Write(NumPriLinks[i]);

            writer.Write((Byte)NumNonDbaLinks);
        }

        /// <summary>
        /// Deserializes a GetSlaPriorityBlockSizeResponseBase from a BinaryReader
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            // Overwrites the entries in place; a short stream fails with the field name
            // NumPriLinks.
            try{ for(int i = 0; i < NumPriLinks.Count; i++) NumPriLinks[i] = reader.ReadByte(); } catch(Exception){ throw new MessageUnpackException("NumPriLinks"); }
            // Read after the list, mirroring Pack.
            try{ NumNonDbaLinks = reader.ReadByte(); } catch(Exception){ throw new MessageUnpackException("NumNonDbaLinks"); }
        }

        /// <summary>
        /// Gets the length of a GetSlaPriorityBlockSizeResponseBase in bytes
        /// </summary>
        /// <returns></returns>
        public virtual Int32 GetByteLength()
        {
            int length = 0;
            // 8 list bytes plus 1, for 9 bytes in total.
            length += 8;
            length += 1;
            return length;
        }
    }
}
