/*
 * Modeless picker that lists every link in a network map and, once closed with a selection, opens
 * an OAM debug window for that link. Show builds the window and hooks its Closed event. On close
 * it looks up the link's OLT, and that OLT's communication object, in the map. OK and double-click
 * close the window only when a list item is selected. Cancel, or closing without a committed
 * selection, leaves SelectedLink null, so nothing opens.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Utilities;
using Ixnedex.Utils.Internal;

namespace SharedControls.OamDebug
{
    /// <summary>
    /// Interaction logic for OamDebugSelectLinkWindow.xaml
    /// </summary>
    public partial class OamDebugSelectLinkWindow : Window
    {
        public static void Show(HostNetworkMap map)
        {
            OamDebugSelectLinkWindow win = new OamDebugSelectLinkWindow(map.Network);
            // Lets this WPF window take keyboard input when it is opened modeless from a Windows
            // Forms host.
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(win);

            win.Closed += (sender, e) => {
                if (win.SelectedLink == null) return;
                
                NetworkMapOlt nmo = map.GetOltForLink(win.SelectedLink);
                OamDebugMainWindow oamWin = new OamDebugMainWindow(map.OltComms[nmo], win.SelectedLink, nmo);
                System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(oamWin);
                oamWin.Show();
            };
            win.Show();
        }

        public SuspendableObservableCollection<OamDebugSelectLinkEntry> Entries { get; private set; }
        public MacAddress SelectedLink { get; private set; }

        
        public OamDebugSelectLinkWindow(NetworkMap netMap)
        {
            Entries = new SuspendableObservableCollection<OamDebugSelectLinkEntry>();
            SelectedLink = null;

            InitializeComponent();
            Icon = Ixnedex.Resources.Common.Icons.Magnifier;
            LoadNetworkMap(netMap);
        }

        private void LoadNetworkMap(NetworkMap netMap)
        {
            // Change events are held back while the nested loops add one entry per link, then
            // resumed.
            Entries.SuspendChangeEvents();
            Entries.Clear();

            // Walks OLT, then EPON, then ONU, then link; the EPON port becomes the entry's
            // PonIndex.
            foreach (NetworkMapOlt nmo in netMap.Olts)
                foreach (NetworkMapEpon nme in nmo.Epons)
                    foreach (NetworkMapOnu nmo2 in nme.Onus)
                        foreach (NetworkMapLink link in nmo2.Links)
                            Entries.Add(new OamDebugSelectLinkEntry(link.Mac, nmo2.Mac, nme.EponPort, nmo.Mac));

            Entries.ResumeChangeEvents();
        }
        
        private void ListItemDoubleClicked(object sender, MouseButtonEventArgs e)
        {
            if (CommitSelection()) {
                Close();
            }
        }
        private void OKClicked(object sender, RoutedEventArgs e)
        {
            if (CommitSelection()) {
                Close();
            }
        }
        private void CancelClicked(object sender, RoutedEventArgs e)
        {
            SelectedLink = null;
            Close();
        }


        private bool CommitSelection()
        {
            OamDebugSelectLinkEntry sel = lstMain.SelectedItem as OamDebugSelectLinkEntry;
            // Returns false with nothing selected, so the caller keeps the window open.
            if (sel == null) { return false; }

            SelectedLink = sel.LinkMac;
            return true;
        }
    }
}
