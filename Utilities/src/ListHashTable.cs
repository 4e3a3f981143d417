/*
 * Provides two dictionary-like tables, one untyped and one generic, that keep entries in a plain
 * list, so enumeration and the Keys and Values snapshots come back in insertion order. Every
 * lookup, replace and remove scans the list from the front. A key matches an entry when both
 * GetHashCode results are equal; Equals is not called on keys. The indexer setter is the single
 * write path: it overwrites the first matching entry in place or appends a new one, and Add goes
 * through it only when no match exists. Value searches use a helper that tries IComparable before
 * falling back to equality.
 */
using System.Collections;
using System;
using System.Collections.Generic;


namespace Utilities
{
    public class ListHashTable : ICollection, IEnumerable
    {
        /// <summary>
        /// Backing list of DictionaryEntry items; list position is the insertion order, and an
        /// overwrite keeps the entry in its original slot.
        /// </summary>
        private ArrayList _lst;
        #region Get/Set
        public object this[object pKey]
        {
            get
            {
                // A null key throws NullReferenceException here. A key with no match returns null
                // rather than throwing, so a stored null value and a missing key look the same.
                int Code = pKey.GetHashCode();
                foreach (DictionaryEntry Entry in _lst)
                {
                    if (Entry.Key.GetHashCode() == Code)
                        return Entry.Value;
                }
                return null;
            }
            set
            {
                int Code = pKey.GetHashCode();
                // Replacing in place keeps the position: setting "b" in a table holding a, b, c
                // leaves the order a, b, c with b's value changed, while setting "d" appends it
                // after c.
                for (int I = 0; I < Count; I++)
                {
                    if (((DictionaryEntry)_lst[I]).Key.GetHashCode() == Code)
                    {
                        // The stored key becomes the newly passed key object, not the one already
                        // in the list.
                        _lst[I] = new DictionaryEntry(pKey, value);
                        return;
                    }
                }
                _lst.Add(new DictionaryEntry(pKey, value));
            }
        }
        public int Count
        {
            get { return _lst.Count; }
        }
        /// <summary>
        /// List can't be changed
        /// </summary>
        public ICollection Keys
        {
            get
            {
                // Builds a new list on each call, so callers get a snapshot in insertion order,
                // and changes to it do not reach the table.
                ArrayList lstRet = new ArrayList();
                foreach (DictionaryEntry entry in _lst)
                {
                    lstRet.Add(entry.Key);
                }
                return lstRet;
            }
        }
        /// <summary>
        /// List can't be changed
        /// </summary>
        public ICollection Values
        {
            get
            {
                ArrayList lstRet = new ArrayList();
                foreach (DictionaryEntry entry in _lst)
                {
                    lstRet.Add(entry.Value);
                }
                return lstRet;
            }
        }
        #endregion
        #region Construction

        public ListHashTable()
        {
            _lst = new ArrayList();
        }
        #endregion
        #region Contains
        public bool Contains(object pKey)
        {
            // Linear scan by hash code, so the cost grows with Count; ContainsKey below is only an
            // alias.
            int Code = pKey.GetHashCode();
            foreach (DictionaryEntry entry in _lst)
            {
                if (entry.Key.GetHashCode() == Code)
                    return true;
            }
            return false;
        }
        public bool ContainsKey(object pKey)
        {
            return Contains(pKey);
        }
        public bool ContainsValue(object pValue)
        {
            foreach (DictionaryEntry entry in _lst)
            {
                // Unlike keys, values are compared through CompareWithIComparable, so two
                // separately boxed integers of the same value count as a match.
                if (CompareWithIComparable(entry.Value, pValue))
                    return true;
            }
            return false;
        }
        #endregion
        #region Add-Remove
        public void Add(object pKey, object pValue)
        {
            // Add never overwrites: if a matching key exists the call does nothing, whereas
            // assigning through the indexer replaces the value.
            if (!Contains(pKey))
                this[pKey] = pValue;
        }
        public void Remove(object pKey)
        {
            // Removes only the first matching entry and shifts later entries down one slot; a key
            // with no match leaves the table unchanged.
            int Code = pKey.GetHashCode();
            for (int I = 0; I < _lst.Count; I++)
            {
                if (((DictionaryEntry)_lst[I]).Key.GetHashCode() == Code)
                {
                    _lst.RemoveAt(I);
                    return;
                }
            }
        }
        public void Clear()
        {
            _lst.Clear();
        }
        #endregion
        #region Interfaces
        public bool IsSynchronized
        {
            get { return _lst.IsSynchronized; }
        }
        public void CopyTo(Array pArray, int pIndex)
        {
            // Copies the stored DictionaryEntry items, not bare keys, into the target array
            // starting at pIndex.
            _lst.CopyTo(pArray, pIndex);
        }
        public object SyncRoot
        {
            get { return _lst.SyncRoot; }
        }
        public IEnumerator GetEnumerator()
        {
            // Enumeration yields keys only, taken from a fresh Keys snapshot, so the table can be
            // changed inside a foreach without breaking the loop.
            return Keys.GetEnumerator();
        }

