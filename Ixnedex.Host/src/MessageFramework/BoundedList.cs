/*
 * Provides an observable list whose size can be held between a minimum and a maximum entry count,
 * with List<T>-style helpers on top. A bound of -1 means no limit. The InsertItem, SetItem,
 * RemoveItem and ClearItems overrides enforce the bounds and reject nulls for changes made through
 * the collection's public members, while SizeListToMinMax writes to the underlying Items directly
 * to seed the starting size. Redimension and SetEntries resize or refill through the checked
 * paths, and Clone copies the bounds and deep-copies each element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Collections.ObjectModel;
using Utilities;

namespace Ixnedex.Host.MessageFramework
{
    public class BoundedList<T> : ObservableCollection<T>, IList<T>, ICloneable, IRedimensionable
    {
        public int MinimumEntries { get; private set; }
        public int MaximumEntries { get; private set; }

        public BoundedList()
        {
            // With -1 for both bounds the == checks in InsertItem and RemoveItem can never match,
            // since a count is never negative.
            this.MinimumEntries = -1;
            this.MaximumEntries = -1;
        }

        public BoundedList(IEnumerable<T> existingItems)
            : this()
        {
            SetEntries(new List<T>(existingItems));
        }

        public BoundedList(int minEntries, int maxEntries)
        {
            // Only validated when both bounds are set; a -1 on either side disables the
            // comparison.
            if (minEntries >= 0 && maxEntries >= 0 && minEntries > maxEntries)
                throw new InvalidOperationException("minEntries cannot be greater than maxEntries");

            this.MinimumEntries = minEntries;
            this.MaximumEntries = maxEntries;

            // Fills up to the minimum with default-constructed entries before any caller data
            // arrives, so a list built with (2, 4) starts with two entries.
            SizeListToMinMax();
        }

        public BoundedList(int minEntries, int maxEntries, IEnumerable<T> existingItems)
            : this(minEntries, maxEntries)
        {
            // Runs after sizing to the minimum, so existing items first overwrite the seeded
            // entries; with bounds (2, 4) and five items, the fifth Add throws because Count
            // already equals 4.
            SetEntries(new List<T>(existingItems));
        }

        #region IList Utilites

        public void AddRange(IEnumerable<T> entries)
        {
            ListOps.AddRange(this, entries);
        }

        public int BinarySearch(T item) 
        {
            // The default comparison casts each element to IComparable, so a T that does not
            // implement it throws InvalidCastException.
            return ListOps.BinarySearch(this, item, (T t1, T t2) => ((IComparable)t1).CompareTo(t2));
        }

        public int BinarySearch(T item, IComparer<T> comparer) 
        {
            return ListOps.BinarySearch(this, item, comparer);
        }

        public List<TOutput> ConvertAll<TOutput>(Converter<T, TOutput> converter)
        {
            return this.Select(a => converter(a)).ToList();
        }

        public bool Exists(Predicate<T> match)
        {
            return this.Any(a => match(a));
        }

        public T Find(Predicate<T> match)
        {
            return this.FirstOrDefault(a => match(a));
        }

        public List<T> FindAll(Predicate<T> match)
        {
            return this.Where(a => match(a)).ToList();
        }

        public int FindIndex(Predicate<T> match)
        {
            return ListOps.FindIndex(this, match);
        }

        public int FindIndex(int startIndex, Predicate<T> match)
        {
            return ListOps.FindIndex(this, startIndex, match);
        }

        public int FindIndex(int startIndex, int count, Predicate<T> match)
        {
            return ListOps.FindIndex(this, startIndex, count, match);
        }

        public T FindLast(Predicate<T> match)
        {
            return ListOps.FindLast(this, match);
        }

        public int FindLastIndex(Predicate<T> match)
        {
            return ListOps.FindLastIndex(this, match);
        }

        public int FindLastIndex(int startIndex, Predicate<T> match)
        {
            return ListOps.FindLastIndex(this, startIndex, match);
        }

        public int FindLastIndex(int startIndex, int count, Predicate<T> match)
        {
            return ListOps.FindLastIndex(this, startIndex, count, match);
        }

        public void ForEach(Action<T> action)
        {
            ListOps.ForEach(this, action);
        }

        public List<T> GetRange(int index, int count)
        {
            return ListOps.GetRange(this, index, count);
        }

        public int IndexOf(T item, int index)
        {
            return ListOps.IndexOf(this, item, index);
        }

        public int IndexOf(T item, int index, int count)
        {
            return ListOps.IndexOf(this, item, index, count);
        }

        public void InsertRange(int index, IEnumerable<T> collection)
        {
            ListOps.InsertRange(this, index, collection);
        }

        public int LastIndexOf(T item)
        {
            return ListOps.LastIndexOf(this, item);
        }

        public int LastIndexOf(T item, int index)
        {
            return ListOps.LastIndexOf(this, item, index);
        }

        public int LastIndexOf(T item, int index, int count)
        {
            return ListOps.LastIndexOf(this, item, index, count);
        }

        public int RemoveAll(Predicate<T> match)
        {
            return ListOps.RemoveAll(this, match);
        }

        public void RemoveRange(int index, int count)
        {
            ListOps.RemoveRange(this, index, count);
        }

        public void Reverse()
        {
            ListOps.ReverseInPlace(this);
        }

        public void Reverse(int index, int count)
        {
            ListOps.ReverseInPlace(this, index, count);
        }

        public void Sort()
        {
            ListOps.Sort(this, (T t1, T t2) => ((IComparable)t1).CompareTo(t2));
        }

        public void Sort(Comparison<T> comparison)
        {
            ListOps.Sort(this, comparison);
        }

        public void Sort(IComparer<T> comparer)
        {
            ListOps.Sort(this, comparer);
        }

        public T[] ToArray()
        {
            return Enumerable.ToArray(this);
        }

        public bool TrueForAll(Predicate<T> match)
        {
            return this.All(a => match(a));
        }

        #endregion

        void IRedimensionable.Redimension(int numEntries, Type defaultType)
        {
            // Growing goes through Add and so InsertItem, throwing at MaximumEntries; shrinking
            // removes from the end through RemoveItem, throwing at MinimumEntries. Entries added
            // or removed before a throw stay that way.
            while (this.Count < numEntries)
                Add((T)Activator.CreateInstance(defaultType));

            while (this.Count > numEntries)
                this.RemoveAt(this.Count - 1);
        }

        public void Redimension(int numEntries)
        {
            ((IRedimensionable)this).Redimension(numEntries, typeof(T));
        }

        /// <summary>
        /// Lets new slots be filled with a derived type, for example when T itself cannot be
        /// instantiated.
        /// </summary>
        public void Redimension<TDefault>(int numEntries) where TDefault : T
        {
            ((IRedimensionable)this).Redimension(numEntries, typeof(TDefault));
        }

        public void SetEntries(IList<T> entries)
        {
            // Trimming runs first and from the end, so the surviving positions keep their index
            // and are overwritten in place by SetItem.
            while (this.Count > entries.Count)
                this.RemoveAt(this.Count - 1);

            for (int i = 0; i < entries.Count; ++i)
            {
                if (this.Count > i)
                    this[i] = entries[i];
                else
                    this.Add(entries[i]);
            }
        }

        public bool EntriesEqual(IList<T> other, EqualityComparison<T> comparison)
        {
            // A null list is never equal, even to an empty one.
            if (other == null)
                return false;

            if (other.Count != this.Count)
                return false;

            // Compares pairwise by position, so the same entries in a different order are not
            // equal.
            for (int i = 0; i < this.Count; ++i)
            {
                if (!comparison(this[i], other[i]))
                    return false;
            }

            return true;
        }

        public bool EntriesEqual(IList<T> other)
        {
            return this.EntriesEqual(other, EqualityComparer<T>.Default.Equals);
        }

        protected override void InsertItem(int index, T item)
        {
            // For value types this test is always false, so only reference types and nullable
            // entries can be rejected.
            if (item == null)
                throw new ArgumentNullException();

            // Uses == rather than >=, so an unbounded list (-1) never matches.
            if (this.Count == MaximumEntries)
                throw new InvalidOperationException(string.Format("List is full at {0} elements, you cannot add any more", MaximumEntries));

            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, T item)
        {
            if (item == null)
                throw new ArgumentNullException();

            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            // At -1 the count can never equal the minimum, so removal is unrestricted.
            if (this.Count == MinimumEntries)
                throw new InvalidOperationException(string.Format("List is at minimum size of {0} elements, you cannot remove any more", this.MinimumEntries));

            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // Clear is refused whenever any minimum above zero is set, even if the list holds more
            // entries than that minimum.
            if (MinimumEntries > 0)
                throw new InvalidOperationException("You cannot clear a list that has a nonzero minimum size");

            base.ClearItems();
        }

        private void SizeListToMinMax()
        {
            if (this.MinimumEntries >= 0)
            {
                // Writes through Items, bypassing the overrides, so no bounds or null checks run
                // and no change notifications are raised.
                while (this.Count < this.MinimumEntries)
                    this.Items.Add(Activator.CreateInstance<T>());
            }

            if (this.MaximumEntries >= 0)
            {
                while (this.Count > this.MaximumEntries)
                    this.Items.RemoveAt(this.Count - 1);
            }
        }

        public BoundedList<T> Clone()
        {
            // The copy gets the same bounds, and each cloned element passes through SetEntries, so
            // the bounds checks apply again.
            return new BoundedList<T>(MinimumEntries, MaximumEntries, this.Select(e => CloneElement(e)));
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        private static T CloneElement(T element)
        {
            // Primitives are returned as-is because they copy by value; any other type must
            // implement ICloneable, or the whole clone fails with InvalidOperationException.
            if (typeof(T).IsPrimitive)
                return element;
            else if (element is ICloneable)
                return (T)(element as ICloneable).Clone();
            else
                throw new InvalidOperationException(string.Format("Type {0} is not cloneable, cannot clone list!", typeof(T).Name));
        }
    }
}
