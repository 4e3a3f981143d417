using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Utilities.Editors;

namespace SharedControls.MessageMutator
{
    /// <summary>
    /// The row editor of a list field in the message editor: an expand/collapse toggle for the
    /// element rows and a box with the number of elements (MinValue..MaxValue).
    /// </summary>
    internal class ListControl : UserControl
    {
        private readonly ToggleButton btnExpand;
        private readonly IntegerBox numCount;

        /// <summary>
        /// The list field this control edits, with its count field editor.
        /// </summary>
        public ListTagData ListTagData { get; set; }

        /// <summary>
        /// Raised when the number of elements is changed.
        /// </summary>
        public event EventHandler ValueChanged;

        public event RoutedEventHandler ExpandClicked;
        public event RoutedEventHandler CollapseClicked;

        public ListControl()
        {
            btnExpand = new ToggleButton() { Content = "-", Width = 20, Height = 20, IsChecked = true, Margin = new Thickness(0, 0, 4, 0) };
            btnExpand.Checked += (s, e) =>
            {
                btnExpand.Content = "-";
                if (ExpandClicked != null) ExpandClicked(this, e);
            };
            btnExpand.Unchecked += (s, e) =>
            {
                btnExpand.Content = "+";
                if (CollapseClicked != null) CollapseClicked(this, e);
            };
            numCount = new IntegerBox() { MinWidth = 60, MinValue = 0, MaxValue = 65535 };
            numCount.ValueChanged += (s, e) =>
            {
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            };

            StackPanel panel = new StackPanel() { Orientation = Orientation.Horizontal };
            panel.Children.Add(btnExpand);
            panel.Children.Add(new TextBlock() { Text = "Count:", VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 4, 0) });
            panel.Children.Add(numCount);
            Content = panel;
        }

        /// <summary>
        /// The number of elements.
        /// </summary>
        public decimal Value
        {
            get { return numCount.Value; }
            set { numCount.Value = value; }
        }

        public decimal MinValue
        {
            get { return numCount.MinValue; }
            set { numCount.MinValue = value; }
        }

        public decimal MaxValue
        {
            get { return numCount.MaxValue; }
            set { numCount.MaxValue = value; }
        }
    }
}
