using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Utilities
{
    /// <summary>
    /// This object extends the ListView with user sorting facilities.  Attach
    /// it to a list view and your clients can click on a column to have your
    /// ListView sorted based on that column.  You can also set the sorting
    /// property for each column based on whether yu want to sort dates, numbers,
    /// or strings.
    /// </summary>
    public class SortableWinformsListView : ListView
    {
        /// <summary>
        /// This is an internal class used by the SortableListView class to implement
        /// column-based sorting.  Users don't need to interface with this routine.
        /// </summary>
        private class ListViewColumnSorter : System.Collections.IComparer
        {
            private int                _columnToSort;
            private System.Windows.Forms.SortOrder _orderOfSort;
            private System.Collections.CaseInsensitiveComparer _objectCompare;
            private bool               _sortByTag;

            // to match a date: ^(\\d+)/(\\d+)/(\\d+)(.*)(\\d+):(\\d+):(\\d+)(.*)(AM|PM|am|pm)$
            // to match a number: ^(\\d+)$

            /// <summary>
            /// Initializes a new instance of the class with default values.
            /// </summary>
            public ListViewColumnSorter()
            {
                // Initialize the column to '0'.
                _columnToSort = 0;

                // Initialize the sort order to 'none'.
                _orderOfSort = System.Windows.Forms.SortOrder.None;

                // Initialize the CaseInsensitiveComparer object.
                _objectCompare = new System.Collections.CaseInsensitiveComparer();

                // Initialize textual sorting
                _sortByTag = false;
            }

            /// <summary>
            /// This method is inherited from the IComparer interface. It compares the two objects passed using a case by case comparison.
            /// </summary>
            public int Compare(object x, object y)
            {
                // Precedence: tags when SortByTag is on and both tags are the same non-string
                // IComparable type, then dates, then whole numbers, then case-insensitive text.
                int compareResult;
                System.Windows.Forms.ListViewItem listviewX, listviewY;

                // Cast the objects to be compared to ListViewItem objects.
                listviewX = (System.Windows.Forms.ListViewItem)x;
                listviewY = (System.Windows.Forms.ListViewItem)y;

                if (_sortByTag) {
                    object xtag = _columnToSort < listviewX.SubItems.Count ? listviewX.SubItems[_columnToSort].Tag : null;
                    object ytag = _columnToSort < listviewY.SubItems.Count ? listviewY.SubItems[_columnToSort].Tag : null;
                    // Null tags sort before non-null ones, and two nulls are equal.
                    if ((xtag == null) && (ytag == null)) { return 0; }
                    if ((xtag == null) && (ytag != null)) { return -1; }
                    if ((xtag != null) && (ytag == null)) { return 1; }

                    // String tags and tags of different types fall through to comparing the Text
                    // values.
                    if ((xtag.GetType() == ytag.GetType()) && (!(xtag is string)) && ((typeof(System.IComparable))
                        .IsAssignableFrom(xtag.GetType()))) {
                        return ((System.IComparable)xtag).CompareTo((System.IComparable)ytag);
                    }
                }

                // Get the text value (some subitems may be dates, numbers, or strings - they will come through as strings)
                string xtext = _columnToSort < listviewX.SubItems.Count ? listviewX.SubItems[_columnToSort].Text : string.Empty;
                string ytext = _columnToSort < listviewY.SubItems.Count ? listviewY.SubItems[_columnToSort].Text : string.Empty;

                // Both values must match the date pattern; DateTime.Parse uses the current
                // culture, so day/month order follows it. If only one side is a date, both are
                // compared as text.
                if (IsDate(xtext) && IsDate(ytext))
                {
                    // if both strings are dates, treat them as them
                    compareResult = System.DateTime.Compare(
                        System.DateTime.Parse(xtext), 
                        System.DateTime.Parse(ytext));
                }
                else if (IsNumber(xtext) && IsNumber(ytext)) {
                    // if both strings are whole numbers, treat them as numbers
                    string xnum = xtext.TrimStart('0');
                    string ynum = ytext.TrimStart('0');
                    compareResult = (xnum.Length != ynum.Length)
                        ? xnum.Length.CompareTo(ynum.Length)
                        : string.CompareOrdinal(xnum, ynum);
                }
                else
                {
                    // compare the two items as dumb strings
                    compareResult = _objectCompare.Compare(xtext, ytext);
                }

                // Calculate correct return value based on object comparison
                if (_orderOfSort == System.Windows.Forms.SortOrder.Ascending)
                {
                    // Ascending sort is selected, return typical result of compare operation
                    return compareResult;
                }
                else if (_orderOfSort == System.Windows.Forms.SortOrder.Descending)
                {
                    // Descending sort is selected, return negative result of compare operation
                    return (-compareResult);
                }
                else
                {
                    // Return '0' to indicate they are equal
                    return 0;
                }
            }

            /// <summary>
            /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
            /// </summary>
            public int SortColumn
            {
                set
                {
                    _columnToSort = value;
                }
                get
                {
                    return _columnToSort;
                }
            }

            /// <summary>
            /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
            /// </summary>
            public System.Windows.Forms.SortOrder Order
            {
                set
                {
                    _orderOfSort = value;
                }
                get
                {
                    return _orderOfSort;
                }
            }

            /// <summary>
            /// If true, only performs sorting on the .Tag property of columns
            /// </summary>
            public bool SortByTag
            {
                set
                {
                    _sortByTag = value;
                }
                get
                {
                    return _sortByTag;
                }
            }

            private static bool IsDate(string pStr)
            {
                // Requires numeric date parts separated by '/', a time with seconds, and an AM/PM
                // suffix at the end.
                return Regex.IsMatch(pStr, "^(\\d+)/(\\d+)/(\\d+)(.*)(\\d+):(\\d+):(\\d+)(.*)(AM|PM|am|pm)$");
            }

            private static bool IsNumber(string pStr)
            {
                // Digits only: signs, decimals and separators such as "-5" or "1,000" sort as
                // text.
                return Regex.IsMatch(pStr, "^(\\d+)$");
            }
        }

        private SortableWinformsListView.ListViewColumnSorter _sorter;

        /// <summary>
        /// Tag values must be the same non-string IComparable type to be compared directly;
        /// otherwise the Text is used.
        /// </summary>
        [Description("Whether or not to sort based on the ListViewSubItem Tag property rather than its Text Property"), Category("Behavior"), DefaultValue(false)]
        public bool SortByTag {
            get { return _sorter.SortByTag; }
            set { _sorter.SortByTag = value; }
        }

        /// <summary>
        /// Initialize the ListView control and its sorter
        /// </summary>
        public SortableWinformsListView()
        {
            // The sorter starts on column 0 with Order None, so assigning it does not reorder the
            // items.
            _sorter = new SortableWinformsListView.ListViewColumnSorter();

            // assign the item sorter
            this.ListViewItemSorter = _sorter;

            // attach the event handler for column clicked
            this.ColumnClick += new ColumnClickEventHandler(this.SortableListView_ColumnClick);
        }

        /// <summary>
        /// Called whenever the user clicks a column in the list view.
        /// Instigates a sort operation.
        /// </summary>
        private void SortableListView_ColumnClick(Object pSender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == _sorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (_sorter.Order == System.Windows.Forms.SortOrder.Ascending)
                {
                    _sorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
                else
                {
                    _sorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                _sorter.SortColumn = e.Column;
                // A newly clicked column always starts ascending.
                _sorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.Sort();
        }
    }
}
