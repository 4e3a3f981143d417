/*
 * Holds a tagged target label and a byte-counted list of OAM extension set precedence records, and
 * moves them to and from a binary stream. Pack writes three parts in order: the target, a one-byte
 * record count, then each record in list order. Unpack reads the same three parts back in that
 * order. When a part fails, it throws a MessageUnpackException that names that part. The property
 * setters reject null, skip assignments of the current value and raise PropertyChanged, so both
 * members stay non-null after construction or Unpack.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    #region Definition
    public class GetOamExtensionSetPrecedenceResponseBase :
        PackableNotifyBase, IEquatable<GetOamExtensionSetPrecedenceResponseBase>
    {
        #region Construction
        public GetOamExtensionSetPrecedenceResponseBase()
        {
            // The default constructor fills both members with non-null instances, so Pack, Equals
            // and GetByteLength can run on a freshly built object without null checks.
            this.target = new Ixnedex.Host.Messages.Tip.Structures.TaggedLabelUnknown();
			this.precedenceRecords = new MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord>();
		}
        public GetOamExtensionSetPrecedenceResponseBase(
                    Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase target,
					IEnumerable<Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord> precedenceRecords
            ) : this()
        {
            this.Target = target;
			// Records are appended to the list created by this() rather than replacing it, so that
			// list's MinimumEntries and MaximumEntries are kept.
			this.PrecedenceRecords.AddRange(precedenceRecords);
		}
		public GetOamExtensionSetPrecedenceResponseBase(
                    Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase target,
					params Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord[] precedenceRecords
            ) : this()
        {
            this.Target = target;
			// A params call with no records leaves the list empty, so packing writes a count byte
			// of 0 and no records.
			this.PrecedenceRecords.AddRange(precedenceRecords);
		}
        #endregion

		#region Fields

        #region Target
        private Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase target;
        public Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase Target 
        { 
            get 
            { 
                return this.target; 
            }
            set
            {
                // Because of the early return, assigning the current value raises no
                // PropertyChanged event; the null check only runs for a different value.
                if (value == this.Target) return;
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.target = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
        #endregion Target

        #region PrecedenceRecordsCount
        public byte PrecedenceRecordsCount 
        { 
            get 
            { 
                // The count is cast to byte to match the single count byte Pack writes; for
                // example, 3 records give 3.
                return (byte)this.PrecedenceRecords.Count; 
            }
        }
        #endregion PrecedenceRecordsCount

        #region PrecedenceRecords
        private Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord> precedenceRecords;
        public Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord> PrecedenceRecords 
        { 
            get 
            {
                return precedenceRecords;
            }
            set
            {
                if (value == this.PrecedenceRecords) return;
                                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must carry the same MinimumEntries and MaximumEntries as the
                // current one, so swapping lists cannot change the bounds fixed at construction.
                if (value.MinimumEntries != this.precedenceRecords.MinimumEntries ||
                    value.MaximumEntries != this.precedenceRecords.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.precedenceRecords = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("PrecedenceRecords"));
            }
        }
        #endregion PrecedenceRecords

		#endregion

		public bool Equals(GetOamExtensionSetPrecedenceResponseBase other)
		{
			if (other == null) return false;

			return 
                this.Target.Equals(other.Target) &&
				this.PrecedenceRecords.EntriesEqual(other.PrecedenceRecords) &&
				true;
		}

        #region Packing
        #region Pack
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
			// The count byte goes before the records so Unpack knows how many records to read.
			writer.Write(this.PrecedenceRecordsCount);
			for (int i = 0; i < this.PrecedenceRecords.Count; ++i)
			{
				this.PrecedenceRecords[i].Pack(writer);
			}
		}
        #endregion
        #region Unpack
        public override void Unpack(BinaryReader reader)
        {
            try
            {
				// Target is replaced by whatever label StaticUnpack returns. A
				// MessageUnpackException from it is rethrown with "Target" added to the failure
				// path.
				this.Target = Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Target", ex.FailurePath);
            }
			byte countPrecedenceRecords = 0;
			try
			{
				countPrecedenceRecords = reader.ReadByte();
			}
			catch(Exception)
			{
				// Any failure reading the byte, such as the end of the stream, becomes a
				// MessageUnpackException named PrecedenceRecordsCount.
				throw new MessageUnpackException("PrecedenceRecordsCount");
			}
			try
			{
				// Clearing first makes Unpack replace the existing records instead of appending to
				// them, so the loop reads exactly countPrecedenceRecords entries; a count of 0
				// leaves the list empty.
				this.PrecedenceRecords.Clear();
				while (this.PrecedenceRecords.Count < countPrecedenceRecords)
				{
					Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord tmp = new Ixnedex.Host.Messages.Tip.Structures.OamExtensionSetPrecedenceRecord();
					tmp.Unpack(reader);
					this.PrecedenceRecords.Add(tmp);
				}
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("PrecedenceRecords", ex.FailurePath);
			}
		}
        #endregion

        public virtual int GetByteLength()
        {
            int retVal = 0;
            retVal += ((Utilities.IHasByteLength)this.Target).GetByteLength();

			retVal += sizeof(byte); // PrecedenceRecordsCount
			
			// Each record is counted as 2 bytes, so a target of length L with 3 records gives L +
			// 1 + 6.
			retVal += 2 * this.PrecedenceRecords.Count; // PrecedenceRecords
			return retVal;
		}
        #endregion
    }
    #endregion Definition
}
