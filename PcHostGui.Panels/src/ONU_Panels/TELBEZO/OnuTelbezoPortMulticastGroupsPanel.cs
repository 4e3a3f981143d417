/*
 * Edits a port's list of multicast groups held in a template: the list view shows one row per
 * group, and the inputs below it build a candidate group that a single button adds or deletes.
 * RevertWidgetsGui rebuilds the rows from the template's Groups in order and stores each group in
 * its row's Tag. The add, delete and selection code rely on rows and Groups sharing the same
 * indices. Every input change compares the candidate with the stored groups to set the button
 * text, while a new combo choice shows the matching inputs and, unless _suspendEvents is set,
 * retypes all groups. When built with a template, the widgets exist only after FinishConstruction
 * runs.
 */
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using System.Globalization;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    public class OnuTelbezoPortMulticastGroupsPanel : TemplatedControl
    {
        #region Constructor

        /// <summary>
        /// The parameterless constructor builds the widgets at once. The template constructor
        /// defers that to FinishConstruction.
        /// </summary>
        public OnuTelbezoPortMulticastGroupsPanel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the template; no widget exists until FinishConstruction calls
        /// InitializeComponent, so nothing may touch a control before then.
        /// </summary>
        public OnuTelbezoPortMulticastGroupsPanel(OnuTelbezoPortMulticastGroupsTemplate pTemplate)
        {
            _t = pTemplate;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
            // This selects the first classification type, so the type-to-enum casts never see -1
            // at start.
            _suspendEvents = true;
            _comboType.SelectedIndex = 0;
            _suspendEvents = false;
        }

        #endregion //Constructor

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is released only on an explicit Dispose, and the base call
            // runs on both paths.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Construction

        /// <summary>
        /// Creates, places and wires every widget. Both spinners run from 0 to 4095, so their
        /// values always fit the ushort casts in GetCurrentGroup. The VLAN and SA panels start
        /// hidden until a type selection shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this._lstMain = new System.Windows.Forms.ListView();
            this._colUserId = new System.Windows.Forms.ColumnHeader();
            this._colDa = new System.Windows.Forms.ColumnHeader();
            this._colVid = new System.Windows.Forms.ColumnHeader();
            this._colSa = new System.Windows.Forms.ColumnHeader();
            this._lblTop = new System.Windows.Forms.Label();
            this._lnkLblClr = new System.Windows.Forms.LinkLabel();
            this._btnAddDel = new System.Windows.Forms.Button();
            this._lblUserId = new System.Windows.Forms.Label();
            this._lblUserHex = new System.Windows.Forms.Label();
            this._spinUserId = new SharedControls.SpinnerWithUnits();
            this._lblDa = new System.Windows.Forms.Label();
            this._pnlVid = new System.Windows.Forms.Panel();
            this._lblVidHex = new System.Windows.Forms.Label();
            this._spinVid = new SharedControls.SpinnerWithUnits();
            this._lblVid = new System.Windows.Forms.Label();
            this._pnlSa = new System.Windows.Forms.Panel();
            this._macSa = new Utilities.MacAddrControl();
            this._lblSa = new System.Windows.Forms.Label();
            this._lblType = new System.Windows.Forms.Label();
            this._comboType = new System.Windows.Forms.ComboBox();
            this._macDa = new Utilities.MacAddrControl();
            this._pnlVid.SuspendLayout();
            this._pnlSa.SuspendLayout();
            this.SuspendLayout();
            //
            // _lstMain
            //
            this._lstMain.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this._lstMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._colUserId,
            this._colDa,
            this._colVid,
            this._colSa});
            this._lstMain.FullRowSelect = true;
            this._lstMain.HideSelection = false;
            this._lstMain.Location = new System.Drawing.Point(8, 56);
            this._lstMain.MultiSelect = false;
            this._lstMain.Name = "_lstMain";
            this._lstMain.Size = new System.Drawing.Size(480, 240);
            this._lstMain.TabIndex = 2;
            this._lstMain.View = System.Windows.Forms.View.Details;
            this._lstMain.SelectedIndexChanged += new System.EventHandler(this._lstMain_SelectedIndexChanged);
            //
            // _colUserId
            //
            this._colUserId.Text = "User ID";
            this._colUserId.Width = 84;
            //
            // _colDa
            //
            this._colDa.Text = "Destination Address";
            this._colDa.Width = 124;
            //
            // _colVid
            //
            this._colVid.Text = "VLAN ID";
            this._colVid.Width = 80;
            //
            // _colSa
            //
            this._colSa.Text = "Source Address";
            this._colSa.Width = 117;
            //
            // _lblTop
            //
            this._lblTop.Location = new System.Drawing.Point(8, 36);
            this._lblTop.Name = "_lblTop";
            this._lblTop.Size = new System.Drawing.Size(188, 20);
            this._lblTop.TabIndex = 0;
            this._lblTop.Text = "Multicast Groups";
            this._lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // _lnkLblClr
            //
            this._lnkLblClr.ActiveLinkColor = System.Drawing.Color.Green;
            this._lnkLblClr.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this._lnkLblClr.Location = new System.Drawing.Point(316, 36);
            this._lnkLblClr.Name = "_lnkLblClr";
            this._lnkLblClr.Size = new System.Drawing.Size(172, 20);
            this._lnkLblClr.TabIndex = 1;
            this._lnkLblClr.TabStop = true;
            this._lnkLblClr.Text = "Clear All Groups";
            this._lnkLblClr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._lnkLblClr.VisitedLinkColor = System.Drawing.Color.Blue;
            this._lnkLblClr.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._lnkLblClr_LinkClicked);
            //
            // _btnAddDel
            //
            this._btnAddDel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this._btnAddDel.Location = new System.Drawing.Point(272, 300);
            this._btnAddDel.Name = "_btnAddDel";
            this._btnAddDel.Size = new System.Drawing.Size(80, 20);
            this._btnAddDel.TabIndex = 5;
            this._btnAddDel.Text = "Delete";
            this._btnAddDel.Click += new System.EventHandler(this._btnAddDel_Click);
            //
            // _lblUserId
            //
            this._lblUserId.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this._lblUserId.Location = new System.Drawing.Point(8, 300);
            this._lblUserId.Name = "_lblUserId";
            this._lblUserId.Size = new System.Drawing.Size(56, 20);
            this._lblUserId.TabIndex = 0;
            this._lblUserId.Text = "User ID:";
            this._lblUserId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // _lblUserHex
            //
            this._lblUserHex.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this._lblUserHex.Location = new System.Drawing.Point(64, 300);
            this._lblUserHex.Name = "_lblUserHex";
            this._lblUserHex.Size = new System.Drawing.Size(16, 20);
            this._lblUserHex.TabIndex = 0;
            this._lblUserHex.Text = "0x";
            this._lblUserHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // _spinUserId
            //
            this._spinUserId.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this._spinUserId.Hexadecimal = true;
            this._spinUserId.Location = new System.Drawing.Point(80, 300);
            this._spinUserId.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this._spinUserId.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spinUserId.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spinUserId.Name = "_spinUserId";
            this._spinUserId.Size = new System.Drawing.Size(56, 20);
            this._spinUserId.TabIndex = 3;
            this._spinUserId.ThousandsSeparator = true;
            this._spinUserId.UnitsLabelWidth = 0;
            this._spinUserId.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spinUserId.ValueChanged += new System.EventHandler(this._spinUserId_ValueChanged);
            //
            // _lblDa
            //
            this._lblDa.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this._lblDa.Location = new System.Drawing.Point(140, 300);
            this._lblDa.Name = "_lblDa";
            this._lblDa.Size = new System.Drawing.Size(24, 20);
            this._lblDa.TabIndex = 0;
            this._lblDa.Text = "DA:";
            this._lblDa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // _pnlVid
            //
            this._pnlVid.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this._pnlVid.Controls.Add(this._lblVidHex);
            this._pnlVid.Controls.Add(this._spinVid);
            this._pnlVid.Controls.Add(this._lblVid);
            this._pnlVid.Location = new System.Drawing.Point(8, 324);
            this._pnlVid.Name = "_pnlVid";
            this._pnlVid.Size = new System.Drawing.Size(128, 20);
            this._pnlVid.TabIndex = 6;
            this._pnlVid.Visible = false;
            //
            // _lblVidHex
            //
            this._lblVidHex.Location = new System.Drawing.Point(56, 0);
            this._lblVidHex.Name = "_lblVidHex";
            this._lblVidHex.Size = new System.Drawing.Size(16, 20);
            this._lblVidHex.TabIndex = 0;
            this._lblVidHex.Text = "0x";
            this._lblVidHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // _spinVid
            //
            this._spinVid.Hexadecimal = true;
            this._spinVid.Location = new System.Drawing.Point(72, 0);
            this._spinVid.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this._spinVid.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spinVid.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spinVid.Name = "_spinVid";
            this._spinVid.Size = new System.Drawing.Size(56, 20);
            this._spinVid.TabIndex = 0;
            this._spinVid.ThousandsSeparator = true;
            this._spinVid.UnitsLabelWidth = 0;
            this._spinVid.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spinVid.ValueChanged += new System.EventHandler(this._spinVid_ValueChanged);
            //
            // _lblVid
            //
            this._lblVid.Location = new System.Drawing.Point(0, 0);
            this._lblVid.Name = "_lblVid";
            this._lblVid.Size = new System.Drawing.Size(56, 20);
            this._lblVid.TabIndex = 0;
            this._lblVid.Text = "VLAN ID:";
            this._lblVid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // _pnlSa
            //
            this._pnlSa.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this._pnlSa.Controls.Add(this._macSa);
            this._pnlSa.Controls.Add(this._lblSa);
            this._pnlSa.Location = new System.Drawing.Point(140, 324);
            this._pnlSa.Name = "_pnlSa";
            this._pnlSa.Size = new System.Drawing.Size(124, 20);
            this._pnlSa.TabIndex = 7;
            this._pnlSa.Visible = false;
            //
            // _macSa
            //
            this._macSa.Location = new System.Drawing.Point(24, 0);
            this._macSa.Name = "_macSa";
            this._macSa.TabIndex = 0;
            this._macSa.Text = "000000000000";
            this._macSa.TextChanged += new System.EventHandler(this._macSa_TextChanged);
            //
            // _lblSa
            //
            this._lblSa.Location = new System.Drawing.Point(0, 0);
            this._lblSa.Name = "_lblSa";
            this._lblSa.Size = new System.Drawing.Size(24, 20);
            this._lblSa.TabIndex = 0;
            this._lblSa.Text = "SA";
            this._lblSa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // _lblType
            //
            this._lblType.Location = new System.Drawing.Point(8, 8);
            this._lblType.Name = "_lblType";
            this._lblType.Size = new System.Drawing.Size(144, 20);
            this._lblType.TabIndex = 0;
            this._lblType.Text = "Classify Multicast Traffic by:";
            this._lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // _comboType
            //
            this._comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboType.Items.AddRange(new object[] {
            "User ID and DA",
            "User ID and DA + VLAN ID",
            "User ID and DA + SA (IGMPv3)"});
            this._comboType.Location = new System.Drawing.Point(152, 8);
            this._comboType.Name = "_comboType";
            this._comboType.Size = new System.Drawing.Size(208, 21);
            this._comboType.TabIndex = 0;
            this._comboType.SelectedIndexChanged += new System.EventHandler(this._comboType_SelectedIndexChanged);
            //
            // _macDa
            //
            this._macDa.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this._macDa.Location = new System.Drawing.Point(164, 300);
            this._macDa.Name = "_macDa";
            this._macDa.TabIndex = 4;
            this._macDa.Text = "000000000000";
            this._macDa.TextChanged += new System.EventHandler(this._macDa_TextChanged);
            //
            // OnuTelbezoPortMulticastGroupsPanel
            //
            this.Controls.Add(this._macDa);
            this.Controls.Add(this._comboType);
            this.Controls.Add(this._lblType);
            this.Controls.Add(this._pnlSa);
            this.Controls.Add(this._pnlVid);
            this.Controls.Add(this._lblDa);
            this.Controls.Add(this._lblUserHex);
            this.Controls.Add(this._spinUserId);
            this.Controls.Add(this._lblUserId);
            this.Controls.Add(this._lnkLblClr);
            this.Controls.Add(this._btnAddDel);
            this.Controls.Add(this._lblTop);
            this.Controls.Add(this._lstMain);
            this.DockPadding.All = 4;
            this.Name = "OnuTelbezoPortMulticastGroupsPanel";
            this.Size = new System.Drawing.Size(496, 352);
            this._pnlVid.ResumeLayout(false);
            this._pnlSa.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion //Construction

        #region Properties

        /// <summary>
        /// Apply and revert are offered whatever the inputs hold.
        /// </summary>
        public override bool CanApply
        {
            get
            {
                return true;
            }
        }

        public override bool CanRevert
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Connects the control to a template instance.
        /// </summary>
        public override PcHostGui.Templates.DeviceTemplate Template
        {
            get
            {
                return _t;
            }
            // A template of any other type becomes null here, and RevertWidgets then does nothing.
            set
            {
                _t = value as OnuTelbezoPortMulticastGroupsTemplate;
            }
        }

        #endregion //Properties

        #region Revert

        public override void RevertWidgets()
        {
            if (_t == null)
                return;
            // Template updates may arrive off the UI thread, so the rebuild is marshalled onto it.
            Invoke(new System.Windows.Forms.MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // Setting SelectedIndex above would raise _comboType_SelectedIndexChanged, which would
            // retype every group and rebuild again. The flag stops that loop.
            _suspendEvents = true;
            // BeginUpdate and EndUpdate hold off repainting while every row is replaced.
            _lstMain.BeginUpdate();
            _lstMain.Items.Clear();
            foreach (TelbezoOnuPortMulticastGroup g in _t.Groups)
            {
                // X4 pads to four hex digits, so user ID 0xABC shows as "0x0ABC", the form
                // _lstMain_SelectedIndexChanged parses back.
                string userId = "0x" + g.UserID.ToString("X4");
                string da = g.Da.ToString();
                string vid = "";
                // The VLAN and SA columns are filled only for the type that uses them, and stay
                // blank otherwise.
                if (g.Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndVlan)
                    vid = "0x" + g.Vlan.ToString("X4");
                string sa = "";
                if (g.Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa)
                    sa = g.Sa.ToString();
                System.Windows.Forms.ListViewItem item = 
                    new System.Windows.Forms.ListViewItem(new string[] {userId, da, vid, sa});
                // The Tag lets UpdateButtonText and _btnAddDel_Click compare the inputs with the
                // group object itself rather than its displayed text.
                item.Tag = g;
                _lstMain.Items.Add(item);
                // Each group overwrites the combo choice, so the last group's type wins. With no
                // groups, the combo keeps its current choice.
                _comboType.SelectedIndex = (int)g.Type;
            }
            _lstMain.EndUpdate();
            // The button text is recomputed because the rows it compares against have just
            // changed.
            UpdateButtonText();
            // Events are restored only after the whole rebuild, so no combo change made during it
            // retypes the groups.
            _suspendEvents = false;
        }

        #endregion //Revert

        #region Polling

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            // A dirty template is reloaded into the widgets when polling resumes.
            if (_t != null && _t.Dirty)
                DoRevert();
            else
                RevertWidgets();
        }

        #endregion //Polling

        #region Apply

        public override void DoApply()
        {
            base.DoApply();
            // After applying, the widgets are refreshed from the template.
            DoRevert();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Called on every input change so the button always reads Add or Delete for the values
        /// currently typed in.
        /// </summary>
        private void UpdateButtonText()
        {
            // The candidate comes from the current inputs. With no rows, or no row equal to it,
            // the loop falls through to "Add".
            TelbezoOnuPortMulticastGroup curGroup = GetCurrentGroup();
            foreach (System.Windows.Forms.ListViewItem i in _lstMain.Items)
            {
                // Equals is checked against the Tag, the group object stored for each row.
                // Matching the typed values against an existing group turns the button into a
                // delete action.
                if (curGroup.Equals(i.Tag))
                {
                    _btnAddDel.Text = "Delete";
                    return;
                }
            }
            _btnAddDel.Text = "Add";
        }

        /// <summary>
        /// The VLAN and SA inputs are read even while hidden, so the candidate carries whatever
        /// values they last held.
        /// </summary>
        private TelbezoOnuPortMulticastGroup GetCurrentGroup()
        {
            // The combo index is cast straight to the type enum, so the combo items must stay in
            // the enum's order.
            return new TelbezoOnuPortMulticastGroup()
            {
                Type = (TelbezoOnuPortMulticastGroupTypes)_comboType.SelectedIndex,
                UserID = (ushort)_spinUserId.Value,
                Da = _macDa.Mac,
                Vlan = (ushort)_spinVid.Value,
                Sa = _macSa.Mac
            };
        }

        private void _btnAddDel_Click(object sender, System.EventArgs e)
        {
            // Works as a toggle: a candidate equal to an existing row is removed, otherwise it is
            // added.
            TelbezoOnuPortMulticastGroup curGroup = GetCurrentGroup();
            foreach (System.Windows.Forms.ListViewItem i in _lstMain.Items)
            {
                if (curGroup.Equals(i.Tag))
                {
                    // i.Index matches the position in _t.Groups only because RevertWidgetsGui
                    // fills the list from Groups in order, one item per group.
                    _t.Groups.RemoveAt(i.Index);
                    // The rebuild replaces all rows, so no row stays selected after a delete.
                    RevertWidgetsGui();
                    return;
                }
            }
            _t.Groups.Add(curGroup);
            // Sorting happens before the rebuild so list rows keep the same order as Groups, which
            // the selection loop below relies on.
            _t.Groups.Sort();
            RevertWidgetsGui();
            for (int i = 0; i < _t.Groups.Count; i++)
            {
                // A reference match finds the added instance, because other groups may compare
                // equal by value.
                if (object.ReferenceEquals(curGroup, _t.Groups[i]))
                {
                    // Selecting the row raises _lstMain_SelectedIndexChanged, which writes that
                    // row's values back into the inputs.
                    _lstMain.Items[i].Selected = true;
                    break;
                }
            }
        }

        private void _lnkLblClr_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            _t.SendClearMessage();
            // The clear request goes through the template, and the list is then rebuilt from the
            // template's state.
            DoRevert();
        }

        private void _lstMain_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected. Clearing the selection leaves
            // the inputs unchanged.
            if (_lstMain.SelectedItems.Count > 0)
            {
                System.Windows.Forms.ListViewItem i = _lstMain.SelectedItems[0];
                // Parses back the text written by RevertWidgetsGui, so the "0x" plus hex format
                // must match on both sides. For example, "0x0ABC" becomes 0xABC.
                _spinUserId.Value = ushort.Parse(i.SubItems[0].Text.Replace("0x", ""),
                    NumberStyles.HexNumber);
                // Changing these inputs raises their change events, which rerun UpdateButtonText
                // for the selected row's values.
                _macDa.Mac = Utilities.MacAddress.Parse(i.SubItems[1].Text);
                // An empty cell means the group's type has no VLAN or SA, so that input keeps its
                // previous value.
                if (i.SubItems[2].Text.Trim() != "")
                    _spinVid.Value = ushort.Parse(i.SubItems[2].Text.Replace("0x", ""),
                        NumberStyles.HexNumber);
                if (i.SubItems[3].Text.Trim() != "")
                    _macSa.Mac = Utilities.MacAddress.Parse(i.SubItems[3].Text);
            }
        }

        private void _comboType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // At index -1 this cast matches neither VLAN nor SA, so both panels hide.
            TelbezoOnuPortMulticastGroupTypes curType = (TelbezoOnuPortMulticastGroupTypes)_comboType.SelectedIndex;
            // The panels are toggled even while events are suspended, so the visible inputs always
            // follow the selected type.
            _pnlVid.Visible = curType == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndVlan;
            _pnlSa.Visible = curType == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa;
            if (!_suspendEvents)
            {
                // Switching the classification applies one type to every group on the port, so the
                // list shows a single consistent mode.
                foreach (TelbezoOnuPortMulticastGroup g in _t.Groups)
                    g.Type = curType;
                RevertWidgetsGui();
            }
        }

        /// <summary>
        /// Each input handler only recomputes the button text, and none of them touches the
        /// template.
        /// </summary>
        private void _spinUserId_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateButtonText();
        }

        private void _spinVid_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateButtonText();
        }

        private void _macDa_TextChanged(object sender, System.EventArgs e)
        {
            UpdateButtonText();
        }

        private void _macSa_TextChanged(object sender, System.EventArgs e)
        {
            UpdateButtonText();
        }

        #endregion

        #region Privates

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _lblTop;
        private System.Windows.Forms.Button _btnAddDel;
        private System.Windows.Forms.ListView _lstMain;
        private System.Windows.Forms.LinkLabel _lnkLblClr;
        private System.Windows.Forms.ColumnHeader _colUserId;
        private System.Windows.Forms.ColumnHeader _colDa;
        private System.Windows.Forms.ColumnHeader _colSa;
        private System.Windows.Forms.ColumnHeader _colVid;
        private System.Windows.Forms.Label _lblUserId;
        private System.Windows.Forms.Label _lblUserHex;
        private SharedControls.SpinnerWithUnits _spinUserId;
        private System.Windows.Forms.Label _lblDa;
        private System.Windows.Forms.Panel _pnlVid;
        private System.Windows.Forms.Label _lblVidHex;
        private SharedControls.SpinnerWithUnits _spinVid;
        private System.Windows.Forms.Label _lblVid;
        private System.Windows.Forms.Panel _pnlSa;
        private System.Windows.Forms.Label _lblSa;
        private System.Windows.Forms.Label _lblType;
        private System.Windows.Forms.ComboBox _comboType;
        private Utilities.MacAddrControl _macDa;
        private Utilities.MacAddrControl _macSa;
        /// <summary>
        /// The template whose Groups list is shown and edited in place. It is null until the
        /// template constructor or the Template setter supplies it.
        /// </summary>
        private OnuTelbezoPortMulticastGroupsTemplate _t;
        /// <summary>
        /// Set while code changes the combo itself, so _comboType_SelectedIndexChanged only toggles
        /// the panels and leaves the group types alone.
        /// </summary>
        private bool _suspendEvents = false;

        #endregion //Privates
    }
}
