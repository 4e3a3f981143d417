using System;
using System.Collections.Generic;

namespace Utilities
{
    /// <summary>
    /// The List&lt;T&gt; operations for any IList&lt;T&gt; (e.g. an ObservableCollection), with
    /// the same arguments, results and exceptions as List&lt;T&gt;'s.
    /// </summary>
    public static class ListOps
    {
        public static void AddRange<T>(this IList<T> list, IEnumerable<T> items)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            // A copy first, so adding a list to itself ends.
            foreach (T item in new List<T>(items))
                list.Add(item);
        }

        /// <summary>
        /// Adds item at the end; an equal item already in the list is removed first, so the item
        /// is never listed twice.
        /// </summary>
        public static void AddLast<T>(IList<T> list, T item)
        {
            int index = list.IndexOf(item);
            if (index >= 0)
                list.RemoveAt(index);
            list.Add(item);
        }

        public static void AddFirst<T>(this IList<T> list, T item)
        {
            list.Insert(0, item);
        }

        public static void RemoveLast<T>(this IList<T> list)
        {
            if (list.Count == 0)
                throw new InvalidOperationException("The list is empty");
            list.RemoveAt(list.Count - 1);
        }

        /// <summary>
        /// Searches a sorted list; returns the index of item, or the bitwise complement of the
        /// index where it would be inserted.
        /// </summary>
        public static int BinarySearch<T>(IList<T> list, T item, Comparison<T> comparison)
        {
            int lo = 0, hi = list.Count - 1;
            while (lo <= hi)
            {
                int mid = lo + (hi - lo) / 2;
                int c = comparison(list[mid], item);
                if (c == 0)
                    return mid;
                if (c < 0)
                    lo = mid + 1;
                else
                    hi = mid - 1;
            }
            return ~lo;
        }

        public static int BinarySearch<T>(IList<T> list, T item, IComparer<T> comparer)
        {
            return BinarySearch(list, item, (comparer ?? Comparer<T>.Default).Compare);
        }

        public static bool Contains<T>(IEnumerable<T> items, T item)
        {
            EqualityComparer<T> eq = EqualityComparer<T>.Default;
            foreach (T i in items)
            {
                if (eq.Equals(i, item))
                    return true;
            }
            return false;
        }

        public static int FindIndex<T>(IList<T> list, Predicate<T> match)
        {
            return FindIndex(list, 0, list.Count, match);
        }

        public static int FindIndex<T>(IList<T> list, int startIndex, Predicate<T> match)
        {
            return FindIndex(list, startIndex, list.Count - startIndex, match);
        }

        public static int FindIndex<T>(IList<T> list, int startIndex, int count, Predicate<T> match)
        {
            if (match == null)
                throw new ArgumentNullException("match");
            if (startIndex < 0 || startIndex > list.Count)
                throw new ArgumentOutOfRangeException("startIndex");
            if (count < 0 || startIndex + count > list.Count)
                throw new ArgumentOutOfRangeException("count");
            for (int i = startIndex; i < startIndex + count; i++)
            {
                if (match(list[i]))
                    return i;
            }
            return -1;
        }

        public static T FindLast<T>(this IList<T> list, Predicate<T> match)
        {
            int index = FindLastIndex(list, match);
            return index < 0 ? default(T) : list[index];
        }

        public static int FindLastIndex<T>(IList<T> list, Predicate<T> match)
        {
            return FindLastIndex(list, list.Count - 1, list.Count, match);
        }

        public static int FindLastIndex<T>(IList<T> list, int startIndex, Predicate<T> match)
        {
            return FindLastIndex(list, startIndex, startIndex + 1, match);
        }

        /// <summary>
        /// Searches backward from startIndex over count items.
        /// </summary>
        public static int FindLastIndex<T>(IList<T> list, int startIndex, int count, Predicate<T> match)
        {
            if (match == null)
                throw new ArgumentNullException("match");
            if (list.Count == 0)
            {
                if (startIndex != -1)
                    throw new ArgumentOutOfRangeException("startIndex");
            }
            else if (startIndex < 0 || startIndex >= list.Count)
            {
                throw new ArgumentOutOfRangeException("startIndex");
            }
            if (count < 0 || startIndex - count + 1 < 0)
                throw new ArgumentOutOfRangeException("count");
            for (int i = startIndex; i > startIndex - count; i--)
            {
                if (match(list[i]))
                    return i;
            }
            return -1;
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            if (action == null)
                throw new ArgumentNullException("action");
            foreach (T item in items)
                action(item);
        }

