using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Utilities.Editors
{
    /// <summary>
    /// WPF editor for a MAC address: a text box plus a "..." button that offers the addresses of a
    /// selection tree (e.g. OLT / ONU / link MACs) as a menu.
    /// </summary>
    public class MacAddressEditor : UserControl
    {
        private readonly DockPanel panel = new DockPanel();
        private readonly TextBox text = new TextBox() { MinWidth = 110 };
        private readonly Button btnSelect = new Button() { Content = "...", Margin = new Thickness(2, 0, 0, 0) };
        private ValueGetter<IEnumerable<SelectionTreeNode<MacAddress>>> selectors;
        private MacAddress value = new MacAddress();

        public event EventHandler ValueChanged;

        public MacAddressEditor()
        {
            DockPanel.SetDock(btnSelect, Dock.Right);
            panel.Children.Add(btnSelect);
            panel.Children.Add(text);
            Content = panel;
            text.Text = value.ToString();
            btnSelect.Visibility = Visibility.Collapsed;
            btnSelect.Click += (s, e) => ShowSelectors();
            text.LostKeyboardFocus += (s, e) => Commit();
            text.KeyDown += (s, e) => { if (e.Key == System.Windows.Input.Key.Enter) Commit(); };
        }

        public MacAddress Value
        {
            get { return value; }
            set
            {
                this.value = value;
                text.Text = value == null ? "" : value.ToString();
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sets where the "..." menu takes its addresses from; it is asked each time the menu opens.
        /// </summary>
        public void SetSelectors(ValueGetter<IEnumerable<SelectionTreeNode<MacAddress>>> getter)
        {
            selectors = getter;
            btnSelect.Visibility = getter == null ? Visibility.Collapsed : Visibility.Visible;
        }

        private void ShowSelectors()
        {
            IEnumerable<SelectionTreeNode<MacAddress>> nodes = selectors == null ? null : selectors();
            if (nodes == null || !nodes.Any())
                return;
            ContextMenu menu = SelectionTreeNodeToMenuConverter<MacAddress>.Menuize(nodes, mac => Value = mac);
            menu.PlacementTarget = btnSelect;
            menu.IsOpen = true;
        }

        private void Commit()
        {
            string old = value == null ? "" : value.ToString();
            if (text.Text.Trim() == old)
                return;
            try
            {
                Value = MacAddress.Parse(text.Text.Trim());
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException)
            {
                text.Text = old;
            }
        }
    }
}
