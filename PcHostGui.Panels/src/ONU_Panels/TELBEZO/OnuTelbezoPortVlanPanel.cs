/*
 * Edits one port's VLAN settings held in an OnuTelbezoPortVlanTemplate: the user picks a mode, and
 * the panel shows that mode's tag values and, where the mode has one, its table of translations,
 * aggregation pairs or trunk entries. Refreshing reads the template into the widgets through
 * RevertWidgetsGui, which dispatches on the template's Mode to one method per mode; each of those
 * shows or hides the two parameter panels, reshapes the shared list columns and rebuilds the rows.
 * The tag spinner and tag control write straight into the template, while the old/new editors only
 * change the button text until the button is pressed. A press then adds, modifies or removes a
 * template entry for the current mode and refreshes again. All handlers share the template
 * reference _t and the suspendEvents counter, and a panel built with the template constructor
 * needs FinishConstruction before its controls are touched.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using SharedControls;
using Utilities;
using PcHostGui.Templates.ONU_Templates.TELBEZO;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    /// <summary>
    /// Summary description for OnuTelbezoPortVlanPanel.
    /// </summary>
    public class OnuTelbezoPortVlanPanel : TemplatedControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These four headers are shared by every mode that shows the list: the mode refresh
        /// methods remove them, add them back in a per-mode order and count, and rename them.
        /// </summary>
        private ColumnHeader _colOldEtherType;
        private ColumnHeader _colOldVlan;
        private ColumnHeader _colNewEtherType;
        private ColumnHeader _colNewVlan;
        private System.Windows.Forms.Label _lblMode;
        private System.Windows.Forms.ComboBox _comboMode;
        private System.Windows.Forms.Label _lblTagEthType;
        private System.Windows.Forms.Label _lblTagTag;
        private VlanControl _vlanCtrlTag;
        private SpinnerWithUnits _spinTagEthType;
        private System.Windows.Forms.Label _lblTagHex;
        /// <summary>
        /// Holds the mode-wide EtherType and tag editors; every mode except Transparent makes it
        /// visible.
        /// </summary>
        private System.Windows.Forms.Panel _pnlTagParams;
        /// <summary>
        /// Holds the table and the old/new editors with the action button; only Translate, N:1
        /// Aggregation and Trunk make it visible.
        /// </summary>
        private System.Windows.Forms.Panel _pnlTransParams;
        private System.Windows.Forms.Panel _pnlTransControls;
        private System.Windows.Forms.GroupBox _grpNew;
        private System.Windows.Forms.Label _lblNewHex;
        private SpinnerWithUnits _spinNewEthType;
        private System.Windows.Forms.Label _lblNewEthType;
        private VlanControl _vlanCtrlNew;
        private System.Windows.Forms.Label _lblNewTag;
        private System.Windows.Forms.GroupBox _grpOld;
        private System.Windows.Forms.Label _lblOldHex;
        private SpinnerWithUnits _spinOldEthType;
        private System.Windows.Forms.Label _lblOldEthType;
        private VlanControl _vlanCtrlOld;
        private System.Windows.Forms.Label _lblOldTag;
        private System.Windows.Forms.ListView _lstVlanMode;
        /// <summary>
        /// Its caption is recomputed by the UpdateButtonText methods as Add, Modify or Delete for
        /// the current editor values, so the caption names the action the next click performs.
        /// </summary>
        private System.Windows.Forms.Button _btnAddDel;
        private System.Windows.Forms.Label _lblVlanMode;

        /// <summary>
        /// Template being edited; it is set by the template constructor or the Template setter. The
        /// event handlers read it directly, so they assume it is set before any control event
        /// fires.
        /// </summary>
        private OnuTelbezoPortVlanTemplate _t;
        /// <summary>
        /// Refresh depth; only the mode combo handler checks it. Other value handlers still run
        /// while it is above zero.
        /// </summary>
        private int suspendEvents;

        #region Contruction

        /// <summary>
        /// Initialize the control
        /// </summary>
        public OnuTelbezoPortVlanPanel()
        {
            // Required for Windows.Forms Class Composition Designer support
            this.InitializeComponent();
        }

        /// <summary>
        /// Initialize the control with a template.
        /// </summary>
        /// <param name="pTemplate">
        /// The template that will be handled by this gui control
        /// </param>
        public OnuTelbezoPortVlanPanel(OnuTelbezoPortVlanTemplate pTemplate)
        {
            // This path does not build the controls; FinishConstruction has to run before the
            // panel is used.
            this._t = pTemplate;
        }

        /// <summary>
        /// Called after the panel is constructed.  This function should
        ///		build it's GUI state based on the state of it's linked template
        /// </summary>
        public override void FinishConstruction()
        {
            // Builds the child controls for a panel made through the template constructor; filling
            // them from the template is left to the revert path.
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path frees the container; base cleanup runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			this._lblMode = new System.Windows.Forms.Label();
			this._comboMode = new System.Windows.Forms.ComboBox();
			this._lblTagEthType = new System.Windows.Forms.Label();
			this._lblTagTag = new System.Windows.Forms.Label();
			this._vlanCtrlTag = new Utilities.VlanControl();
			this._spinTagEthType = new SharedControls.SpinnerWithUnits();
			this._lblTagHex = new System.Windows.Forms.Label();
			this._pnlTagParams = new System.Windows.Forms.Panel();
			this._pnlTransParams = new System.Windows.Forms.Panel();
			this._pnlTransControls = new System.Windows.Forms.Panel();
			this._grpNew = new System.Windows.Forms.GroupBox();
			this._lblNewHex = new System.Windows.Forms.Label();
			this._spinNewEthType = new SharedControls.SpinnerWithUnits();
			this._lblNewEthType = new System.Windows.Forms.Label();
			this._vlanCtrlNew = new Utilities.VlanControl();
			this._lblNewTag = new System.Windows.Forms.Label();
			this._grpOld = new System.Windows.Forms.GroupBox();
			this._lblOldHex = new System.Windows.Forms.Label();
			this._spinOldEthType = new SharedControls.SpinnerWithUnits();
			this._lblOldEthType = new System.Windows.Forms.Label();
			this._vlanCtrlOld = new Utilities.VlanControl();
			this._lblOldTag = new System.Windows.Forms.Label();
			this._btnAddDel = new System.Windows.Forms.Button();
			this._lstVlanMode = new System.Windows.Forms.ListView();
			this._colOldEtherType = new System.Windows.Forms.ColumnHeader();
			this._colOldVlan = new System.Windows.Forms.ColumnHeader();
			this._colNewEtherType = new System.Windows.Forms.ColumnHeader();
			this._colNewVlan = new System.Windows.Forms.ColumnHeader();
			this._lblVlanMode = new System.Windows.Forms.Label();
			this._pnlTagParams.SuspendLayout();
			this._pnlTransParams.SuspendLayout();
			this._pnlTransControls.SuspendLayout();
			this._grpNew.SuspendLayout();
			this._grpOld.SuspendLayout();
			this.SuspendLayout();
			// 
			// _lblMode
			// 
			this._lblMode.Location = new System.Drawing.Point(12, 4);
			this._lblMode.Name = "_lblMode";
			this._lblMode.Size = new System.Drawing.Size(72, 21);
			this._lblMode.TabIndex = 0;
			this._lblMode.Text = "VLAN Mode:";
			this._lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _comboMode
			// 
			this._comboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._comboMode.Items.AddRange(new object[] {
            "Transparent",
            "Tag",
            "Translate",
            "N:1 Aggregation",
            "Trunk",
            "Special Transparent"});
			this._comboMode.Location = new System.Drawing.Point(106, 4);
			this._comboMode.Name = "_comboMode";
			this._comboMode.Size = new System.Drawing.Size(148, 20);
			this._comboMode.TabIndex = 0;
			this._comboMode.SelectedIndexChanged += new System.EventHandler(this._comboMode_SelectedIndexChanged);
			// 
			// _lblTagEthType
			// 
			this._lblTagEthType.Location = new System.Drawing.Point(8, 3);
			this._lblTagEthType.Name = "_lblTagEthType";
			this._lblTagEthType.Size = new System.Drawing.Size(100, 20);
			this._lblTagEthType.TabIndex = 0;
			this._lblTagEthType.Text = "VLAN EtherType:";
			this._lblTagEthType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _lblTagTag
			// 
			this._lblTagTag.Location = new System.Drawing.Point(8, 40);
			this._lblTagTag.Name = "_lblTagTag";
			this._lblTagTag.Size = new System.Drawing.Size(100, 20);
			this._lblTagTag.TabIndex = 0;
			this._lblTagTag.Text = "VLAN Tag:";
			this._lblTagTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _vlanCtrlTag
			// 
			this._vlanCtrlTag.IntCos = ((byte)(0));
			this._vlanCtrlTag.IntMaxVid = ((ushort)(4095));
			this._vlanCtrlTag.IntMinVid = ((ushort)(0));
			this._vlanCtrlTag.IntValue = ((ushort)(0));
			this._vlanCtrlTag.IntVid = ((ushort)(0));
			this._vlanCtrlTag.Location = new System.Drawing.Point(130, 25);
			this._vlanCtrlTag.Name = "_vlanCtrlTag";
			this._vlanCtrlTag.Size = new System.Drawing.Size(120, 37);
			this._vlanCtrlTag.TabIndex = 1;
			this._vlanCtrlTag.ValueChanged += new System.EventHandler(this._vlanCtrlTag_ValueChanged);
			// 
			// _spinTagEthType
			// 
			this._spinTagEthType.Hexadecimal = true;
			this._spinTagEthType.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._spinTagEthType.Location = new System.Drawing.Point(146, 3);
			this._spinTagEthType.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this._spinTagEthType.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this._spinTagEthType.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this._spinTagEthType.Name = "_spinTagEthType";
			this._spinTagEthType.Size = new System.Drawing.Size(104, 22);
			this._spinTagEthType.TabIndex = 0;
			this._spinTagEthType.ThousandsSeparator = true;
			this._spinTagEthType.UnitsLabelWidth = 0;
			this._spinTagEthType.Value = new decimal(new int[] {
            33024,
            0,
            0,
            0});
			this._spinTagEthType.ValueChanged += new System.EventHandler(this._spinTagEthType_ValueChanged);
			// 
			// _lblTagHex
			// 
			this._lblTagHex.Location = new System.Drawing.Point(123, 1);
			this._lblTagHex.Name = "_lblTagHex";
			this._lblTagHex.Size = new System.Drawing.Size(28, 22);
			this._lblTagHex.TabIndex = 0;
			this._lblTagHex.Text = "0x";
			this._lblTagHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _pnlTagParams
			// 
			this._pnlTagParams.Controls.Add(this._lblTagTag);
			this._pnlTagParams.Controls.Add(this._lblTagEthType);
			this._pnlTagParams.Controls.Add(this._vlanCtrlTag);
			this._pnlTagParams.Controls.Add(this._spinTagEthType);
			this._pnlTagParams.Controls.Add(this._lblTagHex);
			this._pnlTagParams.Location = new System.Drawing.Point(4, 32);
			this._pnlTagParams.Name = "_pnlTagParams";
			this._pnlTagParams.Size = new System.Drawing.Size(253, 60);
			this._pnlTagParams.TabIndex = 1;
			this._pnlTagParams.Visible = false;
			// 
			// _pnlTransParams
			// 
			this._pnlTransParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._pnlTransParams.Controls.Add(this._pnlTransControls);
			this._pnlTransParams.Controls.Add(this._lstVlanMode);
			this._pnlTransParams.Controls.Add(this._lblVlanMode);
			this._pnlTransParams.Location = new System.Drawing.Point(4, 100);
			this._pnlTransParams.Name = "_pnlTransParams";
			this._pnlTransParams.Size = new System.Drawing.Size(484, 244);
			this._pnlTransParams.TabIndex = 2;
			this._pnlTransParams.Visible = false;
			// 
			// _pnlTransControls
			// 
			this._pnlTransControls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._pnlTransControls.Controls.Add(this._grpNew);
			this._pnlTransControls.Controls.Add(this._grpOld);
			this._pnlTransControls.Controls.Add(this._btnAddDel);
			this._pnlTransControls.Location = new System.Drawing.Point(4, 160);
			this._pnlTransControls.Name = "_pnlTransControls";
			this._pnlTransControls.Size = new System.Drawing.Size(480, 88);
			this._pnlTransControls.TabIndex = 1;
			// 
			// _grpNew
			// 
			this._grpNew.Controls.Add(this._lblNewHex);
			this._grpNew.Controls.Add(this._spinNewEthType);
			this._grpNew.Controls.Add(this._lblNewEthType);
			this._grpNew.Controls.Add(this._vlanCtrlNew);
			this._grpNew.Controls.Add(this._lblNewTag);
			this._grpNew.Location = new System.Drawing.Point(200, 0);
			this._grpNew.Name = "_grpNew";
			this._grpNew.Size = new System.Drawing.Size(196, 84);
			this._grpNew.TabIndex = 1;
			this._grpNew.TabStop = false;
			this._grpNew.Text = "New VLAN";
			// 
			// _lblNewHex
			// 
			this._lblNewHex.Location = new System.Drawing.Point(68, 16);
			this._lblNewHex.Name = "_lblNewHex";
			this._lblNewHex.Size = new System.Drawing.Size(16, 20);
			this._lblNewHex.TabIndex = 22;
			this._lblNewHex.Text = "0x";
			this._lblNewHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _spinNewEthType
			// 
			this._spinNewEthType.Hexadecimal = true;
			this._spinNewEthType.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._spinNewEthType.Location = new System.Drawing.Point(84, 16);
			this._spinNewEthType.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this._spinNewEthType.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this._spinNewEthType.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this._spinNewEthType.Name = "_spinNewEthType";
			this._spinNewEthType.Size = new System.Drawing.Size(104, 22);
			this._spinNewEthType.TabIndex = 0;
			this._spinNewEthType.ThousandsSeparator = true;
			this._spinNewEthType.UnitsLabelWidth = 0;
			this._spinNewEthType.Value = new decimal(new int[] {
            33024,
            0,
            0,
            0});
			this._spinNewEthType.ValueChanged += new System.EventHandler(this._spinNewEthType_ValueChanged);
			// 
			// _lblNewEthType
			// 
			this._lblNewEthType.Location = new System.Drawing.Point(4, 16);
			this._lblNewEthType.Name = "_lblNewEthType";
			this._lblNewEthType.Size = new System.Drawing.Size(64, 20);
			this._lblNewEthType.TabIndex = 0;
			this._lblNewEthType.Text = "EtherType:";
			this._lblNewEthType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _vlanCtrlNew
			// 
			this._vlanCtrlNew.IntCos = ((byte)(0));
			this._vlanCtrlNew.IntMaxVid = ((ushort)(4095));
			this._vlanCtrlNew.IntMinVid = ((ushort)(0));
			this._vlanCtrlNew.IntValue = ((ushort)(0));
			this._vlanCtrlNew.IntVid = ((ushort)(0));
			this._vlanCtrlNew.Location = new System.Drawing.Point(68, 40);
			this._vlanCtrlNew.Name = "_vlanCtrlNew";
			this._vlanCtrlNew.Size = new System.Drawing.Size(120, 37);
			this._vlanCtrlNew.TabIndex = 1;
			this._vlanCtrlNew.ValueChanged += new System.EventHandler(this._vlanCtrlNew_ValueChanged);
			// 
			// _lblNewTag
			// 
			this._lblNewTag.Location = new System.Drawing.Point(4, 56);
			this._lblNewTag.Name = "_lblNewTag";
			this._lblNewTag.Size = new System.Drawing.Size(64, 20);
			this._lblNewTag.TabIndex = 0;
			this._lblNewTag.Text = "Tag:";
			this._lblNewTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _grpOld
			// 
			this._grpOld.Controls.Add(this._lblOldHex);
			this._grpOld.Controls.Add(this._spinOldEthType);
			this._grpOld.Controls.Add(this._lblOldEthType);
			this._grpOld.Controls.Add(this._vlanCtrlOld);
			this._grpOld.Controls.Add(this._lblOldTag);
			this._grpOld.Location = new System.Drawing.Point(0, 0);
			this._grpOld.Name = "_grpOld";
			this._grpOld.Size = new System.Drawing.Size(196, 84);
			this._grpOld.TabIndex = 0;
			this._grpOld.TabStop = false;
			this._grpOld.Text = "Old VLAN";
			// 
			// _lblOldHex
			// 
			this._lblOldHex.Location = new System.Drawing.Point(68, 16);
			this._lblOldHex.Name = "_lblOldHex";
			this._lblOldHex.Size = new System.Drawing.Size(16, 20);
			this._lblOldHex.TabIndex = 0;
			this._lblOldHex.Text = "0x";
			this._lblOldHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _spinOldEthType
			// 
			this._spinOldEthType.Hexadecimal = true;
			this._spinOldEthType.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._spinOldEthType.Location = new System.Drawing.Point(84, 16);
			this._spinOldEthType.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this._spinOldEthType.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this._spinOldEthType.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this._spinOldEthType.Name = "_spinOldEthType";
			this._spinOldEthType.Size = new System.Drawing.Size(104, 22);
			this._spinOldEthType.TabIndex = 0;
			this._spinOldEthType.ThousandsSeparator = true;
			this._spinOldEthType.UnitsLabelWidth = 0;
			this._spinOldEthType.Value = new decimal(new int[] {
            33024,
            0,
            0,
            0});
			this._spinOldEthType.ValueChanged += new System.EventHandler(this._spinOldEthType_ValueChanged);
			// 
			// _lblOldEthType
			// 
			this._lblOldEthType.Location = new System.Drawing.Point(4, 16);
			this._lblOldEthType.Name = "_lblOldEthType";
			this._lblOldEthType.Size = new System.Drawing.Size(64, 20);
			this._lblOldEthType.TabIndex = 0;
			this._lblOldEthType.Text = "EtherType:";
			this._lblOldEthType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _vlanCtrlOld
			// 
			this._vlanCtrlOld.IntCos = ((byte)(0));
			this._vlanCtrlOld.IntMaxVid = ((ushort)(4095));
			this._vlanCtrlOld.IntMinVid = ((ushort)(0));
			this._vlanCtrlOld.IntValue = ((ushort)(0));
			this._vlanCtrlOld.IntVid = ((ushort)(0));
			this._vlanCtrlOld.Location = new System.Drawing.Point(68, 40);
			this._vlanCtrlOld.Name = "_vlanCtrlOld";
			this._vlanCtrlOld.Size = new System.Drawing.Size(120, 37);
			this._vlanCtrlOld.TabIndex = 1;
			this._vlanCtrlOld.ValueChanged += new System.EventHandler(this._vlanCtrlOld_ValueChanged);
			// 
			// _lblOldTag
			// 
			this._lblOldTag.Location = new System.Drawing.Point(4, 56);
			this._lblOldTag.Name = "_lblOldTag";
			this._lblOldTag.Size = new System.Drawing.Size(64, 20);
			this._lblOldTag.TabIndex = 0;
			this._lblOldTag.Text = "Tag:";
			this._lblOldTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _btnAddDel
			// 
			this._btnAddDel.Location = new System.Drawing.Point(400, 0);
			this._btnAddDel.Name = "_btnAddDel";
			this._btnAddDel.Size = new System.Drawing.Size(80, 20);
			this._btnAddDel.TabIndex = 2;
			this._btnAddDel.Text = "Delete";
			this._btnAddDel.Click += new System.EventHandler(this._btnAddDel_Click);
			// 
			// _lstVlanMode
			// 
			this._lstVlanMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._lstVlanMode.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._colOldEtherType,
            this._colOldVlan,
            this._colNewEtherType,
            this._colNewVlan});
			this._lstVlanMode.FullRowSelect = true;
			this._lstVlanMode.GridLines = true;
			this._lstVlanMode.HideSelection = false;
			this._lstVlanMode.Location = new System.Drawing.Point(0, 20);
			this._lstVlanMode.MultiSelect = false;
			this._lstVlanMode.Name = "_lstVlanMode";
			this._lstVlanMode.Size = new System.Drawing.Size(484, 136);
			this._lstVlanMode.TabIndex = 0;
			this._lstVlanMode.UseCompatibleStateImageBehavior = false;
			this._lstVlanMode.View = System.Windows.Forms.View.Details;
			this._lstVlanMode.SelectedIndexChanged += new System.EventHandler(this._lstVlanMode_SelectedIndexChanged);
			// 
			// _colOldEtherType
			// 
			this._colOldEtherType.Text = "Old EtherType";
			this._colOldEtherType.Width = 110;
			// 
			// _colOldVlan
			// 
			this._colOldVlan.Text = "Old VLAN Tag";
			this._colOldVlan.Width = 110;
			// 
			// _colNewEtherType
			// 
			this._colNewEtherType.Text = "New EtherType";
			this._colNewEtherType.Width = 110;
			// 
			// _colNewVlan
			// 
			this._colNewVlan.Text = "New VLAN Tag";
			this._colNewVlan.Width = 110;
			// 
			// _lblVlanMode
			// 
			this._lblVlanMode.Location = new System.Drawing.Point(0, 0);
			this._lblVlanMode.Name = "_lblVlanMode";
			this._lblVlanMode.Size = new System.Drawing.Size(176, 20);
			this._lblVlanMode.TabIndex = 0;
			this._lblVlanMode.Text = "Translations:";
			this._lblVlanMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// OnuTelbezoPortVlanPanel
			// 
			this.Controls.Add(this._pnlTransParams);
			this.Controls.Add(this._pnlTagParams);
			this.Controls.Add(this._comboMode);
			this.Controls.Add(this._lblMode);
			this.Name = "OnuTelbezoPortVlanPanel";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.Size = new System.Drawing.Size(496, 352);
			this._pnlTagParams.ResumeLayout(false);
			this._pnlTransParams.ResumeLayout(false);
			this._pnlTransControls.ResumeLayout(false);
			this._grpNew.ResumeLayout(false);
			this._grpOld.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion
        #endregion

        #region Public Methods

        /// <summary>
        /// Apply is always offered, whether or not any widget has been changed.
        /// </summary>
        public override bool CanApply
        {
            get { return true; }
        }

        /// <summary>
        /// Revert is likewise always offered.
        /// </summary>
        public override bool CanRevert
        {
            get { return true; }
        }

        /// <summary>
        /// Update the gui so that it reflects the template.
        /// </summary>
        public override void RevertWidgets()
        {
            // A panel with no template, for example one made with the parameterless constructor,
            // has nothing to show, so it skips the refresh.
            if (_t == null)
            {
                return;
            }

            // Invoke marshals the refresh onto the UI thread, because the template may be reverted
            // from another thread. It needs the control's handle to exist.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        /// <summary>
        /// The setter uses a type test, so a template of another type leaves _t null instead of
        /// throwing; RevertWidgets then does nothing.
        /// </summary>
        public override PcHostGui.Templates.DeviceTemplate Template
        {
            get
            {
                return _t;
            }
            set
            {
                _t = value as OnuTelbezoPortVlanTemplate;
            }
        }

        #endregion

        #region Private Methods

        private void RevertWidgetsGui()
        {
            // Counter rather than flag, so nested refreshes (a mode handler setting
            // _comboMode.SelectedIndex again) leave handlers suppressed until the outermost
            // refresh ends.
            suspendEvents++;
            // Each case must keep the combo index in step with the item order in
            // InitializeComponent: 0 Transparent through 5 Special Transparent. Reordering either
            // side breaks the mapping.
            switch (_t.Mode)
            {
                case TelbezoOnuPortVlanModes.Transparent:
                    // Setting SelectedIndex raises the combo's SelectedIndexChanged handler, which
                    // returns at once because the counter was raised above.
                    _comboMode.SelectedIndex = 0;
                    RevertWidgetsGuiTransparentMode();
                    break;
                case TelbezoOnuPortVlanModes.Tag:
                    _comboMode.SelectedIndex = 1;
                    RevertWidgetsGuiTagMode();
                    break;
                case TelbezoOnuPortVlanModes.Translate:
                    _comboMode.SelectedIndex = 2;
                    RevertWidgetsGuiTranslateMode();
                    break;
                case TelbezoOnuPortVlanModes.N1Aggregation:
                    _comboMode.SelectedIndex = 3;
                    RevertWidgetsGuiAggregationMode();
                    break;
                case TelbezoOnuPortVlanModes.Trunk:
                    _comboMode.SelectedIndex = 4;
                    RevertWidgetsGuiTrunkMode();
                    break;
                case TelbezoOnuPortVlanModes.SpecialTransparent:
                    _comboMode.SelectedIndex = 5;
                    RevertWidgetsGuiSpecialTransparent();
                    break;
                // An unknown mode clears the selection and leaves both parameter panels as they
                // were.
                default:
                    _comboMode.SelectedIndex = -1;
                    break;
            }
            suspendEvents--;
        }

        #region UI Events

        /// <summary>
        /// The base hook runs first, then RevertIfDirty, whose behaviour lives in the base class.
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfDirty();
        }

        /// <summary>
        /// Apply all UI values to the template.
        /// </summary>
        public override void DoApply()
        {
            base.DoApply();
            
            // After applying, the widgets are reloaded from the template so they show what was
            // stored.
            DoRevert();
        }

        /// <summary>
        /// Transparent borrows the translate logic, which only reads the list and spinners; this
        /// handler is only reached when those controls are hidden.
        /// </summary>
        private void UpdateButtonText()
        {
            switch (_t.Mode)
            {
                case TelbezoOnuPortVlanModes.Transparent:
                    UpdateButtonTextTranslate();
                    break;
                // Tag and Special Transparent route to empty methods, so the button keeps whatever
                // caption it last had; it is hidden in those modes along with _pnlTransParams.
                case TelbezoOnuPortVlanModes.Tag:
                    UpdateButtonTextTag();
                    break;
                case TelbezoOnuPortVlanModes.Translate:
                    UpdateButtonTextTranslate();
                    break;
                case TelbezoOnuPortVlanModes.N1Aggregation:
                    UpdateButtonTextAggregation();
                    break;
                case TelbezoOnuPortVlanModes.Trunk:
                    UpdateButtonTextTrunk();
                    break;
                case TelbezoOnuPortVlanModes.SpecialTransparent:
                    UpdateButtonTextSpecialTransparent();
                    break;
            }
        }

		private void _comboMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Programmatic selection changes during a refresh land here; without this guard the
			// template mode would be rewritten and the refresh would recurse.
			if (suspendEvents > 0)
			{
				return;
			}

			// The list order is the reverse of the mapping in RevertWidgetsGui. Index -1 matches
			// no case, so the mode is left unchanged but the widgets are still refreshed.
			switch (_comboMode.SelectedIndex)
			{
				case 0:
					_t.Mode = TelbezoOnuPortVlanModes.Transparent;
					break;
				case 1:
					_t.Mode = TelbezoOnuPortVlanModes.Tag;
					break;
				case 2:
					_t.Mode = TelbezoOnuPortVlanModes.Translate;
					break;
				case 3:
					_t.Mode = TelbezoOnuPortVlanModes.N1Aggregation;
					break;
				case 4:
					_t.Mode = TelbezoOnuPortVlanModes.Trunk;
					break;
				case 5:
					_t.Mode = TelbezoOnuPortVlanModes.SpecialTransparent;
					break;
			}

			// This rebuild sets SelectedIndex again for Translate, Aggregation and Trunk; the
			// counter raised inside it keeps this handler from re-entering.
			RevertWidgetsGui();
		}

		private void _lstVlanMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Clearing the selection leaves the editors holding their last values, so the next
			// click still acts on them.
			if (_lstVlanMode.SelectedIndices.Count > 0)
			{
				int vi = _lstVlanMode.SelectedIndices[0];
				if (vi >= 0)
				{
					// Selecting a row loads it into the editors so the next click acts on that
					// entry; with the values unchanged, the button deletes it.
					if (_t.Mode == TelbezoOnuPortVlanModes.Translate)
					{
						// Translate rows are built one per entry in Translations order, so the
						// list index addresses the template entry directly.
						_spinOldEthType.Value = _t.Translations[vi].OldEtherType;
						_vlanCtrlOld.Value = _t.Translations[vi].OldTag;
						_spinNewEthType.Value = _t.Translations[vi].NewEtherType;
						_vlanCtrlNew.Value = _t.Translations[vi].NewTag;
					}
					else if (_t.Mode == TelbezoOnuPortVlanModes.N1Aggregation)
					{
						// Aggregation rows are flattened, one per (aggregation, table) pair, so
						// the list index does not match Aggregations; the values are read back
						// from the row text instead.
						ListViewItem item = _lstVlanMode.Items[vi];
						// Row text is "0x" plus four hex digits, so removing "0x" and parsing as
						// hex restores the value, e.g. "0x8100" gives 33024.
						_spinOldEthType.Value = ushort.Parse(item.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
						_vlanCtrlOld.Value = ushort.Parse(item.SubItems[1].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
						_spinNewEthType.Value = ushort.Parse(item.SubItems[2].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
						_vlanCtrlNew.Value = ushort.Parse(item.SubItems[3].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
					}
					else if (_t.Mode == TelbezoOnuPortVlanModes.Trunk)
					{
						// Trunk rows map one to one onto Trunks, and their subitems hold only
						// EtherType and tag.
						_spinNewEthType.Value = _t.Trunks[vi].EtherType;
						// The old group is hidden in trunk mode, so only the new-side editors are
						// loaded.
						_vlanCtrlNew.Value = _t.Trunks[vi].VlanTag;
					}
				}
			}
		}

		private void _spinTagEthType_ValueChanged(object sender, System.EventArgs e)
		{
			// The decimal is truncated to ushort; the spinner's range of 0 to 65535 keeps it
			// within ushort. The handler is not guarded by suspendEvents, so a refresh that loads
			// this spinner also writes the loaded value straight back into the template.
			_t.EtherType = (ushort)_spinTagEthType.Value;
		}

		private void _vlanCtrlTag_ValueChanged(object sender, System.EventArgs e)
		{
			// Like the EtherType spinner, this writes on every change, including those made by a
			// refresh.
			_t.VlanTag = _vlanCtrlTag.Value;
		}

		/// <summary>
		/// The old/new spinners only update the button text; nothing reaches the template until the
		/// Add/Modify/Delete button is pressed. The tag spinner and tag control, by contrast, write
		/// straight into the template.
		/// </summary>
		private void _spinOldEthType_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateButtonText();
		}

		private void _vlanCtrlOld_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateButtonText();
		}

		private void _spinNewEthType_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateButtonText();
		}

		private void _vlanCtrlNew_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateButtonText();
		}

		private void _btnAddDel_Click(object sender, System.EventArgs e)
		{
			// Transparent, Tag and Special Transparent have no table, so a click in those modes
			// only refreshes.
			switch (_t.Mode)
			{
				case TelbezoOnuPortVlanModes.Translate:
					AddTranslateVlan();
					break;
				case TelbezoOnuPortVlanModes.N1Aggregation:
					AddAggregationVlan();
					break;
				case TelbezoOnuPortVlanModes.Trunk:
					AddTrunkVlan();
					break;
			}

			// The mode handlers may return early without refreshing, so the list and button text
			// are refreshed here in every case.
			UpdateButtonText();
			RevertWidgetsGui();
		}

		private void AddTranslateVlan()
		{
			// Entries added here never share an old key with an existing row, so the first match
			// found is the only one unless the template already held duplicates.
			ushort oldEt = (ushort)_spinOldEthType.Value;
			ushort oldVlan = (ushort)_vlanCtrlOld.Value;
			ushort newEt = (ushort)_spinNewEthType.Value;
			ushort newVlan = (ushort)_vlanCtrlNew.Value;

			// The list rows, not the template, are searched, so this relies on the list having
			// been rebuilt from Translations since the last change; the index i is then used on
			// Translations.
			for (int i = 0; i < _lstVlanMode.Items.Count; i++)
			{
				ListViewItem item = _lstVlanMode.Items[i];
				// Each row is expected to carry four subitems in "0x" plus hex form, as built by
				// RevertWidgetsGuiTranslateMode; rows in another shape would fail to parse.
				ushort etOld = ushort.Parse(item.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
				ushort vlanOld = ushort.Parse(item.SubItems[1].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber); 
				ushort etNew = ushort.Parse(item.SubItems[2].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
				ushort vlanNew = ushort.Parse(item.SubItems[3].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);

				// Entries are keyed by the old EtherType and tag. An identical new side deletes
				// the entry, a different one modifies it in place, and no match adds a new entry.
				// This matches the button text set in UpdateButtonTextTranslate.
				if (oldEt == etOld && oldVlan == vlanOld)
				{
					if (newEt == etNew && newVlan == vlanNew)
					{
						_t.Translations.RemoveAt(i);
						return;
					}
					else
					{
						_t.Translations[i].NewEtherType = newEt;
						_t.Translations[i].NewTag = newVlan;
						return;
					}
				}
			}

			TelbezoOnuPortVlanTranslation trans = new TelbezoOnuPortVlanTranslation();
			trans.OldEtherType = oldEt;
			trans.OldTag = oldVlan;
			trans.NewEtherType = newEt;
			trans.NewTag = newVlan;
			_t.Translations.Add(trans);
			RevertWidgetsGui();
		}

		/// <summary>
		/// Unlike translate and trunk, this searches the template itself rather than the list rows,
		/// so it does not depend on the list being current.
		/// </summary>
		private void AddAggregationVlan()
		{
			ushort sEtherType = (ushort)_spinOldEthType.Value;
			ushort sVlanTag = _vlanCtrlOld.Value;
			ushort cEtherType = (ushort)_spinNewEthType.Value;
			ushort cVlanTag = _vlanCtrlNew.Value;

			// Modify an existing entry if it exists
			TelbezoPortVlanAggregation agg = _t.Aggregations.FirstOrDefault(a => a.SEtherType == sEtherType && a.SVlanTag == sVlanTag);
			if (agg != null)
			{
				// An existing customer pair is removed and a missing one is added, so pressing
				// twice restores the original state. A group whose last table is removed stays in
				// Aggregations with no tables and then shows no rows.
				if (agg.Tables.Any(t => t.EtherType == cEtherType && t.VlanTag == cVlanTag))
				{
					// This one already exists, remove it
					agg.Tables.RemoveAll(t => t.EtherType == cEtherType && t.VlanTag == cVlanTag);
				}
				// Nope, have to add one
				else
				{
					agg.Tables.Add(new TelbezoAggregationVlanTable()
																{
																	EtherType = cEtherType,
																	VlanTag = cVlanTag
																});
				}
			}
			else
			{
				// Add a brand new aggregation.
				TelbezoPortVlanAggregation newAgg = new TelbezoPortVlanAggregation();
				// A new group starts with exactly one table, the customer pair from the editors.
				newAgg.SEtherType = sEtherType;
				newAgg.SVlanTag = sVlanTag;
				TelbezoAggregationVlanTable newTable = new TelbezoAggregationVlanTable();
				newTable.EtherType = cEtherType;
				newTable.VlanTag = cVlanTag;
				newAgg.Tables.Add(newTable);
				_t.Aggregations.Add(newAgg);
			}

			RevertWidgetsGui();
		}

		private void AddTrunkVlan()
		{
			// Only the new-side editors are read because the old group is hidden in trunk mode.
			ushort newEt = (ushort)_spinNewEthType.Value;
			ushort newVlan = (ushort)_vlanCtrlNew.Value;

			// Trunk entries are keyed by both EtherType and tag, so pressing the button toggles an
			// entry; as with translations the row index is used on Trunks.
			for (int i = 0; i < _lstVlanMode.Items.Count; i++)
			{
				ListViewItem item = _lstVlanMode.Items[i];
				// Trunk rows have two subitems, EtherType then tag, matching the two columns kept
				// by RevertWidgetsGuiTrunkMode.
				ushort etNew = ushort.Parse(item.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
				ushort vlanNew = ushort.Parse(item.SubItems[1].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);

				if (etNew == newEt && vlanNew == newVlan)
				{
					// A match deletes and returns without refreshing; the click handler's own
					// refresh then rebuilds the list.
					_t.Trunks.RemoveAt(i);
					return;
				}
			}

			// Since a matching entry is always removed instead of added, entries added here never
			// repeat an EtherType and tag pair already shown.
			TelbezoPortVlanTrunk trunk = new TelbezoPortVlanTrunk();
			trunk.EtherType = newEt;
			trunk.VlanTag = newVlan;
			_t.Trunks.Add(trunk);
			RevertWidgetsGui();
		}

		#endregion Events

		private void RevertWidgetsGuiTransparentMode()
		{
			// The list rows and editor values are left as they were; they are rebuilt when a table
			// mode is chosen again.
			_pnlTagParams.Visible = false;
			_pnlTransParams.Visible = false;
		}

		private void RevertWidgetsGuiTagMode()
		{
			_pnlTagParams.Visible = true;
			_pnlTransParams.Visible = false;
			// These assignments can raise the tag controls' ValueChanged handlers, which write the
			// same values back into the template.
			_spinTagEthType.Value = _t.EtherType;
			_vlanCtrlTag.Value = _t.VlanTag;
		}

		private void RevertWidgetsGuiTranslateMode()
		{
			_pnlTagParams.Visible = true;
			_pnlTransParams.Visible = true;
			// The old group and its controls are made visible again because trunk mode hides the
			// group.
			_grpOld.Visible = true;
			_grpOld.Text = "Old VLAN";
			_grpNew.Visible = true;
			_grpNew.Text = "New VLAN";
			_spinOldEthType.Visible = true;
			_lblOldEthType.Visible = true;
			_lblOldHex.Visible = true;
			_lblOldTag.Visible = true;
			_vlanCtrlOld.Visible = true;

			// Casting the mode to an index assumes the enum values equal the combo positions; this
			// only holds while both orders match.
			_comboMode.SelectedIndex = (int)_t.Mode;
			_spinTagEthType.Value = _t.EtherType;
			_vlanCtrlTag.Value = _t.VlanTag;
			_lblVlanMode.Text = "VLAN Tranlation Table";
			// Removing all columns and adding them back in a fixed order undoes the two-column
			// layout that trunk mode leaves behind.
			_lstVlanMode.Columns.Remove(_colOldEtherType);
			_lstVlanMode.Columns.Remove(_colOldVlan);
			_lstVlanMode.Columns.Remove(_colNewEtherType);
			_lstVlanMode.Columns.Remove(_colNewVlan);
			_lstVlanMode.Columns.AddRange(new ColumnHeader[] {  _colOldEtherType, _colOldVlan, _colNewEtherType, _colNewVlan});
			
			// The selection index is captured before Clear so the same row can be reselected. It
			// is clamped to the new count, so after deleting the last row the row above it is
			// selected.
			int oldSel = -1;
			if (_lstVlanMode.SelectedIndices.Count > 0)
			{
				oldSel = _lstVlanMode.SelectedIndices[0];
			}
			// BeginUpdate and EndUpdate bracket the rebuild so the list is not redrawn for each
			// added row.
			_lstVlanMode.BeginUpdate();
			_lstVlanMode.Items.Clear();
			foreach (TelbezoOnuPortVlanTranslation trans in _t.Translations)
			{
				// Values are written as "0x" plus four uppercase hex digits, e.g. 33024 becomes
				// "0x8100"; the parsers in this panel expect exactly this form.
				_lstVlanMode.Items.Add(new ListViewItem(new[] { "0x" + trans.OldEtherType.ToString("X4"), "0x" + trans.OldTag.ToString("X4"), "0x" + trans.NewEtherType.ToString("X4"), "0x" + trans.NewTag.ToString("X4") }));
			}

			if (oldSel >= _lstVlanMode.Items.Count)
			{
				oldSel = _lstVlanMode.Items.Count - 1;
			}
			if (oldSel >= 0)
			{
				_lstVlanMode.Items[oldSel].Selected = true;
			}
			_lstVlanMode.EndUpdate();

			// The rows have changed, so the caption is recomputed against the rebuilt list.
			UpdateButtonText();
		}

		private void RevertWidgetsGuiAggregationMode()
		{
			_pnlTagParams.Visible = true;
			_pnlTransParams.Visible = true;
			_grpOld.Visible = true;
			// The same two editor groups are relabelled: the old side holds the service pair that
			// keys a group, the new side one customer pair within it.
			_grpOld.Text = "Service VLAN";
			_grpNew.Visible = true;
			_grpNew.Text = "Customer VLAN";
			_lblOldEthType.Visible = true;
			_spinOldEthType.Visible = true;
			_vlanCtrlOld.Visible = true;
			_lblOldHex.Visible = true;
			_lblOldTag.Visible = true;

			_comboMode.SelectedIndex = (int)_t.Mode;
			_spinTagEthType.Value = _t.EtherType;
			_vlanCtrlTag.Value = _t.VlanTag;
			_lblVlanMode.Text = "N:1 Aggregation Tables:";

			_lstVlanMode.Columns.Remove(_colOldEtherType);
			_lstVlanMode.Columns.Remove(_colOldVlan);
			_lstVlanMode.Columns.Remove(_colNewEtherType);
			_lstVlanMode.Columns.Remove(_colNewVlan);
			_lstVlanMode.Columns.AddRange(new ColumnHeader[] { _colOldEtherType, _colOldVlan, _colNewEtherType, _colNewVlan });

			// Aggregation renames the shared column headers; translate mode does not restore these
			// names, so they stay until the panel is rebuilt.
			_colOldEtherType.Text = "SEhtertype";
			_colOldEtherType.Width = 110;
			_colOldVlan.Text = "SVLAN Tag";
			_colOldVlan.Width = 110;
			_colNewEtherType.Text = "CEthertype";
			_colNewEtherType.Width = 110;
			_colNewVlan.Text = "CVLAN Tag";
			_colNewVlan.Width = 110;
			
			int oldSel = -1;
			if (_lstVlanMode.SelectedIndices.Count > 0)
			{
				oldSel = _lstVlanMode.SelectedIndices[0];
			}
			_lstVlanMode.BeginUpdate();
			_lstVlanMode.Items.Clear();
			// Each group contributes one row per table. Example: groups with two tables and one
			// table give three rows, rows 0 and 1 from the first group and row 2 from the second;
			// a group with no tables adds no rows.
			for (int i = 0; i < _t.Aggregations.Count; i++)
			{
				for (int j = 0; j < _t.Aggregations[i].Tables.Count; j++)
				{
					_lstVlanMode.Items.Add(new ListViewItem(new[] { "0x" + _t.Aggregations[i].SEtherType.ToString("X4"), "0x" + _t.Aggregations[i].SVlanTag.ToString("X4"), "0x" + _t.Aggregations[i].Tables[j].EtherType.ToString("X4"), "0x" + _t.Aggregations[i].Tables[j].VlanTag.ToString("X4") }));
				}
			}

			if (oldSel >= _lstVlanMode.Items.Count)
			{
				oldSel = _lstVlanMode.Items.Count - 1;
			}
			if (oldSel >= 0)
			{
				_lstVlanMode.Items[oldSel].Selected = true;
			}
			_lstVlanMode.EndUpdate();

			UpdateButtonText();
		}

		private void RevertWidgetsGuiTrunkMode()
		{
			_pnlTagParams.Visible = true;
			_pnlTransParams.Visible = true;
			// The old group is hidden, so only the EtherType and tag in the new group take part in
			// trunk editing.
			_grpOld.Visible = false;
			_grpNew.Visible = true;
			_grpNew.Text = "VLAN Group";

			_comboMode.SelectedIndex = (int)_t.Mode;
			_spinTagEthType.Value = _t.EtherType;
			_vlanCtrlTag.Value = _t.VlanTag;
			_lblVlanMode.Text = "Trunk Tables:";

			// The selection is captured before the columns change, so the reselect step below can
			// find the same row position after the rebuild.
			int oldSel = -1;
			if (_lstVlanMode.SelectedIndices.Count > 0)
			{
				oldSel = _lstVlanMode.SelectedIndices[0];
			}
			// Only the EtherType and tag columns are kept, which makes subitems 0 and 1 of every
			// trunk row match what AddTrunkVlan and UpdateButtonTextTrunk parse.
			_lstVlanMode.Columns.Remove(_colOldEtherType);
			_lstVlanMode.Columns.Remove(_colOldVlan);
			_lstVlanMode.Columns.Remove(_colNewEtherType);
			_lstVlanMode.Columns.Remove(_colNewVlan);
			_lstVlanMode.Columns.AddRange(new ColumnHeader[] {  _colNewEtherType, _colNewVlan});
			_colNewEtherType.Text = "EtherType";
			_colNewEtherType.Width = 110;
			_colNewVlan.Text = "VLAN Tag";
			_lstVlanMode.BeginUpdate();
			_lstVlanMode.Items.Clear();
			foreach (TelbezoPortVlanTrunk trunk in _t.Trunks)
			{
				// Each trunk gives one row in Trunks order, so a row index addresses the matching
				// entry in Trunks.
				_lstVlanMode.Items.Add(new ListViewItem(new[] { "0x" + trunk.EtherType.ToString("X4"), "0x" + trunk.VlanTag.ToString("X4") }));
			}

			if (oldSel >= _lstVlanMode.Items.Count)
			{
				oldSel = _lstVlanMode.Items.Count - 1;
			}
			if (oldSel >= 0)
			{
				_lstVlanMode.Items[oldSel].Selected = true;
			}
			_lstVlanMode.EndUpdate();

			UpdateButtonText();
		}

		private void RevertWidgetsGuiSpecialTransparent()
		{
			// Like Tag mode, this shows only the mode-wide EtherType and tag; there is no table to
			// rebuild.
			_pnlTagParams.Visible = true;
			_pnlTransParams.Visible = false;
			_spinTagEthType.Value = _t.EtherType;
			_vlanCtrlTag.Value = _t.VlanTag;
		}

		private void UpdateButtonTextTransparent()
		{
		}

		/// <summary>
		/// Nothing to compute: the action button is hidden with _pnlTransParams in this mode.
		/// </summary>
		private void UpdateButtonTextTag()
		{
		}

		private void UpdateButtonTextTranslate()
		{
			// Example with one row 0x8100/0x0064 to 0x8100/0x00C8: editors old 0x8100/0x0064, new
			// 0x8100/0x00C8 give "Delete"; new 0x9100/0x00C8 gives "Modify"; old 0x8100/0x0065
			// gives "Add". The first row with a matching old key decides.
			ushort oldEt = (ushort)_spinOldEthType.Value;
			ushort oldVlan = (ushort)_vlanCtrlOld.Value;
			ushort newEt = (ushort)_spinNewEthType.Value;
			ushort newVlan = (ushort)_vlanCtrlNew.Value;

			foreach (ListViewItem item in _lstVlanMode.Items)
			{
				ushort etOld = ushort.Parse(item.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
				ushort vlanOld = ushort.Parse(item.SubItems[1].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
				ushort etNew = ushort.Parse(item.SubItems[2].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
				ushort vlanNew = ushort.Parse(item.SubItems[3].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);

				// "Delete" means an exact match, "Modify" means the same old key with a different
				// new side, and "Add" means no row has this old key.
				if (oldEt == etOld && oldVlan == vlanOld)
				{
					if (newEt == etNew && newVlan == vlanNew)
					{
						_btnAddDel.Text = "Delete";
					}
					else
					{
						_btnAddDel.Text = "Modify";
					}

					return;
				}
			}

			_btnAddDel.Text = "Add";
		}

		private void UpdateButtonTextAggregation()
		{
			// There is no "Modify" here: a click either removes an existing service and customer
			// combination or adds it, as AddAggregationVlan does, so only a full four-value match
			// gives "Delete".
			ushort oldEt = (ushort)_spinOldEthType.Value;
			ushort oldVlan = (ushort)_vlanCtrlOld.Value;
			ushort newEt = (ushort)_spinNewEthType.Value;
			ushort newVlan = (ushort)_vlanCtrlNew.Value;

			foreach (ListViewItem item in _lstVlanMode.Items)
			{
				ushort etOld = ushort.Parse(item.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
				ushort vlanOld = ushort.Parse(item.SubItems[1].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
				ushort etNew = ushort.Parse(item.SubItems[2].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
				ushort vlanNew = ushort.Parse(item.SubItems[3].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);

				if (oldEt == etOld && oldVlan == vlanOld && newEt == etNew && newVlan == vlanNew)
				{
					_btnAddDel.Text = "Delete";
					return;
				}
			}

			_btnAddDel.Text = "Add";
		}

		private void UpdateButtonTextTrunk()
		{
			// Trunk entries are keyed by both values, e.g. a row 0x8100/0x0064 gives "Delete" only
			// for editors 0x8100/0x0064 and "Add" for any other pair.
			ushort newEt = (ushort)_spinNewEthType.Value;
			ushort newVlan = (ushort)_vlanCtrlNew.Value;

			foreach (ListViewItem item in _lstVlanMode.Items)
			{
				ushort etNew = ushort.Parse(item.SubItems[0].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);
				ushort vlanNew = ushort.Parse(item.SubItems[1].Text.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber);

				if (vlanNew == newVlan && etNew == newEt)
				{
					_btnAddDel.Text = "Delete";
					return;
				}
			}

			_btnAddDel.Text = "Add";
		}

		/// <summary>
		/// As in Tag mode, the action button is hidden, so there is no caption to set.
		/// </summary>
		private void UpdateButtonTextSpecialTransparent()
		{
		}

		#endregion
	}
}
