using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// LUE data port read result structure
    /// </summary>
    public class DpReadResult
        : PackableNotifyBase, IEquatable<DpReadResult>, ICloneable, ICustomType
    {
        private ushort index;
        private BoundedList<uint> result;

        /// <summary>
        /// Constructs a new object with default values.
        /// </summary>
        public DpReadResult()
        {
            index = 0;
            // The list is created with a minimum and maximum of four entries, so Result always
            // holds exactly four values and Pack and Unpack can loop over Count without a length
            // prefix.
            result = new BoundedList<uint>(4, 4);
        }

        /// <summary>
        /// Constructs a new object with the given property values.
        /// </summary>
        public DpReadResult(
            ushort index,
            IList<uint> result)
            : this()
        {
            Index = index;
            // Entries are copied into the existing bounded list rather than replacing it, so the
            // four-entry bounds are kept.
            Result.SetEntries(result);
        }

        /// <summary>
        /// Index
        /// </summary>
        public ushort Index
        {
            get { return index; }
            set
            {
                // Setting the same value raises no PropertyChanged event.
                if (value == Index) return;
                index = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Index"));
            }
        }

        /// <summary>
        /// Data result
        /// </summary>
        public BoundedList<uint> Result
        {
            get { return result; }
            set
            {
                // Assigning the list already held is a no-op and raises no event.
                if (ReferenceEquals(value, Result)) return;
                if (value == null) throw new ArgumentNullException();
                // A replacement list must carry the same four-entry bounds, otherwise the fixed
                // 18-byte wire size reported by GetByteLength would no longer hold.
                if (value.MinimumEntries != result.MinimumEntries || value.MaximumEntries != result.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                result = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Result"));
            }
        }

        /// <summary>
        /// gets whether the two objects are equal
        /// </summary>
        public bool Equals(DpReadResult other)
        {
            if (ReferenceEquals(null, other)) return false;

            return Index.Equals(other.Index)
                && Result.EntriesEqual(other.Result);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(Index);
            // Writes the 2-byte index followed by each 4-byte entry with no count, in the writer's
            // little-endian order.
            for (int i = 0; i < Result.Count; ++i) writer.Write(Result[i]);
        }

        /// <summary>
        /// Creates a new object that is a deep copy of the current instance.
        /// </summary>
        public DpReadResult Clone()
        {
            DpReadResult clone = new DpReadResult();
            clone.Index = Index;
            // The list is cloned so the copy and the original never share entries.
            clone.Result = Result.Clone();
            return clone;
        }

        /// <summary>
        /// Returns the number of bytes this object will occupy when its Pack method is
        /// called
        /// </summary>
        public int GetByteLength()
        {
            // Fixed size: 2 bytes for the ushort index plus 4 entries of 4 bytes each, 2 + 16 =
            // 18.
            int total = 0;
            total += 2;
            total += 16;
            return total;
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Any read failure, including running off the end of the stream, is reported as a
            // MessageUnpackException naming the field that failed.
            try { Index = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("Index"); }
            // Entries are read in place into the existing list, one 4-byte value per slot, so the
            // count stays four.
            try { for (int i = 0; i < Result.Count; ++i) Result[i] = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("Result"); }
        }

        object ICloneable.Clone() { return Clone(); }
    }

    /// <summary>
    /// Descriptor for DpReadResult
    /// </summary>
    class DpReadResultDescriptor : StructureDescriptor<DpReadResult>
    {
        public DpReadResultDescriptor()
            : base("DpReadResult", "Dp Read Result", "LUE data port read result structure", Categories.Developer)
        {
        }

        /// <summary>
        /// Gets fields for this message
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new DpReadResult_IndexFieldDescriptor(),
                new DpReadResult_ResultFieldDescriptor()
            };
        }
    }
    class DpReadResult_IndexFieldDescriptor : FieldDescriptor<ushort, DpReadResult>
    {
        public DpReadResult_IndexFieldDescriptor()
            : base("Index", "Index", "Index")
        {
        }

        /// <summary>
        /// Gets the value from the object.
        /// </summary>
        public override ushort GetValue(DpReadResult parent) { return parent.Index; }

        /// <summary>
        /// Sets the value on the parent.
        /// </summary>
        public override void SetValue(DpReadResult parent, ushort value) { parent.Index = value; }

    }
    class DpReadResult_ResultFieldDescriptor : FieldDescriptor<BoundedList<uint>, DpReadResult>
    {
        public DpReadResult_ResultFieldDescriptor()
            : base("Result", "Result", "Data result")
        {
        }
        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.TableColumns; } }

        public override IListFieldInfo GetListInfo()
        {

            // Must match the four-entry bounds used by the constructor so the editor shows exactly
            // four columns.
            return new ListFieldInfo<uint>(4, 4);
        }

        /// <summary>
        /// Gets the value from the object.
        /// </summary>
        public override BoundedList<uint> GetValue(DpReadResult parent) { return parent.Result; }

        /// <summary>
        /// Sets the value on the parent.
        /// </summary>
        public override void SetValue(DpReadResult parent, BoundedList<uint> value) { parent.Result = value; }

    }

}
