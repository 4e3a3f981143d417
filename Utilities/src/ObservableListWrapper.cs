/*
 * Mirrors a non-generic IList as an observable collection and writes each edit made through the
 * collection back into that list. Sync rebuilds the collection from the list with change events
 * suspended, so listeners get one Reset at the end; the isSyncing flag keeps its Clear and Add
 * calls from altering the source list.
 */
using System.Collections.Generic;
using System.Collections;

namespace Utilities
{
    public class ObservableListWrapper<T> : SuspendableObservableCollection<T>
    {
        public IList SourceList { get; private set; }

        public ObservableListWrapper(IList sourceList) 
        {
            SourceList = sourceList;
            Sync();
        }

        private bool isSyncing = false;

        public void Sync()
        {
            isSyncing = true;
            SuspendChangeEvents();
            Clear();
            foreach (var item in SourceList)
                Add((T)item);
            ResumeChangeEvents();
            isSyncing = false;
        }

        protected override void InsertItem(int index, T item)
        {
            if (!isSyncing)
                SourceList.Insert(index, item);
            base.InsertItem(index, item);
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            // A move is applied to the source list as a remove at oldIndex and then an insert at
            // newIndex.
            object o = SourceList[oldIndex];
            SourceList.RemoveAt(oldIndex);
            SourceList.Insert(newIndex, o);
            base.MoveItem(oldIndex, newIndex);
        }

        protected override void ClearItems()
        {
            if (!isSyncing)
                SourceList.Clear();
            base.ClearItems();
        }

        protected override void RemoveItem(int index)
        {
            SourceList.RemoveAt(index);
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, T item)
        {
            SourceList[index] = item;
            base.SetItem(index, item);
        }
    }
}
