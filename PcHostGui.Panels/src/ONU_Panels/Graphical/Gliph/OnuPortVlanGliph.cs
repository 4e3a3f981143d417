/*
 * Shows an ONU template's ports in a left column and the VLAN domains they use in a right column,
 * with arrows linking the selected port to its VLANs, or the selected VLAN to its ports. Refresh
 * rebuilds every child gliph from the template: CreatePorts, CreateVlans and CreateConnections
 * fill parallel lists, and Layout places the columns by the current width and sets the height. A
 * primary click on a box selects it. A secondary click toggles, in the template itself, the link
 * between that box and the one selected in the other column, then redraws the connectors and
 * raises ConnectionsChanged.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.ONU_Templates;

namespace PcHostGui.Panels.ONU_Panels.Graphical.Gliph
{
    /// <summary>
    /// Root gliph: it has no parent, so its Bounds.Location is the absolute origin for every child,
    /// and DrawSingle paints nothing of its own.
    /// </summary>
    public class OnuPortVlanGliph : Gliph
    {
        /// <summary>
        /// These events are raised only after the selection or the template has been updated, so
        /// handlers can read SelectedPort, SelectedVlan and the template.
        /// </summary>
        public event EventHandler PortSelected;
        public event EventHandler VlanSelected;
        public event EventHandler ConnectionsChanged;

        private static readonly Font PORT_FONT = new Font(FontFamily.GenericSansSerif, (float)7.0);
        private static readonly Font VLAN_FONT = new Font(FontFamily.GenericSansSerif, (float)7.0);
        private static readonly Font HEADER_FONT = new Font(FontFamily.GenericSansSerif, (float)8.0);
        private static readonly Brush PORT_BG_BRUSH = new SolidBrush(Color.FromArgb(240, 240, 255));
        private static readonly Brush VLAN_BG_BRUSH = new SolidBrush(Color.FromArgb(255, 240, 240));
        private static readonly Brush HEADER_BRUSH = Brushes.Black;
        private static readonly Brush PORT_BRUSH = Brushes.Black;
        private static readonly Brush VLAN_BRUSH = Brushes.Black;
        private static readonly Brush ARROW_BRUSH = Brushes.Black;
        private static readonly Pen PORT_PEN = Pens.Black;
        private static readonly Pen VLAN_PEN = Pens.Black;
        private static readonly Pen CONNECTOR_PEN = Pens.Black;
        private static readonly Pen PORT_SELECTED_PEN = new Pen(Brushes.DarkBlue, (float)2.0);
        private static readonly Pen VLAN_SELECTED_PEN = new Pen(Brushes.DarkRed, (float)2.0);
        /// <summary>
        /// Layout also uses PORT_SIZE.Width to place the VLAN column, so the two widths are kept
        /// equal here.
        /// </summary>
        private static readonly Size PORT_SIZE = new Size(66, 20);
        private static readonly Size VLAN_SIZE = new Size(66, 20);

        private const int SPACE_BETWEEN_PORTS = 3;
        private const int SPACE_BETWEEN_VLANS = 3;
        private const int PORT_CORNER_RADIUS = 0;
        private const int VLAN_CORNER_RADIUS = 5;
        private const int ARROW_LENGTH = 4;
        private const int ARROW_HEIGHT = 3;
        /// <summary>
        /// The first box in each column starts at TOP_MARGIN + HEADER_HEIGHT + spacing = 4 + 15 + 3
        /// = 22.
        /// </summary>
        private const int TOP_MARGIN = 4;
        private const int LEFT_MARGIN = 8;
        private const int RIGHT_MARGIN = 8;
        private const int BOTTOM_MARGIN = 4;
        private const int HEADER_HEIGHT = 15;

        private TextGliph _portsHdr;
        private TextGliph _vlansHdr;
        /// <summary>
        /// Template whose ports and VLAN memberships are both shown and edited; when it is null,
        /// every build step returns early and the gliph stays empty.
        /// </summary>
        private OnuTemplate _t = null;

        /// <summary>
        /// Index i in _portRects and _portLbls matches _t.Ports[i]; index i in _vlanRects and
        /// _vlanLbls matches _vlanDomains[i].
        /// </summary>
        private List<RectangleGliph> _portRects = new List<RectangleGliph>();
        private List<TextGliph> _portLbls = new List<TextGliph>();
        private List<RectangleGliph> _vlanRects = new List<RectangleGliph>();
        private List<TextGliph> _vlanLbls = new List<TextGliph>();
        private List<HorizontalLineGliph> _lines = new List<HorizontalLineGliph>();
        /// <summary>
        /// _vlanDomains is replaced by a new sorted list on each CreateVlans; _forcedVlanDomains
        /// holds VIDs shown even when no port uses them.
        /// </summary>
        private List<ushort> _vlanDomains = new List<ushort>();
        private List<ushort> _forcedVlanDomains = new List<ushort>();

        /// <summary>
        /// Indexes into _portRects and _vlanDomains, with -1 meaning none. Every assignment that
        /// selects a box in one column sets the other to -1, so at most one column has a selection.
        /// </summary>
        private int _selectedPort = -1;
        private int _selectedVlan = -1;

        /// <summary>
        /// Only the headers are built here. Nothing else appears until Refresh runs, and Layout
        /// needs that first because it reads the last port box.
        /// </summary>
        public OnuPortVlanGliph(OnuTemplate pTemplate)
            : base(null)
        {
            _t = pTemplate;
            CreateHeaders();
        }

        /// <summary>
        /// Setting either selection clears the other and rebuilds the whole view.
        /// </summary>
        public int SelectedPort { get { return _selectedPort; } set { _selectedVlan = -1; _selectedPort = value; Refresh(); } }
        public int SelectedVlan { get { return _selectedVlan; } set { _selectedPort = -1; _selectedVlan = value; Refresh(); } }
        /// <summary>
        /// Returns the list from the latest rebuild; Refresh replaces it, so a reference a caller
        /// keeps does not follow later rebuilds.
        /// </summary>
        public List<ushort> VlanDomains { get { return _vlanDomains; } }
        /// <summary>
        /// Stores the caller's list itself, unsorted; CreateVlans sorts the combined result anyway.
        /// </summary>
        public List<ushort> ForcedVlanDomains { get { return _forcedVlanDomains; } set { _forcedVlanDomains = value; } }

        protected override void DrawSingle(Graphics pGraphics)
        {
        }

        /// <summary>
        /// Adds the VID to the forced list even if a port already uses it; a VID that is already
        /// forced is ignored and no refresh happens.
        /// </summary>
        public void AddVlanDomain(ushort pVlan)
        {
            if (!_forcedVlanDomains.Contains(pVlan))
            {
                _forcedVlanDomains.Add(pVlan);
                _forcedVlanDomains.Sort();

                Refresh();
            }
        }

        /// <summary>
        /// Only forced VIDs are removed. The VID is also stripped from every port, so the next
        /// CreateVlans finds no user of it and its box disappears.
        /// </summary>
        public void RemoveVlanDomain(ushort pVlan)
        {
            if (_forcedVlanDomains.Contains(pVlan))
            {
                _forcedVlanDomains.Remove(pVlan);
                foreach(OnuPortTemplate p in _t.Ports)
                {
                    p.PortVlan.RemoveVlan(pVlan);
                }

                Refresh();
            }
        }

        public void Refresh()
        {
            if (_t == null || _t.Ports.Count == 0)
            {
                return;
            }

            // The selected VLAN is saved by VID, before CreateVlans replaces the list, because
            // re-sorting can shift its index. For example, selecting 20 in [10,20] and then
            // forcing 15 moves it from index 1 to 2. If the VID is gone, IndexOf gives -1 and the
            // selection clears.
            int selectedVid = (_selectedVlan >= 0 && _selectedVlan < _vlanDomains.Count) ? _vlanDomains[_selectedVlan] : -1;
            // Children is emptied and refilled so drawing goes headers, boxes, labels over their
            // boxes, then connectors on top; click hit testing visits children in the same order.
            Children.Clear();
            CreatePorts();
            CreateVlans();
            if (selectedVid >= 0)
            {
                _selectedVlan = _vlanDomains.IndexOf((ushort)selectedVid);
            }
            // Connections need the final port and VLAN boxes and the restored VLAN index, so they
            // are built last.
            CreateConnections();

            Children.Add(_portsHdr);
            Children.Add(_vlansHdr);
            Children.AddRange(_portRects.ToArray());
            Children.AddRange(_portLbls.ToArray());
            Children.AddRange(_vlanRects.ToArray());
            Children.AddRange(_vlanLbls.ToArray());
            Children.AddRange(_lines.ToArray());

            Layout();
        }

        /// <summary>
        /// Only horizontal positions depend on the width; vertical ones come from the Create
        /// methods. With Bounds.Width 300, VLAN boxes start at 300 - 8 - 66 = 226, and connectors
        /// run from x 74 (the ports' right edge) to 226.
        /// </summary>
        public override void Layout()
        {
            if (_t == null || _t.Ports.Count == 0)
            {
                return;
            }

            int portLeft = LEFT_MARGIN;
            int vlanLeft = Bounds.Width - RIGHT_MARGIN - PORT_SIZE.Width;
            int portLineStart = portLeft + PORT_SIZE.Width;
            int vlanLineEnd = vlanLeft;

            _portsHdr.Bounds = new Rectangle(portLeft, _portsHdr.Bounds.Y, _portsHdr.Bounds.Width, _portsHdr.Bounds.Height);
            // The VLAN header copies the port header's Y and size, which CreateHeaders set to the
            // same values.
            _vlansHdr.Bounds = new Rectangle(vlanLeft, _portsHdr.Bounds.Y, _portsHdr.Bounds.Width, _portsHdr.Bounds.Height);

            foreach (RectangleGliph rg in _portRects)
            {
                rg.Bounds = new Rectangle(portLeft, rg.Bounds.Y, rg.Bounds.Width, rg.Bounds.Height);
            }

            foreach (TextGliph tg in _portLbls)
            {
                tg.Bounds = new Rectangle(portLeft, tg.Bounds.Y, tg.Bounds.Width, tg.Bounds.Height);
            }

            foreach (RectangleGliph rg in _vlanRects)
            {
                rg.Bounds = new Rectangle(vlanLeft, rg.Bounds.Y, rg.Bounds.Width, rg.Bounds.Height);
            }

            foreach (TextGliph tg in _vlanLbls)
            {
                tg.Bounds = new Rectangle(vlanLeft, tg.Bounds.Y, tg.Bounds.Width, tg.Bounds.Height);
            }

            foreach (HorizontalLineGliph h in _lines)
            {
                // Start and End are public fields, not properties, so their X can be set in place
                // on each line.
                h.Start.X = portLineStart;
                h.End.X = vlanLineEnd;
            }

            UpdateRectanglesForSelection();

            // Height follows the port column only. With 4 ports the last box ends at 22 + 3 * 23 +
            // 20 = 111, giving a height of 115.
            Bounds = new Rectangle(Bounds.X, Bounds.Y, Bounds.Width, _portRects[_portRects.Count - 1].Bounds.Bottom + BOTTOM_MARGIN);
        }

        /// <summary>
        /// Only the box at the selected index gets the thick coloured border; an index of -1
        /// matches no box.
        /// </summary>
        private void UpdateRectanglesForSelection()
        {
            for(int i = 0; i < _portRects.Count; i++)
            {
                if (i == _selectedPort)
                {
                    _portRects[i].BorderPen = PORT_SELECTED_PEN;
                }
                else
                {
                    _portRects[i].BorderPen = PORT_PEN;
                }
            }

            for (int i = 0; i < _vlanRects.Count; i++)
            {
                if (i == _selectedVlan)
                {
                    _vlanRects[i].BorderPen = VLAN_SELECTED_PEN;
                }
                else
                {
                    _vlanRects[i].BorderPen = VLAN_PEN;
                }
            }
        }

        private void CreateHeaders()
        {
            if (_t == null)
            {
                return;
            }

            _portsHdr = new TextGliph(this);
            _portsHdr.Text = "Ports:";
            _portsHdr.HorizontalAlignment = StringAlignment.Center;
            _portsHdr.VerticalAlignment = StringAlignment.Center;
            _portsHdr.Font = HEADER_FONT;
            _portsHdr.Brush = HEADER_BRUSH;
            _portsHdr.Bounds = new Rectangle(0, TOP_MARGIN, PORT_SIZE.Width, HEADER_HEIGHT);

            _vlansHdr = new TextGliph(this);
            _vlansHdr.Text = "VLAN Domains:";
            _vlansHdr.HorizontalAlignment = StringAlignment.Center;
            _vlansHdr.VerticalAlignment = StringAlignment.Center;
            _vlansHdr.Font = HEADER_FONT;
            _vlansHdr.Brush = HEADER_BRUSH;
            _vlansHdr.Bounds = new Rectangle(0, TOP_MARGIN, VLAN_SIZE.Width, HEADER_HEIGHT);
        }

        private void CreatePorts()
        {
            if (_t == null)
            {
                return;
            }

            _portRects.Clear();
            _portLbls.Clear();
            int top = TOP_MARGIN + HEADER_HEIGHT + SPACE_BETWEEN_PORTS;

            // One box and one label for each template port, stacked 23 pixels apart (20 high plus
            // a gap of 3).
            for (int i = 0; i < _t.Ports.Count; i++)
            {
                OnuPortVlanTemplate pv = _t.Ports[i].PortVlan;
                RectangleGliph rg = new RectangleGliph(this);

                rg.Bounds = new Rectangle(0, top, PORT_SIZE.Width, PORT_SIZE.Height);
                rg.BgBrush = PORT_BG_BRUSH;
                rg.BorderPen = PORT_PEN;
                rg.CornerRadius = PORT_CORNER_RADIUS;
                // Only the boxes get a click handler; the labels share the same bounds but have no
                // handler attached.
                rg.MouseDown += PortRect_MouseDown;
                _portRects.Add(rg);

                TextGliph tg = new TextGliph(this);
                // The label text comes from the port's NiceName.
                tg.Text = ((PortSettingsTemplate)pv).Port.NiceName;
                tg.HorizontalAlignment = StringAlignment.Center;
                tg.VerticalAlignment = StringAlignment.Center;
                tg.Font = PORT_FONT;
                // The label takes the box's bounds, so its centred text sits in the middle of the
                // box.
                tg.Bounds = _portRects[i].Bounds;
                tg.Brush = PORT_BRUSH;
                _portLbls.Add(tg);

                top += PORT_SIZE.Height + SPACE_BETWEEN_PORTS;
            }
        }

        private void CreateVlans()
        {
            if (_t == null)
            {
                return;
            }

            // Forced VIDs come first, then each VID any port uses, skipping duplicates, and the
            // result is sorted ascending. For example, forced {100} and port VIDs {10,100,20} give
            // [10,20,100].
            _vlanDomains = new List<ushort>();
            _vlanDomains.AddRange(_forcedVlanDomains);

            foreach (OnuPortTemplate p in _t.Ports)
            {
                OnuPortVlanTemplate pvt = p.PortVlan;

                foreach (OnuPortVlanTemplate.Vlan vlan in pvt.Vlans)
                {
                    if (!_vlanDomains.Contains(vlan.Vid))
                    {
                        _vlanDomains.Add(vlan.Vid);
                    }
                }
            }

            _vlanDomains.Sort();

            _vlanRects.Clear();
            _vlanLbls.Clear();
            int top = TOP_MARGIN + HEADER_HEIGHT + SPACE_BETWEEN_VLANS;

            foreach (ushort v in _vlanDomains)
            {
                RectangleGliph rg = new RectangleGliph(this);

                rg.Bounds = new Rectangle(0, top, VLAN_SIZE.Width, VLAN_SIZE.Height);
                rg.BgBrush = VLAN_BG_BRUSH;
                rg.BorderPen = VLAN_PEN;
                rg.CornerRadius = VLAN_CORNER_RADIUS;
                rg.MouseDown += VlanRect_MouseDown;
                _vlanRects.Add(rg);

                TextGliph tg = new TextGliph(this);
                tg.Text = v.ToString();
                tg.HorizontalAlignment = StringAlignment.Center;
                tg.VerticalAlignment = StringAlignment.Center;
                tg.Font = VLAN_FONT;
                tg.Bounds = rg.Bounds;
                tg.Brush = VLAN_BRUSH;
                _vlanLbls.Add(tg);

                top += VLAN_SIZE.Height + SPACE_BETWEEN_VLANS;
            }
        }

        /// <summary>
        /// Line X values stay 0 here and are filled in by Layout, so Layout must run afterwards.
        /// Each line is Straight, so it is one segment between the two box centres.
        /// </summary>
        private void CreateConnections()
        {
            if (_t == null)
            {
                return;
            }

            _lines.Clear();

            if (_selectedPort >= 0 && _selectedPort < _portRects.Count)
            {
                RectangleGliph port = _portRects[_selectedPort];
                OnuPortVlanTemplate pvt = _t.Ports[_selectedPort].PortVlan;
                // Centre Y of the port box; for the first port this is 22 + 20 / 2 = 32.
                int yPort = port.Bounds.Y + port.Bounds.Height / 2;

                foreach (OnuPortVlanTemplate.Vlan v in pvt.Vlans)
                {
                    ushort vid = v.Vid;
                    int vlanIndex = _vlanDomains.IndexOf(vid);

                    // A port VID that has no VLAN box gets no line.
                    if (vlanIndex >= 0)
                    {
                        RectangleGliph vlan = _vlanRects[vlanIndex];
                        int yVlan = vlan.Bounds.Y + vlan.Bounds.Height / 2;

                        HorizontalLineGliph h = new HorizontalLineGliph(this);
                        h.Start = new Point(0, yPort);
                        h.End = new Point(0, yVlan);
                        h.Straight = true;
                        h.ArrowAtStart = false;
                        // The arrowhead sits at the VLAN end, pointing away from the selected
                        // port.
                        h.ArrowAtEnd = true;
                        h.LinePen = CONNECTOR_PEN;
                        h.EndArrowHeight = ARROW_HEIGHT;
                        h.EndArrowLength = ARROW_LENGTH;
                        h.EndArrowBrush = ARROW_BRUSH;
                        _lines.Add(h);
                    }
                }
            }

            if (_selectedVlan >= 0 && _selectedVlan < _vlanRects.Count)
            {
                RectangleGliph vlan = _vlanRects[_selectedVlan];
                ushort vid = _vlanDomains[_selectedVlan];
                int yVlan = vlan.Bounds.Y + vlan.Bounds.Height / 2;

                for (int i = 0; i < _portRects.Count; i++)
                {
                    OnuPortVlanTemplate pvt = _t.Ports[i].PortVlan;

                    foreach (OnuPortVlanTemplate.Vlan v in pvt.Vlans)
                    {
                        if (v.Vid == vid)
                        {
                            RectangleGliph port = _portRects[i];
                            int yPort = port.Bounds.Y + port.Bounds.Height / 2;

                            HorizontalLineGliph h = new HorizontalLineGliph(this);
                            h.Start = new Point(0, yPort);
                            h.End = new Point(0, yVlan);
                            h.Straight = true;
                            // Here the arrowhead sits at the port end, pointing at each port that
                            // uses the selected VLAN.
                            h.ArrowAtStart = true;
                            h.ArrowAtEnd = false;
                            h.LinePen = CONNECTOR_PEN;
                            h.StartArrowHeight = ARROW_HEIGHT;
                            h.StartArrowLength = ARROW_LENGTH;
                            h.StartArrowBrush = ARROW_BRUSH;
                            _lines.Add(h);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Swaps only the connector gliphs: old lines are removed, and new ones are built and
        /// appended so they still draw last. The domain list and boxes stay as the last Refresh
        /// left them, so a VLAN box whose last port link was removed remains until the next
        /// Refresh. Changing Children here, during a click walk, ends that walk in
        /// Gliph.OnMouseDownRecursive.
        /// </summary>
        private void UpdateConnectorsForSelection()
        {
            foreach(Gliph g in _lines)
            {
                Children.Remove(g);
            }

            CreateConnections();
            Children.AddRange(_lines.ToArray());
        }

        private void PortRect_MouseDown(Gliph pSender, bool pPrimaryButton)
        {
            // The sender is matched by reference against the port boxes; any other gliph gives -1
            // and is ignored.
            int index = _portRects.IndexOf(pSender as RectangleGliph);

            if (index >= 0)
            {
                if (pPrimaryButton)
                {
                    _selectedPort = index;
                    _selectedVlan = -1;
                    UpdateConnectorsForSelection();
                    UpdateRectanglesForSelection();
                    // Layout is needed after UpdateConnectorsForSelection because the new lines
                    // still have X 0.
                    Layout();
                    OnPortSelected();
                }
                else
                {
                    // A secondary click toggles the selected VLAN on this port; with no VLAN
                    // selected it does nothing.
                    if (_selectedVlan >= 0 && _selectedVlan < _vlanDomains.Count)
                    {
                        _t.Ports[index].PortVlan.AddOrRemoveVlan(_vlanDomains[_selectedVlan]);
                        UpdateConnectorsForSelection();
                        Layout();
                        OnConnectionsChanged();
                    }
                }
            }
        }

        private void VlanRect_MouseDown(Gliph pSender, bool pPrimaryButton)
        {
            int index = _vlanRects.IndexOf(pSender as RectangleGliph);

            if (index >= 0)
            {
                if (pPrimaryButton)
                {
                    _selectedVlan = index;
                    _selectedPort = -1;
                    UpdateConnectorsForSelection();
                    UpdateRectanglesForSelection();
                    Layout();
                    OnVlanSelected();
                }
                else
                {
                    // A secondary click toggles this VLAN on the selected port; with no port
                    // selected it does nothing.
                    if (_selectedPort >= 0)
                    {
                        _t.Ports[_selectedPort].PortVlan.AddOrRemoveVlan(_vlanDomains[index]);
                        UpdateConnectorsForSelection();
                        Layout();
                        OnConnectionsChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Each event goes out with this gliph as sender and no data; nothing is raised when no
        /// handler is attached.
        /// </summary>
        private void OnPortSelected()
        {
            if (PortSelected != null)
            {
                PortSelected(this, EventArgs.Empty);
            }
        }

        private void OnVlanSelected()
        {
            if (VlanSelected != null)
            {
                VlanSelected(this, EventArgs.Empty);
            }
        }

        private void OnConnectionsChanged()
        {
            if (ConnectionsChanged != null)
            {
                ConnectionsChanged(this, EventArgs.Empty);
            }
        }
    }
}
