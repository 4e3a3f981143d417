/*
 * Represents a multicast group label as a list of up to 32 group fields. On the wire the fields
 * are written one after another and closed by a single 0xFF byte. Reading stops at a field whose
 * Mask is MulticastGroupType.End, or at the end of the stream. GetByteLength counts the fields
 * plus that closing byte, and equality compares the lists entry by entry.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A unique multicast group label
    /// </summary>

    #region Class Definition

    public class MulticastGroupLabel : PackableNotifyBase, ICustomType, IEquatable<MulticastGroupLabel>
    {
        #region Fields
        private BoundedList<MulticastGroupFieldBase> fields;
        #endregion

        #region Constructors
        public MulticastGroupLabel()
        {
            // The list is bounded with -1 and 32; any list later assigned to Fields must carry the
            // same two bounds.
            fields = new BoundedList<MulticastGroupFieldBase>(-1, 32);
        }

        /// <summary>
        /// Both list constructors chain to this() so the bounded list exists before AddRange fills
        /// it.
        /// </summary>
        public MulticastGroupLabel(IEnumerable<MulticastGroupFieldBase> fields) : this()
        {
            Fields.AddRange(fields);
        }

        public MulticastGroupLabel(params MulticastGroupFieldBase[] fields) : this()
        {
            Fields.AddRange(fields);
        }
        #endregion

        #region Accessors
        /// <summary>
        /// A list of fields to identify the group
        /// </summary>
        public BoundedList<MulticastGroupFieldBase> Fields
        {
            get { return fields; }
            set
            {
                if (value == Fields)
                    return;
                if(value == null)
                    throw new ArgumentNullException();
                // A replacement list with other bounds throws, which keeps the 32-entry limit the
                // descriptor reports.
                if(value.MinimumEntries != fields.MinimumEntries || value.MaximumEntries != fields.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                fields = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Fields"));
            }
        }
        #endregion

        #region IEquatable<MulticastGroupLabel> Members
        public bool Equals(MulticastGroupLabel other)
        {
            if (other == null)
                return false;

            return this.Fields.EntriesEqual(other.Fields);
        }
        #endregion

        #region Overrides
        public override void Pack(BinaryWriter writer)
        {
            for (int i = 0; i < this.Fields.Count; i++)
                this.Fields[i].Pack(writer);
            // The single 0xFF byte closes the list, since no count is written.
            writer.Write((byte)0xFF);
        }
        #endregion

        #region IDeepCloneable<MulticastGroupLabel> Members
        public MulticastGroupLabel Clone()
        {
            MulticastGroupLabel ret = new MulticastGroupLabel();
            // Goes through the Fields setter, so the cloned list must keep the -1 and 32 bounds.
            ret.Fields = this.Fields.Clone();
            return ret;
        }
        #endregion

        public Int32 GetByteLength()
        {
            Int32 total = 0;
            for(int i = 0; i < this.Fields.Count; ++i )
                total += this.Fields[i].GetByteLength();
            // The extra 1 is the closing byte; two fields of 4 bytes each give 9.
            total += 1;
            return total;
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Clears first, then reads fields until an End field or the stream's end; the End
                // field itself is not added.
                this.Fields.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    MulticastGroupFieldBase fieldLabel;
                    fieldLabel = MulticastGroupFieldBase.StaticUnpack(reader);
                    if (fieldLabel.Mask == MulticastGroupType.End) break;
                    this.Fields.Add(fieldLabel);
                }
            }
            catch (MessageUnpackException e)
            {
                // Rethrown naming Fields together with the inner failure path.
                throw new MessageUnpackException("Fields", e.FailurePath);
            }
        }

        #region ICloneable Members
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
    #endregion
}
