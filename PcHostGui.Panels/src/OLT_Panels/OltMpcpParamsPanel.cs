/*
 * Shows and edits the MPCP settings of an OLT port template: a deregistration timeout, a gate
 * mode, a last wait delay and an ordered list of gates, each with a delay and a force-report flag.
 * The host builds the widgets through FinishConstruction, then RevertWidgets or UserViewStarted
 * copies template values into them on the UI thread. Each change handler writes its value straight
 * into the template, and gate edits also rebuild the gate list. The suspendEvents flag is the
 * shared state: it is raised around every programmatic widget update, so handlers act only on user
 * changes. The single-gate editor follows the one list selection, and that row index is used
 * directly as the index into Gates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
    /// <summary>
    /// Edits the MPCP fields of an OLT port template; every widget change writes straight into the
    /// template, which is applied or reverted as a whole.
    /// </summary>
    public class OltMpcpParamsPanel : TemplatedControl
    {
        private System.ComponentModel.IContainer components;
        private SharedControls.SpinnerWithUnits spinMpcpDeregTimeout;
        private System.Windows.Forms.GroupBox grpDeregTimeout;
        private System.Windows.Forms.GroupBox grpGateTiming;
        private System.Windows.Forms.RadioButton radioGateModeCustom;
        private System.Windows.Forms.RadioButton radioGateModeTek;
        private SharedControls.SpinnerWithUnits spinLastDelay;
        /// <summary>
        /// Holds one row per entry in template.Gates, in the same order, so every handler uses a
        /// row index as a Gates index.
        /// </summary>
        private ListView lstGates;
        private ColumnHeader colGateIdx;
        private ColumnHeader colGateDelay;
        private ColumnHeader colGateForceReport;
        /// <summary>
        /// The editor for the selected gate; it starts hidden and is shown only while a list row is
        /// selected.
        /// </summary>
        private Panel pnlSingleGate;
        private CheckBox chkGateForceReport;
        private SharedControls.SpinnerWithUnits spinGateDelay;
        private Label lblGateDelay;
        private Button btnDeleteGate;
        private Button btnAddGate;

        /// <summary>
        /// Set while widgets are filled from the template so their change events do not write back
        /// into it or re-enter list and panel refreshes.
        /// </summary>
        private bool suspendEvents;
        /// <summary>
        /// Becomes null if the Template setter receives a template of another type, because the
        /// setter uses as; RevertWidgets then returns without touching the widgets.
        /// </summary>
        private OltPortMpcpParamsTemplate template;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// The three static labels are locals because nothing reads them later, while lblGateDelay
        /// and chkGateForceReport are fields because UpdateGatePanel rewrites their text. Layout is
        /// suspended on each container while children are added and resumed afterwards, inner
        /// containers first.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label lblMpcpDeregTimeout;
            System.Windows.Forms.Label lblGateMode;
            System.Windows.Forms.Label lblLastDelay;
            this.spinMpcpDeregTimeout = new SharedControls.SpinnerWithUnits();
            this.grpDeregTimeout = new System.Windows.Forms.GroupBox();
            this.grpGateTiming = new System.Windows.Forms.GroupBox();
            this.btnDeleteGate = new System.Windows.Forms.Button();
            this.btnAddGate = new System.Windows.Forms.Button();
            this.pnlSingleGate = new System.Windows.Forms.Panel();
            this.chkGateForceReport = new System.Windows.Forms.CheckBox();
            this.lblGateDelay = new System.Windows.Forms.Label();
            this.spinGateDelay = new SharedControls.SpinnerWithUnits();
            this.lstGates = new ListView();
            this.colGateIdx = new ColumnHeader();
            this.colGateDelay = new ColumnHeader();
            this.colGateForceReport = new ColumnHeader();
            this.radioGateModeCustom = new System.Windows.Forms.RadioButton();
            this.radioGateModeTek = new System.Windows.Forms.RadioButton();
            this.spinLastDelay = new SharedControls.SpinnerWithUnits();

            lblMpcpDeregTimeout = new System.Windows.Forms.Label();
            lblGateMode = new System.Windows.Forms.Label();
            lblLastDelay = new System.Windows.Forms.Label();
            this.grpDeregTimeout.SuspendLayout();
            this.grpGateTiming.SuspendLayout();
            this.pnlSingleGate.SuspendLayout();
            this.SuspendLayout();

            lblMpcpDeregTimeout.Location = new System.Drawing.Point(8, 16);
            lblMpcpDeregTimeout.Name = "lblMpcpDeregTimeout";
            lblMpcpDeregTimeout.Size = new System.Drawing.Size(147, 20);
            lblMpcpDeregTimeout.TabIndex = 0;
            lblMpcpDeregTimeout.Text = "MPCP Dereg Timeout:";
            lblMpcpDeregTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            lblGateMode.Location = new System.Drawing.Point(8, 16);
            lblGateMode.Name = "lblGateMode";
            lblGateMode.Size = new System.Drawing.Size(147, 20);
            lblGateMode.TabIndex = 0;
            lblGateMode.Text = "Gate Mode:";
            lblGateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            lblLastDelay.Location = new System.Drawing.Point(8, 40);
            lblLastDelay.Name = "lblLastDelay";
            lblLastDelay.Size = new System.Drawing.Size(147, 20);
            lblLastDelay.TabIndex = 0;
            lblLastDelay.Text = "Last Wait Delay:";
            lblLastDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // spinMpcpDeregTimeout
            // 
            this.spinMpcpDeregTimeout.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMpcpDeregTimeout.Location = new System.Drawing.Point(161, 16);
            this.spinMpcpDeregTimeout.Maximum = new decimal(new int[] {
            131070,
            0,
            0,
            0});
            this.spinMpcpDeregTimeout.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMpcpDeregTimeout.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinMpcpDeregTimeout.Name = "spinMpcpDeregTimeout";
            this.spinMpcpDeregTimeout.Size = new System.Drawing.Size(270, 21);
            this.spinMpcpDeregTimeout.TabIndex = 0;
            this.spinMpcpDeregTimeout.ThousandsSeparator = true;
            this.spinMpcpDeregTimeout.UnitsLabel = " ms";
            this.spinMpcpDeregTimeout.UnitsLabelWidth = 80;
            this.spinMpcpDeregTimeout.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMpcpDeregTimeout.ValueChanged += new System.EventHandler(this.spinMpcpDeregTimeout_ValueChanged);
            // 
            // grpDeregTimeout
            // 
            this.grpDeregTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeregTimeout.Controls.Add(this.spinMpcpDeregTimeout);
            this.grpDeregTimeout.Controls.Add(lblMpcpDeregTimeout);
            this.grpDeregTimeout.Location = new System.Drawing.Point(7, 7);
            this.grpDeregTimeout.Name = "grpDeregTimeout";
            this.grpDeregTimeout.Size = new System.Drawing.Size(482, 46);
            this.grpDeregTimeout.TabIndex = 1;
            this.grpDeregTimeout.TabStop = false;
            this.grpDeregTimeout.Text = "MPCP Dereg Timeout";
            // 
            // grpGateTiming
            // 
            this.grpGateTiming.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGateTiming.Controls.Add(this.btnDeleteGate);
            this.grpGateTiming.Controls.Add(this.btnAddGate);
            this.grpGateTiming.Controls.Add(this.pnlSingleGate);
            this.grpGateTiming.Controls.Add(this.lstGates);
            this.grpGateTiming.Controls.Add(this.radioGateModeCustom);
            this.grpGateTiming.Controls.Add(this.radioGateModeTek);
            this.grpGateTiming.Controls.Add(this.spinLastDelay);
            this.grpGateTiming.Controls.Add(lblLastDelay);
            this.grpGateTiming.Controls.Add(lblGateMode);
            this.grpGateTiming.Location = new System.Drawing.Point(7, 59);
            this.grpGateTiming.Name = "grpGateTiming";
            this.grpGateTiming.Size = new System.Drawing.Size(482, 209);
            this.grpGateTiming.TabIndex = 2;
            this.grpGateTiming.TabStop = false;
            this.grpGateTiming.Text = "MPCP Initial Registration Gate Timing";
            // 
            // btnDeleteGate
            // 
            this.btnDeleteGate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteGate.Location = new System.Drawing.Point(265, 180);
            this.btnDeleteGate.Name = "btnDeleteGate";
            this.btnDeleteGate.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteGate.TabIndex = 6;
            this.btnDeleteGate.Text = "Delete";
            this.btnDeleteGate.UseVisualStyleBackColor = true;
            this.btnDeleteGate.Click += new System.EventHandler(this.btnDeleteGate_Click);
            // 
            // btnAddGate
            // 
            this.btnAddGate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddGate.Location = new System.Drawing.Point(265, 156);
            this.btnAddGate.Name = "btnAddGate";
            this.btnAddGate.Size = new System.Drawing.Size(75, 23);
            this.btnAddGate.TabIndex = 5;
            this.btnAddGate.Text = "Add";
            this.btnAddGate.UseVisualStyleBackColor = true;
            this.btnAddGate.Click += new System.EventHandler(this.btnAddGate_Click);
            // 
            // pnlSingleGate
            // 
            this.pnlSingleGate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlSingleGate.Controls.Add(this.chkGateForceReport);
            this.pnlSingleGate.Controls.Add(this.lblGateDelay);
            this.pnlSingleGate.Controls.Add(this.spinGateDelay);
            this.pnlSingleGate.Location = new System.Drawing.Point(265, 76);
            this.pnlSingleGate.Name = "pnlSingleGate";
            this.pnlSingleGate.Size = new System.Drawing.Size(211, 74);
            this.pnlSingleGate.TabIndex = 4;
            this.pnlSingleGate.Visible = false;
            // 
            // chkGateForceReport
            // 
            this.chkGateForceReport.AutoSize = true;
            this.chkGateForceReport.Location = new System.Drawing.Point(3, 49);
            this.chkGateForceReport.Name = "chkGateForceReport";
            this.chkGateForceReport.Size = new System.Drawing.Size(129, 17);
            this.chkGateForceReport.TabIndex = 1;
            this.chkGateForceReport.Text = "Gate 88 Force Report";
            this.chkGateForceReport.UseVisualStyleBackColor = true;
            this.chkGateForceReport.CheckedChanged += new System.EventHandler(this.chkGateForceReport_CheckedChanged);
            // 
            // lblGateDelay
            // 
            this.lblGateDelay.Location = new System.Drawing.Point(0, 0);
            this.lblGateDelay.Name = "lblGateDelay";
            this.lblGateDelay.Size = new System.Drawing.Size(212, 20);
            this.lblGateDelay.TabIndex = 0;
            this.lblGateDelay.Text = "Gate 88 Delay";
            this.lblGateDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinGateDelay
            // 
            this.spinGateDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinGateDelay.Location = new System.Drawing.Point(3, 23);
            this.spinGateDelay.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.spinGateDelay.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinGateDelay.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinGateDelay.Name = "spinGateDelay";
            this.spinGateDelay.Size = new System.Drawing.Size(209, 21);
            this.spinGateDelay.TabIndex = 0;
            this.spinGateDelay.ThousandsSeparator = true;
            this.spinGateDelay.UnitsLabel = " us";
            this.spinGateDelay.UnitsLabelWidth = 80;
            this.spinGateDelay.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinGateDelay.ValueChanged += new System.EventHandler(this.spinGateDelay_ValueChanged);
            // 
            // lstGates
            // 
            this.lstGates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lstGates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colGateIdx,
            this.colGateDelay,
            this.colGateForceReport});
            this.lstGates.FullRowSelect = true;
            this.lstGates.HideSelection = false;
            this.lstGates.Location = new System.Drawing.Point(11, 66);
            this.lstGates.MultiSelect = false;
            this.lstGates.Name = "lstGates";
            this.lstGates.Size = new System.Drawing.Size(248, 137);
            this.lstGates.TabIndex = 3;
            this.lstGates.UseCompatibleStateImageBehavior = false;
            this.lstGates.View = System.Windows.Forms.View.Details;
            this.lstGates.SelectedIndexChanged += new System.EventHandler(this.lstGates_SelectedIndexChanged);
            // 
            // colGateIdx
            // 
            this.colGateIdx.Text = "#";
            this.colGateIdx.Width = 24;
            // 
            // colGateDelay
            // 
            this.colGateDelay.Text = "Delay";
            this.colGateDelay.Width = 136;
            // 
            // colGateForceReport
            // 
            this.colGateForceReport.Text = "Force Report";
            this.colGateForceReport.Width = 80;
            // 
            // radioGateModeCustom
            // 
            this.radioGateModeCustom.AutoSize = true;
            this.radioGateModeCustom.Location = new System.Drawing.Point(240, 18);
            this.radioGateModeCustom.Name = "radioGateModeCustom";
            this.radioGateModeCustom.Size = new System.Drawing.Size(60, 17);
            this.radioGateModeCustom.TabIndex = 1;
            this.radioGateModeCustom.Text = "Custom";
            this.radioGateModeCustom.UseVisualStyleBackColor = true;
            // 
            // radioGateModeTek
            // 
            this.radioGateModeTek.AutoSize = true;
            this.radioGateModeTek.Checked = true;
            this.radioGateModeTek.Location = new System.Drawing.Point(161, 18);
            this.radioGateModeTek.Name = "radioGateModeTek";
            this.radioGateModeTek.Size = new System.Drawing.Size(73, 17);
            this.radioGateModeTek.TabIndex = 0;
            this.radioGateModeTek.TabStop = true;
            this.radioGateModeTek.Text = "Ixnedex";
            this.radioGateModeTek.UseVisualStyleBackColor = true;
            this.radioGateModeTek.CheckedChanged += new System.EventHandler(this.radioGateModeTek_CheckedChanged);
            // 
            // spinLastDelay
            // 
            this.spinLastDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinLastDelay.Location = new System.Drawing.Point(161, 40);
            this.spinLastDelay.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.spinLastDelay.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLastDelay.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinLastDelay.Name = "spinLastDelay";
            this.spinLastDelay.Size = new System.Drawing.Size(270, 21);
            this.spinLastDelay.TabIndex = 2;
            this.spinLastDelay.ThousandsSeparator = true;
            this.spinLastDelay.UnitsLabel = " us";
            this.spinLastDelay.UnitsLabelWidth = 80;
            this.spinLastDelay.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLastDelay.ValueChanged += new System.EventHandler(this.spinLastDelay_ValueChanged);

            Controls.Add(grpGateTiming);
            Controls.Add(grpDeregTimeout);
            Name = "OltMpcpParamsPanel";
            Padding = new System.Windows.Forms.Padding(4);
            Size = new System.Drawing.Size(496, 352);

            grpDeregTimeout.ResumeLayout(false);
            grpGateTiming.ResumeLayout(false);
            grpGateTiming.PerformLayout();
            pnlSingleGate.ResumeLayout(false);
            pnlSingleGate.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Only stores the template; no widgets exist until FinishConstruction runs, so
        /// RevertWidgets must not be reached before that call.
        /// </summary>
        public OltMpcpParamsPanel(OltPortMpcpParamsTemplate template)
            : base()
        {
            this.template = template;
        }

        /// <summary>
        /// Builds the widgets and wires their handlers. It must run before any method that reads or
        /// sets a widget.
        /// </summary>
        public override void FinishConstruction()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Edits go into the template as they are made, so the panel always reports that it can
        /// apply.
        /// </summary>
        public override bool CanApply
        {
            get { return true; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        /// <summary>
        /// The getter returns the concrete template; the setter keeps it only if it is an
        /// OltPortMpcpParamsTemplate.
        /// </summary>
        public override PcHostGui.Templates.DeviceTemplate Template
        {
            get { return this.template; }
            set { this.template = value as OltPortMpcpParamsTemplate; }
        }

        public override void RevertWidgets()
        {
            if (this.template == null)
                return;
            // Widgets must be touched on the UI thread, and Invoke blocks until the refresh is
            // done.
            this.Invoke(new System.Windows.Forms.MethodInvoker(this.RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // Setting Value, Checked and list selection fires change events; the flag keeps those
            // from echoing the same values back into the template.
            this.suspendEvents = true;
                this.spinMpcpDeregTimeout.Value = this.template.MpcpDeregTimeout;
                // Any mode other than Ixnedex shows as Custom.
                if (this.template.GateMode == OltPortMpcpParamsTemplate.Mode.Ixnedex)
                {
                    this.radioGateModeTek.Checked = true;
                }
                else
                {
                    this.radioGateModeCustom.Checked = true;
                }
                this.spinLastDelay.Value = this.template.LastWaitDelay;
                // The list is rebuilt before the panel, since the panel reads the list selection.
                this.UpdateGateList();
                this.UpdateGatePanel();
            this.suspendEvents = false;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            // Drops unapplied edits left from an earlier view so the panel opens on the template's
            // stored values; a template already read is shown as it is.
            if ((this.template != null) && this.template.Dirty)
                this.template.Revert();
            else
                this.RevertWidgets();
        }

        private void UpdateGateList()
        {
            // The selection is captured before Clear and restored by index, so edits and deletes
            // keep a row selected where one still exists.
            int selectedIndex = this.lstGates.SelectedIndices.Count > 0 ? this.lstGates.SelectedIndices[0] : -1;

            this.lstGates.BeginUpdate();
            this.lstGates.Items.Clear();

            int idx = 0;
            // Reads Gates live, so the rows always reflect in-place edits made by the gate
            // handlers.
            foreach (OltPortMpcpParamsTemplate.GateInfo gateInfo in this.template.Gates)
            {
                // Rows are numbered by position, so indices shift after a delete and always match
                // Gates indices.
                this.lstGates.Items.Add(new ListViewItem(new string[] { idx.ToString(), gateInfo.Delay.ToString(), gateInfo.ForceReport ? "Yes" : "No" }));
                idx++;
            }

            // After a delete of the last row, the selection moves up one; on an empty list it
            // becomes -1 and nothing is selected.
            if (selectedIndex >= this.lstGates.Items.Count)
                selectedIndex = this.lstGates.Items.Count - 1;
            if (selectedIndex >= 0)
                this.lstGates.Items[selectedIndex].Selected = true;
                
            this.lstGates.EndUpdate();
        }

        private void UpdateGatePanel()
        {
            // With no selection the editor is hidden, so its change handlers cannot write to a
            // gate.
            if (this.lstGates.SelectedIndices.Count == 0)
            {
                this.pnlSingleGate.Visible = false;
                return;
            }
            this.pnlSingleGate.Visible = true;

            int gateIndex = this.lstGates.SelectedIndices[0];
            OltPortMpcpParamsTemplate.GateInfo gateInfo = this.template.Gates[gateIndex];
            // These assignments fire the editor's change handlers; every caller raises
            // suspendEvents first, so the loaded values are not written back as edits.
            this.spinGateDelay.Value = gateInfo.Delay;
            this.chkGateForceReport.Checked = gateInfo.ForceReport;

            // The labels carry the list index, so with gate 2 selected they read "Gate 2 Delay".
            this.lblGateDelay.Text = string.Format("Gate {0} Delay", gateIndex);
            this.chkGateForceReport.Text = string.Format("Gate {0} Force Report", gateIndex);
        }

        private void spinMpcpDeregTimeout_ValueChanged(object pSender, EventArgs e)
        {
            if (this.suspendEvents)
                return;
            // The cast drops any fraction the spinner holds; its range is 0 to 131070, which fits
            // in a uint.
            this.template.MpcpDeregTimeout = (uint)this.spinMpcpDeregTimeout.Value;
        }

        private void radioGateModeTek_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
                return;
            // Only this radio has a handler; checking Custom unchecks it and so also lands here.
            this.template.GateMode = this.radioGateModeTek.Checked ?
                OltPortMpcpParamsTemplate.Mode.Ixnedex :
                OltPortMpcpParamsTemplate.Mode.Custom;
        }

        private void spinLastDelay_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
                return;
            // The spinner range is 0 to 100000000, which fits in a uint; any fraction is dropped
            // by the cast.
            this.template.LastWaitDelay = (uint)this.spinLastDelay.Value;
        }

        /// <summary>
        /// If a refresh is already running, it is ignored, because that refresh places the
        /// selection and calls UpdateGatePanel itself.
        /// </summary>
        private void lstGates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
                return;

            // The flag stops the spinner and check box assignments in UpdateGatePanel from
            // counting as user edits to the newly selected gate.
            this.suspendEvents = true;
                this.UpdateGatePanel();
            this.suspendEvents = false;
        }

        private void spinGateDelay_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
                return;
            // Without a selection there is no gate to change, so the value is ignored.
            if (this.lstGates.SelectedIndices.Count > 0)
            {
                int gateIndex = this.lstGates.SelectedIndices[0];
                OltPortMpcpParamsTemplate.GateInfo gateInfo = this.template.Gates[gateIndex];
                // Changes the gate in place, so the template list must hold GateInfo as a
                // reference type for this to persist.
                gateInfo.Delay = (uint)this.spinGateDelay.Value;
                this.suspendEvents = true;
                    // The list is rebuilt to show the new value; the flag keeps the selection
                    // restore from reloading the editor mid-edit.
                    this.UpdateGateList();
                this.suspendEvents = false;
            }
        }

        /// <summary>
        /// Works like the delay handler, but for the force-report flag.
        /// </summary>
        private void chkGateForceReport_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
                return;
            if (this.lstGates.SelectedIndices.Count > 0)
            {
                int gateIndex = this.lstGates.SelectedIndices[0];
                OltPortMpcpParamsTemplate.GateInfo gateInfo = this.template.Gates[gateIndex];
                gateInfo.ForceReport = this.chkGateForceReport.Checked;
                this.suspendEvents = true;
                    // The rebuild refreshes the Yes/No column, and the raised flag keeps the
                    // restored selection from reloading the editor.
                    this.UpdateGateList();
                this.suspendEvents = false;
            }
        }

        private void btnAddGate_Click(object sender, EventArgs e)
        {
            if (this.suspendEvents)
                return;
            // Appends a default-constructed GateInfo; its initial delay and flag come from that
            // class.
            this.template.Gates.Add(new OltPortMpcpParamsTemplate.GateInfo());
            this.suspendEvents = true;
                this.UpdateGateList();
                // The new gate is always last, so it is selected for immediate editing.
                this.lstGates.Items[this.lstGates.Items.Count - 1].Selected = true;
                // Loads the new gate into the editor and shows it. This must come after the
                // selection is set, because UpdateGatePanel reads the selection.
                this.UpdateGatePanel();
            this.suspendEvents = false;
        }

        private void btnDeleteGate_Click(object sender, EventArgs e)
        {
            if (this.suspendEvents)
                return;
            // With no row selected, Delete does nothing.
            if (this.lstGates.SelectedIndices.Count > 0)
            {
                int gateIndex = this.lstGates.SelectedIndices[0];
                // The selection is fixed by UpdateGateList afterwards, moving to the row now at
                // this index or the one before it.
                this.template.Gates.RemoveAt(gateIndex);
                this.suspendEvents = true;
                    this.UpdateGateList();
                    // Reloads the editor for whichever row is now selected, or hides it when the
                    // last gate was removed.
                    this.UpdateGatePanel();
                this.suspendEvents = false;
            }
        }
    }
}
