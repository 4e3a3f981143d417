using System.Windows;
using System.Windows.Controls;
using PcHostGui.Templates.ONU_Templates.IPN;

namespace PcHostGui.Panels.ONU_Panels.IPN
{
    /// <summary>
    /// WPF editor of an intelligent PON node's cross-connects: for the management path and each
    /// user EPON port, the network EPON port it is connected to (or none).
    /// </summary>
    public class OnuIpnCrossConnectControl : UserControl
    {
        private const int NetworkPorts = 4;
        private const int UserPorts = 4;

        private readonly Grid grid = new Grid();
        private OnuIpnCrossConnectTemplate dataTemplate;
        private bool updating;

        public OnuIpnCrossConnectControl()
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150) });
            Content = grid;
        }

        public OnuIpnCrossConnectTemplate DataTemplate
        {
            get { return dataTemplate; }
            set
            {
                dataTemplate = value;
                Revert();
            }
        }

        /// <summary>
        /// Shows the template's current connections again.
        /// </summary>
        public void Revert()
        {
            updating = true;
            grid.Children.Clear();
            grid.RowDefinitions.Clear();
            if (dataTemplate != null)
            {
                AddRow("Management:", dataTemplate.GetSingleManagementConnection(),
                    p => dataTemplate.SetSingleManagementConnection(p));
                for (byte user = 0; user < UserPorts; user++)
                {
                    byte userPort = user;
                    AddRow(string.Format("User EPON {0}:", user), dataTemplate.GetSingleUserConnection(user),
                        p => dataTemplate.SetSingleUserConnection(userPort, p));
                }
            }
            updating = false;
        }

        private void AddRow(string text, byte? current, System.Action<byte?> set)
        {
            int row = grid.RowDefinitions.Count;
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var label = new Label { Content = text };
            var combo = new ComboBox { Margin = new Thickness(2) };
            combo.Items.Add("(none)");
            for (int p = 0; p < NetworkPorts; p++)
                combo.Items.Add(string.Format("Network EPON {0}", p));
            combo.SelectedIndex = current.HasValue ? current.Value + 1 : 0;
            combo.SelectionChanged += (s, e) =>
            {
                if (!updating)
                    set(combo.SelectedIndex <= 0 ? (byte?)null : (byte)(combo.SelectedIndex - 1));
            };

            Grid.SetRow(label, row);
            Grid.SetRow(combo, row);
            Grid.SetColumn(combo, 1);
            grid.Children.Add(label);
            grid.Children.Add(combo);
        }
    }
}
