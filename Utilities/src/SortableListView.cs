/*
 * Extends a list view so clicking a grid column header whose Tag is an IComparer sorts the items,
 * with an arrow template on the active header. Two keys are kept: the header clicked last sorts
 * first and the one before it breaks ties. Header clicks bubble to ColumnClick, which updates the
 * key fields, and Sort builds one comparer from them, wrapping for descending order and chaining
 * both keys, and sets it as the CustomSort of the default view of ItemsSource.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.ComponentModel;
using System.Collections;

namespace Utilities
{
    public class SortableListView : ListView
    {
        public SortableListView()
        {
            // Loads the styles before hooking clicks, so the arrow templates are in Resources when
            // the first sort needs them.
            LoadStyles();
            AddHandler(
                ButtonBase.ClickEvent,
                new RoutedEventHandler(ColumnClick)
            );
        }

        /// <summary>
        /// Primary sort key; null until the first click or SetSorting call.
        /// </summary>
        GridViewColumnHeader curHeader;
        ListSortDirection curDirection;
        /// <summary>
        /// Secondary key used only to break ties under the primary key.
        /// </summary>
        GridViewColumnHeader lastHeader;
        ListSortDirection lastDirection;

        public void SetSorting(GridViewColumnHeader primary, ListSortDirection primaryDirection, GridViewColumnHeader secondary, ListSortDirection secondaryDirection)
        {
            // Removes the arrow from the old primary header before it is replaced.
            if (curHeader != null)
            {
                lastHeader = curHeader;
                ClearLastHeaderTemplate();
            }

            // primary must be non-null, since ApplyCurHeaderTemplate reads its Column.
            curHeader = primary;
            curDirection = primaryDirection;
            lastHeader = secondary;
            lastDirection = secondaryDirection;

            ApplyCurHeaderTemplate();
            Sort();
        }

        public void SetSorting(GridViewColumnHeader header, ListSortDirection direction)
        {
            SetSorting(header, direction, null, ListSortDirection.Ascending);
        }

        void LoadStyles()
        {
            ResourceDictionary resources = new ResourceDictionary();
            resources.Source = new Uri("/Utilites;component/WpfHelpers/SortableListViewStyles.xaml", UriKind.Relative);
            Resources.MergedDictionaries.Add(resources);
        }

        void ColumnClick(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader header = e.OriginalSource as GridViewColumnHeader;
            // Headers without an IComparer in Tag, and the padding header past the last column,
            // are ignored.
            if (header != null
                && header.Tag is IComparer
                && header.Role != GridViewColumnHeaderRole.Padding)
            {
                // A new header starts Ascending; the same header toggles. Clicking Name twice
                // gives Name descending; then clicking Date gives Date ascending with Name
                // descending as tie-breaker.
                ListSortDirection dir = header != curHeader
                    ? ListSortDirection.Ascending
                    : curDirection == ListSortDirection.Ascending
                        ? ListSortDirection.Descending
                        : ListSortDirection.Ascending;

                if (header != curHeader)
                {
                    // The old primary becomes the secondary key and loses its arrow.
                    lastHeader = curHeader;
                    lastDirection = curDirection;
                    ClearLastHeaderTemplate();
                }

                curHeader = header;
                curDirection = dir;

                ApplyCurHeaderTemplate();
                Sort();
            }
        }

        void ApplyCurHeaderTemplate()
        {
            if (curDirection == ListSortDirection.Ascending)
                curHeader.Column.HeaderTemplate =
                    Resources["HeaderTemplateArrowUp"] as DataTemplate;
            else
                curHeader.Column.HeaderTemplate =
                    Resources["HeaderTemplateArrowDown"] as DataTemplate;
        }

        void ClearLastHeaderTemplate()
        {
            if (lastHeader != null)
            {
                lastHeader.Column.HeaderTemplate = null;
            }
        }

        void Sort()
        {
            IComparer primaryComparer = GetComparer(curHeader, curDirection);
            IComparer secondaryComparer = GetComparer(lastHeader, lastDirection);

            // No primary comparer clears CustomSort; with only a primary it is used alone.
            IComparer comparer = primaryComparer == null
                ? null
                : secondaryComparer == null
                    ? primaryComparer
                    : new CompoundComparer(primaryComparer, secondaryComparer);

            // The cast requires ItemsSource to have a ListCollectionView default view, as an IList
            // does.
            ListCollectionView collectionView = (ListCollectionView)CollectionViewSource.GetDefaultView(ItemsSource);
            collectionView.CustomSort = comparer;
            Items.Refresh();
        }

        static IComparer GetComparer(GridViewColumnHeader header, ListSortDirection dir)
        {
            if (header == null) return null;
            IComparer comparer = header.Tag as IComparer;
            // Descending order is made by negating the column comparer's result.
            if (comparer != null && dir == ListSortDirection.Descending)
            {
                comparer = new InverseComparer(comparer);
            }

            return comparer;
        }

        class CompoundComparer : IComparer
        {
            public IComparer Primary { get; private set; }
            public IComparer Secondary { get; private set; }

            public CompoundComparer(IComparer primary, IComparer secondary)
            {
                this.Primary = primary;
                this.Secondary = secondary;
            }

            public int Compare(object x, object y)
            {
                // The secondary comparer is called only when the primary reports a tie.
                var compare = Primary.Compare(x, y);
                if (compare == 0)
                {
                    compare = Secondary.Compare(x, y);
                }

                return compare;
            }
        }

        class InverseComparer : IComparer
        {
            public IComparer Comparer { get; private set; }

            public InverseComparer(IComparer comparer)
            {
                this.Comparer = comparer;
            }

            public int Compare(object x, object y)
            {
                return -Comparer.Compare(x, y);
            }
        }
    }

}
