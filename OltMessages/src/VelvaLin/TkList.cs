using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AutoPacker;

namespace VelvaLin
{
    /// <summary>
    /// Base of the Tk message lists. The AutoPacker hands a list field to the list itself
    /// (TkPackOverride/TkUnpackOverride); each kind of list decides how its length goes on the wire.
    /// </summary>
    public abstract class TkList<T> : IEnumerable<T>, TkPackOverride, TkUnpackOverride
    {
        protected List<T> _innerList;

        protected TkList()
        {
            _innerList = new List<T>();
        }

        protected TkList(IList<T> elements)
        {
            _innerList = new List<T>(elements);
        }

        protected TkList(IEnumerable<T> elements)
        {
            _innerList = new List<T>(elements);
        }

        public int Count
        {
            get { return _innerList.Count; }
        }

        public T this[int index]
        {
            get { return _innerList[index]; }
            set { _innerList[index] = value; }
        }

        public virtual bool IsFixedLength
        {
            get { return false; }
        }

        /// <summary>
        /// Copies the elements of this list into target (which already has the right size when
        /// fixed) and returns it.
        /// </summary>
        protected TList Clone<TList>(TList target) where TList : TkList<T>
        {
            target._innerList.Clear();
            target._innerList.AddRange(_innerList);
            return target;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _innerList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _innerList.GetEnumerator();
        }

        public List<TOutput> ConvertAll<TOutput>(Converter<T, TOutput> converter)
        {
            return _innerList.ConvertAll(converter);
        }

        public T[] ToArray()
        {
            return _innerList.ToArray();
        }

        public bool Contains(T item)
        {
            return _innerList.Contains(item);
        }

        public int IndexOf(T item)
        {
            return _innerList.IndexOf(item);
        }

        /// <summary>
        /// True when both lists hold equal elements in the same order.
        /// </summary>
        public bool EqualsExactly(TkList<T> other)
        {
            if (ReferenceEquals(other, null) || other.Count != Count)
                return false;
            for (int i = 0; i < Count; i++)
            {
                if (!Equals(_innerList[i], other._innerList[i]))
                    return false;
            }
            return true;
        }

        public int GetCombinedHashCode()
        {
            int hash = 17;
            foreach (T item in _innerList)
            {
                hash = unchecked(hash * 31 + (item == null ? 0 : item.GetHashCode()));
            }
            return hash;
        }

        public override string ToString()
        {
            return "{" + string.Join(", ", _innerList.Select(i => Convert.ToString(i)).ToArray()) + "}";
        }

        /// <summary>
        /// Writes the elements; subclasses add their count prefix first.
        /// </summary>
        public virtual void Pack(SendingUtil packer, BinaryWriter b, MessageTypes t, MessageTypes mask)
        {
            foreach (T item in _innerList)
            {
                packer.WriteField(item, b, t, mask);
            }
        }

        /// <summary>
        /// Reads as many elements as the list holds now; subclasses read their count first.
        /// </summary>
        public virtual void Unpack(SendingUtil packer, BinaryReader b, MessageTypes t, MessageTypes mask)
        {
            for (int i = 0; i < _innerList.Count; i++)
            {
                _innerList[i] = (T)packer.ReadFieldByClass(typeof(T), _innerList[i], b, t, mask);
            }
        }

        protected static T ReadElement(SendingUtil packer, BinaryReader b, MessageTypes t, MessageTypes mask)
        {
            return (T)packer.ReadFieldByClass(typeof(T), null, b, t, mask);
        }
    }

    /// <summary>
    /// A list whose length changes; MaxLength (0 = no limit) is the most entries it may hold.
    /// </summary>
    public abstract class TkVariableList<T> : TkList<T>
    {
        private int maxLength;

        protected TkVariableList()
        {
        }

        protected TkVariableList(int maxLength)
        {
            this.maxLength = maxLength;
        }

        protected TkVariableList(IEnumerable<T> elements)
            : base(elements)
        {
        }

        public int MaxLength
        {
            get { return maxLength; }
        }

        public void Add(T item)
        {
            _innerList.Add(item);
        }

        public void AddRange(IEnumerable<T> items)
        {
            _innerList.AddRange(items);
        }

        public void Insert(int index, T item)
        {
            _innerList.Insert(index, item);
        }

        public bool Remove(T item)
        {
            return _innerList.Remove(item);
        }

        public void RemoveAt(int index)
        {
            _innerList.RemoveAt(index);
        }

        public void Clear()
        {
            _innerList.Clear();
        }

