using System;
using System.Collections.Generic;

namespace Utilities
{
    /// <summary>
    /// A queue of IComparable items that hands out the smallest item first. Items that compare
    /// equal come out in the order they were put in.
    /// </summary>
    public class PriorityQueue
    {
        private readonly List<IComparable> items = new List<IComparable>();

        public int Count
        {
            get { return items.Count; }
        }

        public void Enqueue(object item)
        {
            IComparable c = (IComparable)item;
            // Insert after every item that is not greater, so equal items keep their order.
            int lo = 0, hi = items.Count;
            while (lo < hi)
            {
                int mid = (lo + hi) / 2;
                if (items[mid].CompareTo(c) <= 0)
                    lo = mid + 1;
                else
                    hi = mid;
            }
            items.Insert(lo, c);
        }

        /// <summary>
        /// Removes and returns the smallest item; throws when the queue is empty.
        /// </summary>
        public object Dequeue()
        {
            if (items.Count == 0)
                throw new InvalidOperationException("The queue is empty");
            object first = items[0];
            items.RemoveAt(0);
            return first;
        }

        /// <summary>
        /// Returns the smallest item without removing it; throws when the queue is empty.
        /// </summary>
        public object Front()
        {
            if (items.Count == 0)
                throw new InvalidOperationException("The queue is empty");
            return items[0];
        }

        public void Clear()
        {
            items.Clear();
        }
    }
}
