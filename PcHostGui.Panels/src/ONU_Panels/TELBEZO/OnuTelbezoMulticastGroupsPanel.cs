/*
 * A WinForms panel that edits the list of multicast groups held by a bound template and shows them
 * in a list view. RevertWidgetsGui rebuilds the rows from the template's Groups in order. The
 * editor fields below the list are compared against those rows to decide whether the button adds a
 * new group or deletes a matching one. The combo box picks the classification type, which sets
 * which editor fields are visible and, when the user changes it, retags every stored group. The
 * _suspendEvents flag, shared by the rebuild and the combo handler, keeps the rebuild from calling
 * itself again through the combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using PcHostGui.Templates;
using System.Globalization;
using PcHostGui.Templates.ONU_Templates;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    /// <summary>
    /// Apply and revert are always offered. Applying goes through the base class and then reloads
    /// the list, and any add, delete or retag changes the template's Groups at once, before any
    /// apply.
    /// </summary>
    public class OnuTelbezoMulticastGroupsPanel : TemplatedControl
    {
        IContainer components;
        System.Windows.Forms.Label _lblTop;
        System.Windows.Forms.Button _btnAddDel;
        System.Windows.Forms.ListView _lstMain;
        System.Windows.Forms.LinkLabel _lnkLblClr;
        System.Windows.Forms.ColumnHeader _colUserId;
        System.Windows.Forms.ColumnHeader _colDa;
        System.Windows.Forms.ColumnHeader _colSa;
        System.Windows.Forms.ColumnHeader _colVid;
        System.Windows.Forms.ColumnHeader _colIp;
        System.Windows.Forms.Label _lblUserId;
        SharedControls.SpinnerWithUnits _spinUserId;
        System.Windows.Forms.Label _lblDa;
        SharedControls.SpinnerWithUnits _spinVid;
        System.Windows.Forms.Label _lblVid;
        System.Windows.Forms.Label _lblSa;
        System.Windows.Forms.Label _lblType;
        System.Windows.Forms.ComboBox _comboType;
        Utilities.MacAddrControl _macDa;
        Utilities.MacAddrControl _macSa;
        /// <summary>
        /// The template whose Groups list is being edited, and the list rows mirror it one to one
        /// and in order. It stays null until the template constructor or the Template setter
        /// supplies it. Only RevertWidgets checks for null, and the click, link and combo handlers
        /// dereference it directly.
        /// </summary>
        OnuTelbezoMulticastGroupsTemplate _t;
        System.Windows.Forms.Panel _pnlParam;
        Label _lblIpAddr;
        CompactIpV4Control compactIpV4IpAddr;

        /// <summary>
        /// Set only by FinishConstruction and RevertWidgetsGui, and read only by the combo box
        /// handler. The editor's own change handlers ignore it.
        /// </summary>
        bool _suspendEvents;

        #region Constructors
        /// <summary>
        /// Builds the controls at once but leaves _t null and the combo box with no selection.
        /// Until a type is chosen, GetCurrentGroup's type matches none of the four cases, so
        /// UpdateButtonText falls through to "Add".
        /// </summary>
        public OnuTelbezoMulticastGroupsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The template constructor does not build controls. FinishConstruction must run before the
        /// panel is shown or any handler fires.
        /// </summary>
        public OnuTelbezoMulticastGroupsPanel(OnuTelbezoMulticastGroupsTemplate pTemplate)
        {
            _t = pTemplate;
        }

        public override void FinishConstruction()
        {
            // The template constructor creates no controls, so this is where they are created for
            // that path.
            InitializeComponent();

            // Choosing index 0 raises SelectedIndexChanged, which sets field visibility.
            // _suspendEvents is held true here, so it does not retag the template's groups or
            // rebuild the list.
            _suspendEvents = true;
            _comboType.SelectedIndex = 0;
            _suspendEvents = false;
        }
        #endregion Constructors

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Component Designer generated code
        /// <summary>
        /// The list is anchored on all sides above the parameter panel, which is docked to the
        /// bottom and holds the editor and the add/delete button. The column order set here must
        /// match the SubItems order built in RevertWidgetsGui. Both spinners are hexadecimal and
        /// limited to 0 through 4095.
        /// </summary>
        void InitializeComponent()
        {
            this._lstMain = new System.Windows.Forms.ListView();
            this._colUserId = new System.Windows.Forms.ColumnHeader();
            this._colDa = new System.Windows.Forms.ColumnHeader();
            this._colVid = new System.Windows.Forms.ColumnHeader();
            this._colSa = new System.Windows.Forms.ColumnHeader();
            this._colIp = new System.Windows.Forms.ColumnHeader();
            this._lblTop = new System.Windows.Forms.Label();
            this._lnkLblClr = new System.Windows.Forms.LinkLabel();
            this._btnAddDel = new System.Windows.Forms.Button();
            this._lblUserId = new System.Windows.Forms.Label();
            this._spinUserId = new SharedControls.SpinnerWithUnits();
            this._lblDa = new System.Windows.Forms.Label();
            this._spinVid = new SharedControls.SpinnerWithUnits();
            this._lblVid = new System.Windows.Forms.Label();
            this._macSa = new Utilities.MacAddrControl();
            this._lblSa = new System.Windows.Forms.Label();
            this._lblType = new System.Windows.Forms.Label();
            this._comboType = new System.Windows.Forms.ComboBox();
            this._macDa = new Utilities.MacAddrControl();
            this._pnlParam = new System.Windows.Forms.Panel();
            this.compactIpV4IpAddr = new Utilities.CompactIpV4Control();
            this._lblIpAddr = new System.Windows.Forms.Label();
            this._pnlParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lstMain
            // 
            this._lstMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lstMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._colUserId,
            this._colDa,
            this._colVid,
            this._colSa,
            this._colIp});
            this._lstMain.FullRowSelect = true;
            this._lstMain.HideSelection = false;
            this._lstMain.Location = new System.Drawing.Point(8, 54);
            this._lstMain.MultiSelect = false;
            this._lstMain.Name = "_lstMain";
            this._lstMain.Size = new System.Drawing.Size(497, 270);
            this._lstMain.TabIndex = 2;
            this._lstMain.UseCompatibleStateImageBehavior = false;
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
            this._colDa.Width = 143;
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
            // _colIp
            // 
            this._colIp.Text = "IP Address";
            this._colIp.Width = 118;
            // 
            // _lblTop
            // 
            this._lblTop.Location = new System.Drawing.Point(8, 31);
            this._lblTop.Name = "_lblTop";
            this._lblTop.Size = new System.Drawing.Size(188, 20);
            this._lblTop.TabIndex = 0;
            this._lblTop.Text = "Multicast Groups";
            this._lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lnkLblClr
            // 
            this._lnkLblClr.ActiveLinkColor = System.Drawing.Color.Green;
            this._lnkLblClr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lnkLblClr.Location = new System.Drawing.Point(333, 31);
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
            this._btnAddDel.Location = new System.Drawing.Point(310, 10);
            this._btnAddDel.Name = "_btnAddDel";
            this._btnAddDel.Size = new System.Drawing.Size(80, 20);
            this._btnAddDel.TabIndex = 5;
            this._btnAddDel.Text = "Delete";
            this._btnAddDel.Click += new System.EventHandler(this._btnAddDel_Click);
            // 
            // _lblUserId
            // 
            this._lblUserId.AutoSize = true;
            this._lblUserId.Location = new System.Drawing.Point(3, 10);
            this._lblUserId.Name = "_lblUserId";
            this._lblUserId.Size = new System.Drawing.Size(53, 12);
            this._lblUserId.TabIndex = 0;
            this._lblUserId.Text = "User ID:";
            this._lblUserId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _spinUserId
            // 
            this._spinUserId.Hexadecimal = true;
            this._spinUserId.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spinUserId.Location = new System.Drawing.Point(62, 3);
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
            this._spinUserId.Size = new System.Drawing.Size(56, 22);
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
            this._lblDa.Location = new System.Drawing.Point(144, 6);
            this._lblDa.Name = "_lblDa";
            this._lblDa.Size = new System.Drawing.Size(24, 20);
            this._lblDa.TabIndex = 0;
            this._lblDa.Text = "DA:";
            this._lblDa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _spinVid
            // 
            this._spinVid.Hexadecimal = true;
            this._spinVid.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spinVid.Location = new System.Drawing.Point(62, 31);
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
            this._spinVid.Size = new System.Drawing.Size(56, 22);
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
            this._lblVid.Location = new System.Drawing.Point(3, 33);
            this._lblVid.Name = "_lblVid";
            this._lblVid.Size = new System.Drawing.Size(56, 20);
            this._lblVid.TabIndex = 0;
            this._lblVid.Text = "VLAN ID:";
            this._lblVid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _macSa
            // 
            this._macSa.Location = new System.Drawing.Point(174, 30);
            this._macSa.Name = "_macSa";
            this._macSa.Size = new System.Drawing.Size(100, 21);
            this._macSa.TabIndex = 0;
            this._macSa.Text = "000000000000";
            this._macSa.TextChanged += new System.EventHandler(this._macSa_TextChanged);
            // 
            // _lblSa
            // 
            this._lblSa.Location = new System.Drawing.Point(144, 30);
            this._lblSa.Name = "_lblSa";
            this._lblSa.Size = new System.Drawing.Size(24, 20);
            this._lblSa.TabIndex = 0;
            this._lblSa.Text = "SA:";
            this._lblSa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblType
            // 
            this._lblType.Location = new System.Drawing.Point(4, 0);
            this._lblType.Name = "_lblType";
            this._lblType.Size = new System.Drawing.Size(192, 20);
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
            "User ID and DA + SA (IGMPv3)",
            "User ID and IP + Multicast VLAN"});
            this._comboType.Location = new System.Drawing.Point(202, 1);
            this._comboType.Name = "_comboType";
            this._comboType.Size = new System.Drawing.Size(204, 20);
            this._comboType.TabIndex = 0;
            this._comboType.SelectedIndexChanged += new System.EventHandler(this._comboType_SelectedIndexChanged);
            // 
            // _macDa
            // 
            this._macDa.Location = new System.Drawing.Point(174, 3);
            this._macDa.Name = "_macDa";
            this._macDa.Size = new System.Drawing.Size(100, 21);
            this._macDa.TabIndex = 4;
            this._macDa.Text = "000000000000";
            this._macDa.TextChanged += new System.EventHandler(this._macDa_TextChanged);
            // 
            // _pnlParam
            // 
            this._pnlParam.Controls.Add(this.compactIpV4IpAddr);
            this._pnlParam.Controls.Add(this._lblIpAddr);
            this._pnlParam.Controls.Add(this._lblUserId);
            this._pnlParam.Controls.Add(this._spinUserId);
            this._pnlParam.Controls.Add(this._btnAddDel);
            this._pnlParam.Controls.Add(this._lblVid);
            this._pnlParam.Controls.Add(this._macSa);
            this._pnlParam.Controls.Add(this._lblSa);
            this._pnlParam.Controls.Add(this._spinVid);
            this._pnlParam.Controls.Add(this._macDa);
            this._pnlParam.Controls.Add(this._lblDa);
            this._pnlParam.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlParam.Location = new System.Drawing.Point(4, 330);
            this._pnlParam.Name = "_pnlParam";
            this._pnlParam.Size = new System.Drawing.Size(505, 101);
            this._pnlParam.TabIndex = 10;
            // 
            // compactIpV4IpAddr
            // 
            this.compactIpV4IpAddr.Location = new System.Drawing.Point(62, 60);
            this.compactIpV4IpAddr.Name = "compactIpV4IpAddr";
            this.compactIpV4IpAddr.Size = new System.Drawing.Size(100, 21);
            this.compactIpV4IpAddr.TabIndex = 13;
            IpAddress ipAddress1 = new IpAddress();
            ipAddress1.Address = ((uint)(0u));
            ipAddress1.IpString = "0.0.0.0";
            this.compactIpV4IpAddr.Value = ipAddress1;
            this.compactIpV4IpAddr.ValueChanged += new System.EventHandler(this.compactIpV4IpAddr_ValueChanged);
            // 
            // _lblIpAddr
            // 
            this._lblIpAddr.Location = new System.Drawing.Point(4, 59);
            this._lblIpAddr.Name = "_lblIpAddr";
            this._lblIpAddr.Size = new System.Drawing.Size(56, 20);
            this._lblIpAddr.TabIndex = 7;
            this._lblIpAddr.Text = "IP Addr:";
            this._lblIpAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OnuTelbezoMulticastGroupsPanel
            // 
            this.Controls.Add(this._pnlParam);
            this.Controls.Add(this._comboType);
            this.Controls.Add(this._lblType);
            this.Controls.Add(this._lnkLblClr);
            this.Controls.Add(this._lblTop);
            this.Controls.Add(this._lstMain);
            this.Name = "OnuTelbezoMulticastGroupsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(513, 435);
            this._pnlParam.ResumeLayout(false);
            this._pnlParam.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        #region Properties
        public override bool CanApply
        {
            get { return true; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        /// <summary>
        /// The setter uses an "as" cast, so a template of any other type leaves _t null, and
        /// RevertWidgets then does nothing.
        /// </summary>
        public override DeviceTemplate Template
        {
            get { return _t; }
            set { _t = value as OnuTelbezoMulticastGroupsTemplate; }
        }
        #endregion Properties

        #region Event Handlers
        public override void RevertWidgets()
        {
            // With no template bound there is nothing to show, and the rebuild would fail on
            // _t.Groups.
            if (_t == null)
            {
                return;
            }

            // The rebuild is marshalled to the UI thread, so RevertWidgets may be called from a
            // worker thread. Invoke blocks until the rebuild finishes, and it needs the control's
            // handle to exist.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        /// <summary>
        /// Only the rows, the combo selection and the button caption are refreshed. The editor's
        /// values stay as they were. If Groups is empty, the loop never runs and the combo keeps
        /// its current type.
        /// </summary>
        void RevertWidgetsGui()
        {
            // This flag is held for the whole rebuild. Setting _comboType.SelectedIndex below
            // would otherwise retag every group and call back into this method while the list is
            // being filled.
            _suspendEvents = true;

            // BeginUpdate and EndUpdate bracket the refill so the list is not repainted once per
            // added row.
            _lstMain.BeginUpdate();
            _lstMain.Items.Clear();


            foreach (TelbezoOnuPortMulticastGroup t in _t.Groups)
            {
                String userid = "";
                String da = "";
                String sa = "";
                String vid = "";
                String ip = "";

                // The user ID is shown as four hex digits, for example 0x00FF for 255.
                // UpdateButtonText and the add/delete handler parse this text back.
                userid = "0x" + ((UInt16)t.UserID).ToString("X4");

                // Each type fills only its own key cells. A type outside these four leaves every
                // cell except the user ID empty.
                if (t.Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDa)
                {
                    da = t.Da.ToString();
                }
                else if (t.Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndVlan)
                {
                    da = t.Da.ToString();
                    // The VLAN uses the same four-hex-digit form as the user ID, for example
                    // 0x0064 for VLAN 100.
                    vid = "0x" + ((UInt16)t.Vlan).ToString("X4");
                }
                else if (t.Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa)
                {
                    sa = t.Sa.ToString();
                    da = t.Da.ToString();
                }
                else if (t.Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndIpAndMVlan)
                {
                    vid = "0x" + ((UInt16)t.Vlan).ToString("X4");
                    ip = t.Ip.ToString();
                }

                // The column order is user ID, DA, VLAN, SA, IP. The SubItems indexes 0 to 4 used
                // elsewhere depend on this order. Fields the type does not use are left as empty
                // strings.
                ListViewItem lvi = new ListViewItem(new string[] { userid, da, vid, sa, ip });
                lvi.Tag = t;

                _lstMain.Items.Add(lvi);

                // The combo box follows the type of the last group listed. _suspendEvents stays
                // true during the rebuild, so the handler only updates which fields are visible
                // and does not retag the groups or rebuild the list again.
                _comboType.SelectedIndex = (int)t.Type;
            }
            _lstMain.EndUpdate();

            // The caption depends on which rows exist, so it is recomputed after every rebuild.
            UpdateButtonText();

            _suspendEvents = false;
        }

        /// <summary>
        /// After the base class handling, RevertIfDirty is called so the panel can reload when it
        /// is shown.
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();

            // The panel reloads after applying, so the list shows the template's state after the
            // apply.
            DoRevert();
        }

        /// <summary>
        /// Runs after every rebuild and on every key-field edit, and may scan every row each time.
        /// </summary>
        void UpdateButtonText()
        {
            TelbezoOnuPortMulticastGroup group = GetCurrentGroup();
            // These locals are overwritten for each row before they are compared, so their
            // starting values never take part in a match.
            ushort userId = 0;
            MacAddress da = MacAddress.Default;
            ushort vid = 0;
            MacAddress sa = MacAddress.Default;
            IpAddress ip = IpAddress.Default;

            // The caption is "Delete" when a listed row matches the editor on every key field of
            // the current type, and "Add" otherwise. The add/delete handler below uses the same
            // matching rules, so the caption tells what a click will do.
            if (group.Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDa)
            {
                foreach (ListViewItem item in _lstMain.Items)
                {
                    // The key fields are read back from the displayed text, "0x" plus four hex
                    // digits, not from the Tag. Changing the column format here means changing it
                    // in RevertWidgetsGui too.
                    userId = UInt16.Parse(item.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                    da = MacAddress.Parse(item.SubItems[1].Text);

                    if (userId == group.UserID &&
                        da.Equals(group.Da))
                    {
                        _btnAddDel.Text = "Delete";
                        return;
                    }
                }
            }
            else if (group.Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa)
            {
                foreach (ListViewItem item in _lstMain.Items)
                {
                    userId = UInt16.Parse(item.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                    da = MacAddress.Parse(item.SubItems[1].Text);
                    // SA is read from column 3, because the columns run user ID, DA, VLAN, SA, IP.
                    sa = MacAddress.Parse(item.SubItems[3].Text);

                    if (userId == group.UserID &&
                        da.Equals(group.Da) &&
                        sa.Equals(group.Sa))
                    {
                        _btnAddDel.Text = "Delete";
                        return;
                    }
                }
            }
            else if (group.Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndVlan)
            {
                foreach (ListViewItem item in _lstMain.Items)
                {
                    userId = UInt16.Parse(item.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                    da = MacAddress.Parse(item.SubItems[1].Text);
                    // VLAN comes from column 2 and is compared as a number, so the displayed
                    // 0x0064 equals an editor value of 100.
                    vid = UInt16.Parse(item.SubItems[2].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);

                    if (userId == group.UserID &&
                        da.Equals(group.Da) &&
                        vid == group.Vlan)
                    {
                        _btnAddDel.Text = "Delete";
                        return;
                    }
                }
            }
            else if (group.Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndIpAndMVlan)
            {
                foreach (ListViewItem item in _lstMain.Items)
                {
                    userId = UInt16.Parse(item.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                    vid = UInt16.Parse(item.SubItems[2].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                    ip = IpAddress.Parse(item.SubItems[4].Text);

                    if (userId == group.UserID &&
                        vid == group.Vlan &&
                        ip.Equals(group.Ip))
                    {
                        _btnAddDel.Text = "Delete";
                        return;
                    }
                }
            }

            // Reached when no row matched, when the list is empty, or when the combo's index
            // matches none of the four types.
            _btnAddDel.Text = "Add";
        }

        /// <summary>
        /// Builds a fresh group from every editor field, including fields hidden for the current
        /// type. A group added from it therefore stores those hidden values, though the rows show
        /// only the type's own cells.
        /// </summary>
        TelbezoOnuPortMulticastGroup GetCurrentGroup()
        {
            TelbezoOnuPortMulticastGroup group = new TelbezoOnuPortMulticastGroup();
            // The combo box items follow the enum order, so the selected index converts straight
            // to the group type.
            group.Type = (TelbezoOnuPortMulticastGroupTypes)_comboType.SelectedIndex;
            // Both spinners are limited to 0..4095, so the cast to UInt16 cannot overflow.
            group.UserID = (UInt16)_spinUserId.Value;
            group.Da = _macDa.Mac;
            group.Vlan = (UInt16)_spinVid.Value;
            group.Sa = _macSa.Mac;
            group.Ip = compactIpV4IpAddr.Value;
            return group;
        }

        private void _btnAddDel_Click(object sender, EventArgs e)
        {
            // A click deletes the first row whose key fields match the editor, and adds the
            // editor's group if no row matches. A match found in the list is never added twice.
            TelbezoOnuPortMulticastGroup group = GetCurrentGroup();
            ushort userId = 0;
            MacAddress da = MacAddress.Default;
            ushort vid = 0;
            MacAddress sa = MacAddress.Default;
            IpAddress ip = IpAddress.Default;

            if (group.Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDa)
            {
                foreach (ListViewItem item in _lstMain.Items)
                {
                    // Matching here uses the same column reads and comparisons as
                    // UpdateButtonText, so a click does what the caption says.
                    userId = UInt16.Parse(item.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                    da = MacAddress.Parse(item.SubItems[1].Text);

                    if (userId == group.UserID &&
                        da.Equals(group.Da))
                    {
                        // The list rows are built from _t.Groups in order, one row per group, so a
                        // row's Index is also the group's position in _t.Groups. This holds only
                        // while nothing reorders or filters the list between rebuilds.
                        _t.Groups.RemoveAt(item.Index);
                        RevertWidgetsGui();
                        return;
                    }
                }
            }
            else if (group.Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa)
            {
                foreach (ListViewItem item in _lstMain.Items)
                {
                    userId = UInt16.Parse(item.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                    da = MacAddress.Parse(item.SubItems[1].Text);
                    sa = MacAddress.Parse(item.SubItems[3].Text);

                    if (userId == group.UserID &&
                        da.Equals(group.Da) &&
                        sa.Equals(group.Sa))
                    {
                        // The row's Index is used as the group's position in _t.Groups, as in the
                        // DA-only case above.
                        _t.Groups.RemoveAt(item.Index);
                        RevertWidgetsGui();
                        return;
                    }
                }
            }
            else if (group.Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndVlan)
            {
                foreach (ListViewItem item in _lstMain.Items)
                {
                    userId = UInt16.Parse(item.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                    da = MacAddress.Parse(item.SubItems[1].Text);
                    vid = UInt16.Parse(item.SubItems[2].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);

                    if (userId == group.UserID &&
                        da.Equals(group.Da) &&
                        vid == group.Vlan)
                    {
                        // A match removes exactly one group. The loop stops at the first match,
                        // and the list is rebuilt straight after.
                        _t.Groups.RemoveAt(item.Index);
                        RevertWidgetsGui();
                        return;
                    }
                }
            }
            else if (group.Type == TelbezoOnuPortMulticastGroupTypes.UserIdAndIpAndMVlan)
            {
                foreach (ListViewItem item in _lstMain.Items)
                {
                    userId = UInt16.Parse(item.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                    vid = UInt16.Parse(item.SubItems[2].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                    ip = IpAddress.Parse(item.SubItems[4].Text);

                    if (userId == group.UserID &&
                        vid == group.Vlan &&
                        ip.Equals(group.Ip))
                    {
                        _t.Groups.RemoveAt(item.Index);
                        RevertWidgetsGui();
                        return;
                    }
                }
            }

            // No row matched, so the group is added. Sorting keeps the stored order that the
            // rebuilt list mirrors, so row indexes keep lining up with _t.Groups.
            _t.Groups.Add(group);
            _t.Groups.Sort();

            // The rebuild refreshes the caption, which then reads Delete, because the new group
            // now matches a row.
            RevertWidgetsGui();
        }

        private void _lnkLblClr_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The clear message goes to the template, and the panel then reloads rather than
            // emptying the list itself.
            _t.SendClearMessage();
            // Unlike add and delete, this path reloads through DoRevert rather than calling
            // RevertWidgetsGui directly.
            DoRevert();
        }

        /// <summary>
        /// Copies the selected row into the editor. Each set may raise that control's change
        /// handler, so UpdateButtonText can run several times, and the last run sees all copied
        /// fields. When the selection is cleared, the editor keeps its values.
        /// </summary>
        private void _lstMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_lstMain.SelectedItems.Count > 0)
            {
                ListViewItem item = _lstMain.SelectedItems[0];
                // A row's "0x00FF" parses to 255, which is within the spinner's 0 to 4095 range.
                _spinUserId.Value = UInt16.Parse(item.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
                // Empty cells belong to fields the group's type does not use. They are skipped so
                // the editor keeps its current value for those fields.
                if (item.SubItems[1].Text.Trim() != "")
                {
                    _macDa.Mac = MacAddress.Parse(item.SubItems[1].Text);
                }

                if (item.SubItems[2].Text.Trim() != "")
                {
                    _spinVid.Value = UInt16.Parse(item.SubItems[2].Text.Replace("0x", ""), NumberStyles.HexNumber);
                }

                if (item.SubItems[3].Text.Trim() != "")
                {
                    _macSa.Mac = MacAddress.Parse(item.SubItems[3].Text);
                }

                if (item.SubItems[4].Text.Trim() != "")
                {
                    // Both the text and the value are set. Setting the value raises ValueChanged,
                    // which refreshes the button caption.
                    compactIpV4IpAddr.Text = item.SubItems[4].Text;
                    compactIpV4IpAddr.Value = IpAddress.Parse(item.SubItems[4].Text);
                }
            }
        }

        private void _comboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            TelbezoOnuPortMulticastGroupTypes type = (TelbezoOnuPortMulticastGroupTypes)_comboType.SelectedIndex;

            // User ID is always shown. DA is shown for the three DA types, SA only for the IGMPv3
            // type, VLAN for the DA + VLAN and IP + multicast VLAN types, and IP only for the
            // last. For example, picking "User ID and IP + Multicast VLAN" shows user ID, VLAN and
            // IP and hides DA and SA.
            _lblDa.Visible = ((type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDa) || (type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa) || (type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndVlan) ? true : false);
            _macDa.Visible = ((type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDa) || (type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa) || (type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndVlan) ? true : false);
            _lblSa.Visible = (type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa);
            _macSa.Visible = (type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndSa);
            _lblVid.Visible = ((type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndVlan) || (type == TelbezoOnuPortMulticastGroupTypes.UserIdAndIpAndMVlan));
            _spinVid.Visible = ((type == TelbezoOnuPortMulticastGroupTypes.UserIdAndDaAndVlan) || (type == TelbezoOnuPortMulticastGroupTypes.UserIdAndIpAndMVlan));
            _lblIpAddr.Visible = (type == TelbezoOnuPortMulticastGroupTypes.UserIdAndIpAndMVlan);
            compactIpV4IpAddr.Visible = (type == TelbezoOnuPortMulticastGroupTypes.UserIdAndIpAndMVlan);

            // Visibility is updated even while events are suspended, so the editor always matches
            // the selected type.
            if (!_suspendEvents)
            {

                // Every stored group takes the new type. All groups on the port therefore share
                // one classification, which is why RevertWidgetsGui can set the combo from any
                // group.
                foreach (TelbezoOnuPortMulticastGroup group in _t.Groups)
                {
                    // Only the type changes, and each group keeps its other fields. After the
                    // rebuild, its rows show the cells of the new type, filled from those stored
                    // fields.
                    group.Type = type;
                }

                // The rebuild sets _suspendEvents itself, so setting the combo inside it only
                // updates visibility and does not retag or rebuild again.
                RevertWidgetsGui();
            }
        }

        /// <summary>
        /// Every edit to a key field re-checks whether the editor matches an existing row, which
        /// keeps the button caption current.
        /// </summary>
        private void _spinUserId_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonText();
        }

        /// <summary>
        /// VLAN takes part in matching only for the two VLAN types, but the caption is rechecked
        /// for every type.
        /// </summary>
        private void _spinVid_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonText();
        }

        /// <summary>
        /// The MAC controls report edits through TextChanged rather than a value event, so the
        /// check follows each change to their text.
        /// </summary>
        private void _macDa_TextChanged(object sender, EventArgs e)
        {
            UpdateButtonText();
        }

        private void _macSa_TextChanged(object sender, EventArgs e)
        {
            UpdateButtonText();
        }

        /// <summary>
        /// Also raised when a selected row's IP is copied into the editor.
        /// </summary>
        private void compactIpV4IpAddr_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonText();
        }

        #endregion Event Handlers
    }
}
