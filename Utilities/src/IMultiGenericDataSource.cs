using System;

namespace Utilities
{
    /// <summary>
    /// A IGenericDataSource provides an interface between a GenericListBox,
    /// GenericStreamLibrary, or GenericAssignStreamsDlg and the parent.  
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IMultiGenericDataSource<T> where T : System.ICloneable
    {
        /// <summary>
        /// there are lots of methods that mess with items in bulk.  They should check this method
        /// to see if it is OK to do so.  A stream library for instance should always return
        /// false because they aren't moveable.  The Stream lib will use this to determine
        /// which icons to display.
        /// </summary>
        bool ItemsMoveable { get; }

        /// <summary>
        /// Index arguments to the other members are expected to fall in 0 to Count - 1.
        /// </summary>
        int Count
        {
            get;
        }

        /// <summary>
        /// This gets and item at an index.  You should never see a null item on the
        /// listbox - if there is nothing at an index, add new does it.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        T GetItem(int index);

        /// <summary>
        /// This looks for an item in the list and returns its index, or -1
        /// if it isn't there.  This is used with init commands to find a specific
        /// setup to do unmods on or for cases where we need to lookup an option.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        int IndexOf(T value);

        /// <summary>
        /// This is called when a value is modified.  The parent is responsible for
        /// making sure the resulting item is unique and sensitive to the constraints
        /// that you are using.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        int Modify(int index, T newValue);

        /// <summary>
        /// This adds an item.  The resulting item may be different if the datasource
        /// is looking for unique items.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        int Add(T value);

        /// <summary>
        /// Duplicates the item at the target index, named the same with an
        /// appended number.  It will return the index for the list to scrollto,
        /// and the parent is responsible for adding the number.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        int Duplicate(int index);

        /// <summary>
        /// This removes the item at the provided index.  It returns
        /// whether or not that operation succeeded, and whether or not
        /// the selection moves - it should only move if the selected
        /// index is the last item in the list.  This only allows one
        /// item select at a time. Multi selection is disallowed.
        /// If all items are removed, it will return true and the
        /// concrete classes should still raise the changed event.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        bool Remove(int index);

        /// <summary>
        /// Both return the item's new index so the list can keep that item selected.
        /// </summary>
        int MoveUp(int index);
        int MoveDown(int index);

        /// <summary>
        /// This is called when the user clicks the 'default' or 'default all' button.  Not
        /// all implementing classes will have a default item, or maybe they want their default
        /// to be based on other things.  This is up to the parent to determine.
        /// </summary>
        /// <returns></returns>
        T CreateDefault();
    }
}