        #endregion
        #region Static Functions
        private static bool CompareWithIComparable(object p1, object p2)
        {
            // CompareTo is tried first. Comparing mismatched types, such as an int with a string,
            // makes CompareTo throw ArgumentException, which is swallowed so the check falls
            // through.
            if (p1 is IComparable && p2 is IComparable)
            {
                IComparable comp1 = p1 as IComparable;
                try
                {
                    if (comp1.CompareTo(p2) == 0)
                        return true;
                }
                catch (ArgumentException)
                {
                }
            }
            // Both operands are typed object, so this is reference equality; it also makes two
            // null values equal.
            if (p1 == p2)
                return true;
            return false;
        }
        #endregion
    }


    /// <summary>
    /// This class keeps track of all Key/Value pairs added and preserves this order.
    /// 
    /// This class can also be thought of as an extension to the KeyedCollection.
    /// </summary>
    public class ListHashTable<TKey, TValue>
    {
        /// <summary>
        /// Same insertion-ordered storage as the untyped table, but with typed pairs. KeyValuePair
        /// is a struct, so an update replaces the whole pair rather than editing it.
        /// </summary>
        private List<KeyValuePair<TKey, TValue>> _lst;

        #region Get/Set
        public TValue this[TKey pKey]
        {
            get
            {
                int Code = pKey.GetHashCode();
                foreach (KeyValuePair<TKey, TValue> Entry in _lst)
                {
                    if (Entry.Key.GetHashCode() == Code)
                        return Entry.Value;
                }
                // A missing key yields default(TValue), for example 0 for int or null for a
                // reference type.
                return default(TValue);
            }
            set
            {
                // For a reference-type TKey, a null key throws NullReferenceException here, as in
                // the other key scans.
                int Code = pKey.GetHashCode();
                for (int I = 0; I < Count; I++)
                {
                    if (_lst[I].Key.GetHashCode() == Code)
                    {
                        _lst[I] = new KeyValuePair<TKey, TValue>(pKey, value);
                        return;
                    }
                }
                _lst.Add(new KeyValuePair<TKey, TValue>(pKey, value));
            }
        }
        public int Count
        {
            get { return _lst.Count; }
        }
        /// <summary>
        /// List can't be changed
        /// </summary>
        public List<TKey> Keys
        {
            get
            {
                List<TKey> lstRet = new List<TKey>();
                foreach (KeyValuePair<TKey, TValue> entry in _lst)
                {
                    lstRet.Add(entry.Key);
                }
                return lstRet;
            }
        }
        /// <summary>
        /// List can't be changed
        /// </summary>
        public List<TValue> Values
        {
            get
            {
                List<TValue> lstRet = new List<TValue>();
                foreach (KeyValuePair<TKey, TValue> entry in _lst)
                {
                    lstRet.Add(entry.Value);
                }
                return lstRet;
            }
        }
        #endregion
        #region Construction

        public ListHashTable()
        {
            _lst = new List<KeyValuePair<TKey, TValue>>();
        }
        #endregion
        #region Contains
        public bool ContainsKey(TKey pKey)
        {
            int Code = pKey.GetHashCode();
            foreach (KeyValuePair<TKey, TValue> entry in _lst)
            {
                if (entry.Key.GetHashCode() == Code)
                    return true;
            }
            return false;
        }

        public bool ContainsValue(TValue pValue)
        {
            foreach (KeyValuePair<TKey, TValue> entry in _lst)
            {
                if (CompareWithIComparable(entry.Value, pValue))
                    return true;
            }
            return false;
        }
        #endregion
        #region Add-Remove
        public void Add(TKey pKey, TValue pValue)
        {
            // As in the untyped table, an existing matching key leaves the stored value untouched.
            if (!ContainsKey(pKey))
                this[pKey] = pValue;
        }
        public void Remove(TKey pKey)
        {
            int Code = pKey.GetHashCode();
            for (int I = 0; I < _lst.Count; I++)
            {
                if (_lst[I].Key.GetHashCode() == Code)
                {
                    _lst.RemoveAt(I);
                    return;
                }
            }
        }
        public void Clear()
        {
            _lst.Clear();
        }
        #endregion
        #region Interfaces
        public bool IsSynchronized
        {
            get
            {
                // Nothing in the class takes a lock; IsSynchronized reports false and SyncRoot is
                // the table itself, so any locking is left to callers.
                return false;
            }
        }
        public void CopyTo(KeyValuePair<TKey, TValue>[] pArray, int pIndex)
        {
            _lst.CopyTo(pArray, pIndex);
        }
        public object SyncRoot
        {
            get { return this; }
        }
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            // The list enumerator is boxed to the interface. It throws InvalidOperationException
            // if the table changes during the loop, unlike the untyped table's key snapshot.
            return (IEnumerator<KeyValuePair<TKey, TValue>>)_lst.GetEnumerator();
        }

        #endregion
        #region Static Functions
        /// <summary>
        /// Checks in order the typed IComparable&lt;T&gt;, the untyped IComparable, and then
        /// Equals; the first test that reports a match returns true.
        /// </summary>
        private static bool CompareWithIComparable<T>(T p1, T p2)
        {
            if (p1 is IComparable<T> && p2 is IComparable<T>)
            {
                IComparable<T> comp1 = p1 as IComparable<T>;
                if (comp1.CompareTo(p2) == 0)
                {
                    return true;
                }
            }
            if (p1 is IComparable && p2 is IComparable)
            {
                IComparable comp1 = p1 as IComparable;
                if (comp1.CompareTo(p2) == 0)
                {
                    return true;
                }
            }
            if (p1.Equals(p2))
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
