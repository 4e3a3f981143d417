/*
 * Dialog that edits an OLT connection's Ethernet, Comtrol and serial settings, optionally with a
 * system name, and keeps a most-recent-first list of OLT addresses. The constructor fills the
 * controls from a default ConnectionInfo, then builds the host-address menu and the OLT-history
 * menu. The explicitConnectionInfoSet flag stops the OLT-history builder, which reruns whenever
 * OltIPHistory is assigned, from overwriting an address set through ConnectionInfo. Callers read
 * ConnectionInfo or NamedConnectionInfo back after the dialog closes, and an OK click moves the
 * chosen OLT address to the front of the caller's history list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using OltCommunicationLib;
using Utilities;
using Utilities.Editors;

namespace SharedControls
{
    /// <summary>
    /// Interaction logic for ConnectionSetupWindow.xaml
    /// </summary>
    public partial class ConnectionSetupWindow : Window
    {
        private const int DefaultMaxOltIPHistorySize = 8;

        /// <summary>
        /// After OltIPHistory is assigned this is the caller's own list, so the reordering done on
        /// OK is visible to that caller.
        /// </summary>
        private IList<IpAddress> oltIPHistory = new List<IpAddress>();

        /// <summary>
        /// The host builder only runs in the constructor, before the ConnectionInfo setter can run,
        /// so in practice this flag guards the OLT box.
        /// </summary>
        private bool explicitConnectionInfoSet;
        
        public bool IsSystemNameVisible
        {
            // IsVisible is WPF's rendered visibility, so this reads false before the window is
            // shown, even after being set true.
            get { return gridName.IsVisible; }
            set { gridName.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }
        public string SystemName
        {
            // Empty text maps to null and null maps to empty text, so a null name round-trips.
            get { return (txtName.Text == "" ? null : txtName.Text); }
            set { txtName.Text = value ?? ""; }
        }

        public ConnectionInfo ConnectionInfo
        {
            get
            {
                // Each read builds a fresh object from the controls, so changes to the returned
                // object do not reach the dialog.
                return GetConnectionInfoFromControls<ConnectionInfo>();
            }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                explicitConnectionInfoSet = true; //dont want to set the default settings after the explicit ones
                SetControlsToConnectionInfo(value);
            }
        }
        public NamedConnectionInfo NamedConnectionInfo
        {
            get
            {
                NamedConnectionInfo nci = GetConnectionInfoFromControls<NamedConnectionInfo>();
                nci.SystemName = SystemName;
                return nci;
            }
            set
            {
                // A null value throws here, before value.SystemName is read.
                ConnectionInfo = value;
                SystemName = value.SystemName;
                IsSystemNameVisible = true;
            }
        }

        public IList<IpAddress> OltIPHistory
        {
            get { return oltIPHistory; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                oltIPHistory = value;
                // Rebuilds the OLT menu from the new list; the OLT box takes the first entry only
                // if ConnectionInfo was not set earlier.
                InitilizeOltDropdown();
            }
        }
        public int MaxOltIPHistorySize { get; set; }
            
        private ContextMenu cxtHost, cxtOlt;
        
        public ConnectionSetupWindow() : this("Add OLT Connection") { }

        public ConnectionSetupWindow(string title)
        {
            InitializeComponent();
            Title = title;

            MaxOltIPHistorySize = DefaultMaxOltIPHistorySize;
            SetControlsToConnectionInfo(new ConnectionInfo()); //init controls to some default settings
            InitilizeHostDropdown();
            InitilizeOltDropdown();
        }

        private void InitilizeHostDropdown()
        {
            cxtHost = new ContextMenu();
            cxtHost.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
            foreach (IpAddress ip in HostAddressFinder.GetAllHostIPs())
            {
                MenuItem mi = new MenuItem() { Header = ip };
                mi.Click += (sender, e) => ipBoxHost.Value = (IpAddress)((MenuItem)sender).Header;
                cxtHost.Items.Add(mi);
            }

            if (!explicitConnectionInfoSet)
            {
                ipBoxHost.Value = HostAddressFinder.GetDefaultHostIP();
            }

            // With no addresses the dropdown button is disabled instead of opening an empty menu.
            btnHostIP.IsEnabled = cxtHost.Items.Count > 0;
        }

        private void InitilizeOltDropdown()
        {
            cxtOlt = new ContextMenu();
            cxtOlt.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
            foreach (IpAddress ip in OltIPHistory)
            {
                MenuItem mi = new MenuItem() { Header = ip };
                mi.Click += (sender, e) => ipBoxOlt.Value = (IpAddress)((MenuItem)sender).Header;
                cxtOlt.Items.Add(mi);
            }

            if (!explicitConnectionInfoSet && OltIPHistory.Count > 0)
            {
                ipBoxOlt.Value = OltIPHistory[0];
            }

            btnOltIP.IsEnabled = cxtOlt.Items.Count > 0;
        }

        /// <summary>
        /// The selected tab index is cast straight to ConnectionType, so the tab order must follow
        /// the enum order. A new T must have non-null Ethernet, Comtrol and Serial parts. All three
        /// parts are filled whichever tab is selected.
        /// </summary>
        private T GetConnectionInfoFromControls<T>() where T : ConnectionInfo, new()
        {
            T info = new T();
            info.Type = (ConnectionType)tabsMain.SelectedIndex;
            info.Ethernet.HostIP = ipBoxHost.Value;
            info.Ethernet.HostPort = (int)numHostPort.Value;
            info.Ethernet.OltIP = ipBoxOlt.Value;
            info.Ethernet.OltPort = (int)numOltPort.Value;

            info.Comtrol.IP = ipComtrol.Value;
            info.Comtrol.Port = (int)numComtrolPort.Value;

            info.Serial.Port = (int)numComPort.Value;
            info.Serial.BaudRate = (int)numBaudRate.Value;

            return info;
        }

        private void SetControlsToConnectionInfo(ConnectionInfo cinf)
        {
            // Inverse of GetConnectionInfoFromControls: the enum value picks the tab by index.
            tabsMain.SelectedIndex = (int)cinf.Type;
            ipBoxHost.Value = cinf.Ethernet.HostIP;
            numHostPort.Value = cinf.Ethernet.HostPort;
            ipBoxOlt.Value = cinf.Ethernet.OltIP;
            numOltPort.Value = cinf.Ethernet.OltPort;

            ipComtrol.Value = cinf.Comtrol.IP;
            numComtrolPort.Value = cinf.Comtrol.Port;

            numComPort.Value = cinf.Serial.Port;
            numBaudRate.Value = cinf.Serial.BaudRate;
        }
        
        private void OKButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();

            // Example: history [A, B, C] with B chosen becomes [B, A, C]. With a maximum of 2 and
            // D chosen, [D, A, B, C] is trimmed from the end to [D, A]. A maximum of zero or below
            // leaves the list empty.
            IpAddress oltIp = ipBoxOlt.Value;
            if (OltIPHistory.Contains(oltIp)) { OltIPHistory.Remove(oltIp); }
            OltIPHistory.Insert(0, oltIp);

            while (OltIPHistory.Count > MaxOltIPHistorySize)
                OltIPHistory.RemoveAt(OltIPHistory.Count - 1);
        }
        private void CancelButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        private void HostIPDropdownClick(object sender, RoutedEventArgs e)
        {
            cxtHost.IsOpen = true;
        }
        private void OltIPDropdownClick(object sender, RoutedEventArgs e)
        {
            cxtOlt.IsOpen = true;
        }

        
    }
}
