using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
    /// <summary>
    /// WPF view of the OLT's Green PON (optical power save) settings, one line per EPON port.
    /// </summary>
    public class OltGreenPonControl : UserControl
    {
        private readonly ListBox listPorts = new ListBox();
        private OltGreenPonTemplate dataTemplate;

        public OltGreenPonControl()
        {
            Content = listPorts;
        }

        public OltGreenPonTemplate DataTemplate
        {
            get { return dataTemplate; }
            set
            {
                dataTemplate = value;
                Revert();
            }
        }

        /// <summary>
        /// The state manager of the OLT; kept for the views that follow the network.
        /// </summary>
        public StateManager StateManager { get; set; }

        /// <summary>
        /// Shows the template's current values again.
        /// </summary>
        public void Revert()
        {
            listPorts.Items.Clear();
            if (dataTemplate == null)
                return;
            int port = 0;
            foreach (OltPortGreenPonTemplate portTemplate in dataTemplate.PortTemplates.ToList())
            {
                listPorts.Items.Add(new TextBlock { Text = string.Format("EPON {0}: {1}", port++, portTemplate.Data.Value), Margin = new Thickness(2) });
            }
        }
    }
}
