/*
 * Holds the reply to message 0x014c: the same table, RAM and index fields as the request, followed
 * by a variable-length list of DpReadResult entries. The first six bytes mirror the request's
 * layout, and the entries are packed back to back after them. Unpack reads entries until the
 * stream ends, so the list must be the last thing in the message. Equals, Clone and GetByteLength
 * cover the list as well as the four fixed fields.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetLueDpReadResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetLueDpReadResponse>
    {
        private LueDataPortTableSel table;
        private LueRamNum ram;
        private ushort indexStart;
        private ushort indexEnd;
        /// <summary>
        /// Bounded list of read entries; the Results setter accepts a replacement only if it has
        /// the same minimum and maximum entry counts as this list.
        /// </summary>
        private BoundedList<DpReadResult> results;

        public GetLueDpReadResponse()
        {
            table = LueDataPortTableSel.TableSelBinary;
            ram = LueRamNum.ThirdStageCommonLinearTable;
            indexStart = 0;
            indexEnd = 0;
            // The list starts empty with the bounds given by BoundedList's parameterless
            // constructor, and the setter keeps those bounds fixed for the life of the object.
            results = new BoundedList<DpReadResult>();
        }

        public LueDataPortTableSel Table
        {
            get { return table; }
            set
            {
                if (value == this.Table) return;

                this.table = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Table"));
            }
        }

        public LueRamNum Ram
        {
            get { return ram; }
            set
            {
                if (value == this.Ram) return;

                this.ram = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Ram"));
            }
        }

        public ushort IndexStart
        {
            get { return indexStart; }
            set
            {
                if (value == this.IndexStart) return;

                this.indexStart = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IndexStart"));
            }
        }

        public ushort IndexEnd
        {
            get { return indexEnd; }
            set
            {
                if (value == this.IndexEnd) return;

                this.indexEnd = value;

                OnPropertyChanged(new PropertyChangedEventArgs("IndexEnd"));
            }
        }

        public BoundedList<DpReadResult> Results
        {
            get { return results; }
            set
            {
                // Reassigning the same list does nothing. The check is by reference, so a
                // different list with equal entries is still swapped in and raises the event.
                if ((object)value == (object)this.Results) return;
                if ((object)value == null) throw new ArgumentNullException();

                // Bounds are compared with the list currently held, so a replacement built with
                // other limits throws ArgumentException and the old list stays.
                if (value.MinimumEntries != results.MinimumEntries || value.MaximumEntries != results.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.results = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Results"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 0x014c; }
        }

        /// <summary>
        /// Fixed fields are compared first; the results are compared entry by entry through
        /// EntriesEqual rather than by list reference.
        /// </summary>
        public bool Equals(GetLueDpReadResponse other)
        {
            if ((object)other == null) return false;

            if (this.Table.Equals(other.Table))
                if (this.Ram.Equals(other.Ram))
                    if (this.IndexStart.Equals(other.IndexStart))
                        if (this.IndexEnd.Equals(other.IndexEnd))
                            return this.Results.EntriesEqual(other.Results);
            return false;
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)this.Table);
            writer.Write((byte)this.Ram);
            writer.Write((ushort)this.IndexStart);
            writer.Write((ushort)this.IndexEnd);
            // Entries follow the fixed fields with no count or separator, so a reader can find
            // their end only from the stream length.
            for (int results_index = 0; results_index < this.Results.Count; results_index++)
                ((PackableBase)this.Results[results_index]).Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Table = (LueDataPortTableSel)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Table");
            }

            try
            {
                this.Ram = (LueRamNum)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Ram");
            }

            try
            {
                this.IndexStart = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IndexStart");
            }

            try
            {
                this.IndexEnd = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IndexEnd");
            }

            try
            {
                // Clearing first means entries left from an earlier unpack never mix with the new
                // ones.
                this.Results.Clear();
                // Reads entries until Position reaches Length, so the reader must cover exactly
                // this message. For example, with 36 bytes left after the six fixed bytes, two
                // 18-byte entries are read.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    DpReadResult result = new DpReadResult();
                    ((PackableBase)result).Unpack(reader);
                    this.Results.Add(result);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only a MessageUnpackException from an entry is rewrapped, with "Results" placed
                // in front of the entry's own failure path.
                throw new MessageUnpackException("Results", ex.FailurePath);
            }

        }

        public virtual int GetByteLength()
        {
            int len = 0;

            len += 1;
            len += 1;
            len += 2;
            len += 2;
            // Counts 18 bytes per entry, so two results give 6 + 36 = 42.
            len += 18 * this.Results.Count;

            return len;
        }

        public GetLueDpReadResponse Clone()
        {
            GetLueDpReadResponse other = new GetLueDpReadResponse();

            other.Table = this.Table;
            other.Ram = this.Ram;
            other.IndexStart = this.IndexStart;
            other.IndexEnd = this.IndexEnd;
            // The copied list is assigned through the setter, so its bounds must equal those of
            // the fresh instance's default list or the setter throws.
            other.Results = this.Results.Clone();

            return other;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

    }

}
