using System.Collections.Generic;

namespace Utilities
{
    /// <summary>
    /// A List of TDerived that is also an IList of TBase over the same items, so one list can be
    /// handed out both as List&lt;TDerived&gt; and as a list of the base type (or interface).
    /// Adding a TBase item that is not a TDerived throws InvalidCastException.
    /// </summary>
    public class SubclassListImplementation<TDerived, TBase> : List<TDerived>, IList<TBase>
        where TDerived : TBase
    {
        public SubclassListImplementation()
        {
        }

        public SubclassListImplementation(IEnumerable<TDerived> items)
            : base(items)
        {
        }

        #region IList<TBase>

        /// <summary>
        /// An item that is not a TDerived is not found (-1).
        /// </summary>
        int IList<TBase>.IndexOf(TBase item)
        {
            return (item is TDerived) ? IndexOf((TDerived)item) : -1;
        }

        void IList<TBase>.Insert(int index, TBase item)
        {
            Insert(index, (TDerived)item);
        }

        TBase IList<TBase>.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (TDerived)value; }
        }

        void ICollection<TBase>.Add(TBase item)
        {
            Add((TDerived)item);
        }

        bool ICollection<TBase>.Contains(TBase item)
        {
            return (item is TDerived) && Contains((TDerived)item);
        }

        void ICollection<TBase>.CopyTo(TBase[] array, int arrayIndex)
        {
            for (int i = 0; i < Count; i++)
                array[arrayIndex + i] = this[i];
        }

        bool ICollection<TBase>.IsReadOnly
        {
            get { return false; }
        }

        bool ICollection<TBase>.Remove(TBase item)
        {
            return (item is TDerived) && Remove((TDerived)item);
        }

        IEnumerator<TBase> IEnumerable<TBase>.GetEnumerator()
        {
            foreach (TDerived item in this)
                yield return item;
        }

        #endregion
    }
}