        public static List<T> GetRange<T>(IList<T> list, int index, int count)
        {
            CheckRange(list, index, count);
            List<T> range = new List<T>(count);
            for (int i = index; i < index + count; i++)
                range.Add(list[i]);
            return range;
        }

        public static int IndexOf<T>(IList<T> list, T item, int index)
        {
            return IndexOf(list, item, index, list.Count - index);
        }

        public static int IndexOf<T>(IList<T> list, T item, int index, int count)
        {
            CheckRange(list, index, count);
            EqualityComparer<T> eq = EqualityComparer<T>.Default;
            for (int i = index; i < index + count; i++)
            {
                if (eq.Equals(list[i], item))
                    return i;
            }
            return -1;
        }

        public static void InsertRange<T>(IList<T> list, int index, IEnumerable<T> items)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            if (index < 0 || index > list.Count)
                throw new ArgumentOutOfRangeException("index");
            foreach (T item in new List<T>(items))
                list.Insert(index++, item);
        }

        public static int LastIndexOf<T>(IList<T> list, T item)
        {
            return list.Count == 0 ? -1 : LastIndexOf(list, item, list.Count - 1, list.Count);
        }

        public static int LastIndexOf<T>(IList<T> list, T item, int index)
        {
            return LastIndexOf(list, item, index, index + 1);
        }

        /// <summary>
        /// Searches backward from index over count items.
        /// </summary>
        public static int LastIndexOf<T>(IList<T> list, T item, int index, int count)
        {
            if (list.Count == 0)
                return -1;
            if (index < 0 || index >= list.Count)
                throw new ArgumentOutOfRangeException("index");
            if (count < 0 || index - count + 1 < 0)
                throw new ArgumentOutOfRangeException("count");
            EqualityComparer<T> eq = EqualityComparer<T>.Default;
            for (int i = index; i > index - count; i--)
            {
                if (eq.Equals(list[i], item))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Removes every item that matches; returns how many were removed.
        /// </summary>
        public static int RemoveAll<T>(IList<T> list, Predicate<T> match)
        {
            if (match == null)
                throw new ArgumentNullException("match");
            int removed = 0;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (match(list[i]))
                {
                    list.RemoveAt(i);
                    removed++;
                }
            }
            return removed;
        }

        public static void RemoveRange<T>(IList<T> list, int index, int count)
        {
            CheckRange(list, index, count);
            for (int i = 0; i < count; i++)
                list.RemoveAt(index);
        }

        public static void ReverseInPlace<T>(IList<T> list)
        {
            ReverseInPlace(list, 0, list.Count);
        }

        public static void ReverseInPlace<T>(IList<T> list, int index, int count)
        {
            CheckRange(list, index, count);
            for (int i = index, j = index + count - 1; i < j; i++, j--)
            {
                T tmp = list[i];
                list[i] = list[j];
                list[j] = tmp;
            }
        }

        /// <summary>
        /// Sorts the list in place (unstable, as List&lt;T&gt;.Sort); only the positions whose
        /// item changes are written.
        /// </summary>
        public static void Sort<T>(IList<T> list, Comparison<T> comparison)
        {
            if (comparison == null)
                throw new ArgumentNullException("comparison");
            List<T> sorted = new List<T>(list);
            sorted.Sort(comparison);
            for (int i = 0; i < sorted.Count; i++)
            {
                // Reference types compare by identity, so equal but distinct items are not lost.
                bool same = typeof(T).IsValueType
                    ? EqualityComparer<T>.Default.Equals(list[i], sorted[i])
                    : ReferenceEquals(list[i], sorted[i]);
                if (!same)
                    list[i] = sorted[i];
            }
        }

        public static void Sort<T>(IList<T> list, IComparer<T> comparer)
        {
            Sort(list, (comparer ?? Comparer<T>.Default).Compare);
        }

        private static void CheckRange<T>(IList<T> list, int index, int count)
        {
            if (index < 0)
                throw new ArgumentOutOfRangeException("index");
            if (count < 0 || index + count > list.Count)
                throw new ArgumentOutOfRangeException("count");
        }
    }
}
