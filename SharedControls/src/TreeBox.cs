using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SharedControls
{
    /// <summary>
    /// One entry of a TreeBox: a text indented by its Level, with an object in Tag.
    /// </summary>
    public class TreeBoxItem
    {
        public string Text { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// Whether the item may be selected; clicking an unselectable item keeps the old
        /// selection.
        /// </summary>
        public bool Selectable { get; set; }

        /// <summary>
        /// Whether the item's children are shown.
        /// </summary>
        public bool Expanded { get; set; }

        /// <summary>
        /// Depth in the tree; each level indents the text by TreeBox.IndentWidth.
        /// </summary>
        public int Level { get; set; }

        public TreeBoxItem(string text, object tag, bool selectable, bool expanded, int level)
        {
            Text = text;
            Tag = tag;
            Selectable = selectable;
            Expanded = expanded;
            Level = level;
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// An owner-drawn list of TreeBoxItems with alternating row colours. SelectionReallyChanged is
    /// raised only when the selected index really changes (not when the same row is clicked
    /// again).
    /// </summary>
    public class TreeBox : ListBox
    {
        public delegate void SelectionReallyChangedHandler(TreeBox sender, int oldSelection, int newSelection);

        public const int IndentWidth = 12;

        private int lastSelectedIndex = -1;

        [Category("Behavior"), Description("Called when the selected row changes to another row.")]
        public event SelectionReallyChangedHandler SelectionReallyChanged;

        public TreeBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            RowBackColor1 = SystemColors.Window;
            RowBackColor2 = SystemColors.Window;
            SelectionBackColor = SystemColors.Highlight;
            SelectionForeColor = SystemColors.HighlightText;
        }

        [Category("Appearance")]
        public Color RowBackColor1 { get; set; }

        [Category("Appearance")]
        public Color RowBackColor2 { get; set; }

        [Category("Appearance")]
        public Color SelectionBackColor { get; set; }

        [Category("Appearance")]
        public Color SelectionForeColor { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
                return;

            bool selected = (e.State & DrawItemState.Selected) != 0;
            Color back = selected ? SelectionBackColor : (e.Index % 2 == 0 ? RowBackColor1 : RowBackColor2);
            Color fore = selected ? SelectionForeColor : ForeColor;
            using (Brush backBrush = new SolidBrush(back))
                e.Graphics.FillRectangle(backBrush, e.Bounds);

            object item = Items[e.Index];
            TreeBoxItem treeItem = item as TreeBoxItem;
            int indent = treeItem == null ? 0 : treeItem.Level * IndentWidth;
            Rectangle textBounds = new Rectangle(e.Bounds.X + 2 + indent, e.Bounds.Y, Math.Max(0, e.Bounds.Width - 2 - indent), e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, item.ToString(), Font, textBounds, fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);

            if ((e.State & DrawItemState.Focus) != 0)
                e.DrawFocusRectangle();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            TreeBoxItem item = SelectedIndex >= 0 ? Items[SelectedIndex] as TreeBoxItem : null;
            if (item != null && !item.Selectable)
            {
                // Unselectable rows give the selection back to the previous row.
                SelectedIndex = lastSelectedIndex < Items.Count ? lastSelectedIndex : -1;
                return;
            }

            base.OnSelectedIndexChanged(e);

            int old = lastSelectedIndex;
            lastSelectedIndex = SelectedIndex;
            if (old != lastSelectedIndex && SelectionReallyChanged != null)
                SelectionReallyChanged(this, old, lastSelectedIndex);
        }
    }
}