        /// <summary>
        /// Cuts the list to newLength or fills it up with constructed elements.
        /// </summary>
        public void Resize(int newLength)
        {
            if (newLength < _innerList.Count)
            {
                _innerList.RemoveRange(newLength, _innerList.Count - newLength);
            }
            while (_innerList.Count < newLength)
            {
                _innerList.Add((T)TkMessageConstructor.GetConstructed(typeof(T)));
            }
        }
    }

    /// <summary>
    /// A list sent with its element count in front of it.
    /// </summary>
    public abstract class TkCountList<T> : TkVariableList<T>
    {
        protected TkCountList()
        {
        }

        protected TkCountList(int maxLength)
            : base(maxLength)
        {
        }

        protected abstract void WriteCount(BinaryWriter b, int count);
        protected abstract int ReadCount(BinaryReader b);

        public override void Pack(SendingUtil packer, BinaryWriter b, MessageTypes t, MessageTypes mask)
        {
            WriteCount(b, Count);
            base.Pack(packer, b, t, mask);
        }

        public override void Unpack(SendingUtil packer, BinaryReader b, MessageTypes t, MessageTypes mask)
        {
            int count = ReadCount(b);
            _innerList.Clear();
            for (int i = 0; i < count; i++)
            {
                _innerList.Add(ReadElement(packer, b, t, mask));
            }
        }
    }

    /// <summary>
    /// Count list with a one byte count.
    /// </summary>
    public class TkCountListU8<T> : TkCountList<T>
    {
        public TkCountListU8()
        {
        }

        public TkCountListU8(int maxLength)
            : base(maxLength)
        {
        }

        protected override void WriteCount(BinaryWriter b, int count)
        {
            b.Write((byte)count);
        }

        protected override int ReadCount(BinaryReader b)
        {
            return b.ReadByte();
        }
    }

    /// <summary>
    /// Count list with a two byte count.
    /// </summary>
    public class TkCountListU16<T> : TkCountList<T>
    {
        public TkCountListU16()
        {
        }

        public TkCountListU16(int maxLength)
            : base(maxLength)
        {
        }

        protected override void WriteCount(BinaryWriter b, int count)
        {
            b.Write((ushort)count);
        }

        protected override int ReadCount(BinaryReader b)
        {
            return b.ReadUInt16();
        }
    }

    /// <summary>
    /// Count list with a four byte count.
    /// </summary>
    public class TkCountListU32<T> : TkCountList<T>
    {
        public TkCountListU32()
        {
        }

        public TkCountListU32(int maxLength)
            : base(maxLength)
        {
        }

        protected override void WriteCount(BinaryWriter b, int count)
        {
            b.Write((uint)count);
        }

        protected override int ReadCount(BinaryReader b)
        {
            return (int)b.ReadUInt32();
        }
    }

    /// <summary>
    /// A list that takes the rest of the frame: no count is sent and unpacking reads elements
    /// until the data ends, or until an element's ClassifiedListStop field holds its end value.
    /// </summary>
    public class TkContinuousList<T> : TkVariableList<T>
    {
        public TkContinuousList()
        {
        }

        public TkContinuousList(int maxLength)
            : base(maxLength)
        {
        }

        public TkContinuousList(IEnumerable<T> elements)
            : base(elements)
        {
        }

        public override void Unpack(SendingUtil packer, BinaryReader b, MessageTypes t, MessageTypes mask)
        {
            _innerList.Clear();
            while (b.BaseStream.Position < b.BaseStream.Length)
            {
                T item = ReadElement(packer, b, t, mask);
                _innerList.Add(item);
                if (IsListStop(item))
                    break;
            }
        }

        private static bool IsListStop(T item)
        {
            if (item == null)
                return false;
            foreach (FieldInfo fi in item.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object[] attrs = fi.GetCustomAttributes(typeof(ClassifiedListStopAttribute), true);
                if (attrs.Length != 0)
                {
                    object end = ((ClassifiedListStopAttribute)attrs[0]).EndOfListClassifier;
                    return Equals(fi.GetValue(item), end);
                }
            }
            return false;
        }
    }

    /// <summary>
    /// The most entries a variable list field may hold.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class TkMaxLengthAttribute : Attribute
    {
        private int _max;
        public int Max { get { return _max; } }

        public TkMaxLengthAttribute(int max)
        {
            _max = max;
        }
    }

    /// <summary>
    /// How an editor shows the field's value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DisplayInfoAttribute : Attribute
    {
        private DisplayModeInfo _mode;
        public DisplayModeInfo Mode { get { return _mode; } }

        public DisplayInfoAttribute(DisplayModeInfo mode)
        {
            _mode = mode;
        }
    }
}
