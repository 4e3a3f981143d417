using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PcHostGui
{
    /// <summary>
    /// A row of list boxes for picking an item out of a tree: the first list shows Items, and
    /// choosing an item that has children opens a list of its children to the right (titled by
    /// the children's Header). An item without children is a leaf.
    /// </summary>
    public class CascadingListBox : UserControl
    {
        /// <summary>
        /// One entry of the tree; Tag carries the caller's object.
        /// </summary>
        public class Item
        {
            public string Text { get; set; }
            public object Tag { get; set; }
            public Item Parent { get; set; }
            public ItemList Children { get; private set; }

            public Item(string text)
                : this(text, null)
            {
            }

            public Item(string text, object tag)
            {
                Text = text;
                Tag = tag;
                Children = new ItemList();
            }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// The items of one level, with the title shown above their list.
        /// </summary>
        public class ItemList : List<Item>
        {
            public string Header { get; set; }
        }

        private const int ColumnWidth = 160;

        private readonly FlowLayoutPanel columnsPanel = new FlowLayoutPanel();
        private readonly List<ListBox> lists = new List<ListBox>();
        private bool updating;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ItemList Items { get; private set; }

        public event EventHandler SelectedLeafItemChanged;

        public CascadingListBox()
        {
            Items = new ItemList();
            columnsPanel.Dock = DockStyle.Fill;
            columnsPanel.WrapContents = false;
            columnsPanel.AutoScroll = true;
            Controls.Add(columnsPanel);
            Size = new Size(500, 200);
        }

        /// <summary>
        /// The chosen item when it is a leaf, else null. Setting it opens the lists along its
        /// path (through Parent) and selects it; null clears the selection.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Item SelectedLeafItem
        {
            get
            {
                if (lists.Count == 0)
                    return null;
                Item item = lists[lists.Count - 1].SelectedItem as Item;
                return (item != null && item.Children.Count == 0) ? item : null;
            }
            set
            {
                var path = new List<Item>();
                for (Item i = value; i != null; i = i.Parent)
                    path.Insert(0, i);

                updating = true;
                try
                {
                    TruncateColumns(1);
                    lists[0].SelectedItem = null;
                    ItemList level = Items;
                    for (int depth = 0; depth < path.Count; depth++)
                    {
                        // An item whose path does not start in Items (a missing Parent) is
                        // looked up in the current level by reference.
                        if (!level.Contains(path[depth]))
                            break;
                        lists[depth].SelectedItem = path[depth];
                        if (path[depth].Children.Count == 0)
                            break;
                        AddColumn(path[depth].Children);
                        level = path[depth].Children;
                    }
                }
                finally
                {
                    updating = false;
                }
                OnSelectedLeafItemChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Rebuilds the lists from Items; the selection is cleared.
        /// </summary>
        public void Repopulate()
        {
            TruncateColumns(0);
            AddColumn(Items);
            OnSelectedLeafItemChanged(EventArgs.Empty);
        }

        private void TruncateColumns(int count)
        {
            while (lists.Count > count)
            {
                ListBox list = lists[lists.Count - 1];
                lists.RemoveAt(lists.Count - 1);
                Control column = list.Parent;
                columnsPanel.Controls.Remove(column);
                column.Dispose();
            }
        }

        private void AddColumn(ItemList items)
        {
            var column = new Panel { Width = ColumnWidth, Height = Math.Max(60, columnsPanel.ClientSize.Height - 6) };
            var header = new Label { Text = items.Header ?? "", Dock = DockStyle.Top, Height = 18 };
            var list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            foreach (Item item in items)
                list.Items.Add(item);
            list.SelectedIndexChanged += List_SelectedIndexChanged;
            column.Controls.Add(list);
            column.Controls.Add(header);
            columnsPanel.Controls.Add(column);
            lists.Add(list);
        }

        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating)
                return;

            ListBox list = (ListBox)sender;
            int index = lists.IndexOf(list);
            TruncateColumns(index + 1);

            Item item = list.SelectedItem as Item;
            if (item != null && item.Children.Count > 0)
                AddColumn(item.Children);

            OnSelectedLeafItemChanged(EventArgs.Empty);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            foreach (ListBox list in lists)
                list.Parent.Height = Math.Max(60, columnsPanel.ClientSize.Height - 6);
        }

        protected virtual void OnSelectedLeafItemChanged(EventArgs e)
        {
            if (SelectedLeafItemChanged != null)
                SelectedLeafItemChanged(this, e);
        }
    }
}
