/*
 * Edits the VLAN ethertype and the upstream and downstream tag flags of an
 * OnuNetworkParamsTemplate. When the panel is built with a template, its controls appear only once
 * FinishConstruction runs InitializeComponent, so that call must come before RevertWidgets or
 * UserViewStarted. Loading runs on the control's thread through Invoke and mutes the change
 * handlers with _suspendEvents. Each change the user makes is written straight into the template.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates.ONU_Templates;

namespace PcHostGui.Panels.ONU_Panels
{
    /// <summary>
    /// Edits the VLAN ethertype and tagging flags, writing each change straight into the template
    /// as the widget changes.
    /// </summary>
    public class OnuNetworkParamsPanel : TemplatedControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox GroupBoxVlan;
        private System.Windows.Forms.Label LabelVlanEthType;
        private System.Windows.Forms.CheckBox CheckBoxTagUp;
        private System.Windows.Forms.CheckBox CheckBoxTagDown;
        private SharedControls.SpinnerWithUnits SpinnerEthType;
        private System.Windows.Forms.Label LabelVlanEthTypeHex;
        /// <summary>
        /// Template being edited. It is null when the panel is built without one or when Template
        /// is given another template type.
        /// </summary>
        OnuNetworkParamsTemplate _t;
        /// <summary>
        /// True only while RevertWidgetsGui loads the widgets, and the change handlers check it to
        /// skip writing back.
        /// </summary>
        bool _suspendEvents = false;

        /// <summary>
        /// Builds the controls at once but leaves _t null, so RevertWidgets does nothing until
        /// Template is set.
        /// </summary>
        public OnuNetworkParamsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Controls are created later in FinishConstruction, not here.
        /// </summary>
        public OnuNetworkParamsPanel(OnuNetworkParamsTemplate pTemplate)
        {
            _t = pTemplate;
        }

        /// <summary>
        /// Creates the controls for a panel built with a template, and must run before any widget
        /// is read or written.
        /// </summary>
        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            GroupBoxVlan = new System.Windows.Forms.GroupBox();
            LabelVlanEthTypeHex = new Label();
            LabelVlanEthType = new Label();
            CheckBoxTagDown = new CheckBox();
            CheckBoxTagUp = new CheckBox();
            SpinnerEthType = new SharedControls.SpinnerWithUnits();
            GroupBoxVlan.SuspendLayout();

            this.SuspendLayout();
            // 
            // GroupBoxVlan
            // 
            this.GroupBoxVlan.Controls.Add(this.LabelVlanEthTypeHex);
            this.GroupBoxVlan.Controls.Add(this.SpinnerEthType);
            this.GroupBoxVlan.Controls.Add(this.CheckBoxTagDown);
            this.GroupBoxVlan.Controls.Add(this.CheckBoxTagUp);
            this.GroupBoxVlan.Controls.Add(this.LabelVlanEthType);
            this.GroupBoxVlan.Location = new System.Drawing.Point(8, 8);
            this.GroupBoxVlan.Name = "GroupBoxVlan";
            this.GroupBoxVlan.Size = new System.Drawing.Size(224, 88);
            this.GroupBoxVlan.TabIndex = 3;
            this.GroupBoxVlan.TabStop = false;
            this.GroupBoxVlan.Text = "VLAN Parameters";
            // 
            // LabelVlanEthTypeHex
            // 
            this.LabelVlanEthTypeHex.Location = new System.Drawing.Point(100, 16);
            this.LabelVlanEthTypeHex.Name = "LabelVlanEthTypeHex";
            this.LabelVlanEthTypeHex.Size = new System.Drawing.Size(16, 20);
            this.LabelVlanEthTypeHex.TabIndex = 0;
            this.LabelVlanEthTypeHex.Text = "0x";
            this.LabelVlanEthTypeHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpinnerEthType
            // 
            this.SpinnerEthType.Hexadecimal = true;
            this.SpinnerEthType.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpinnerEthType.Location = new System.Drawing.Point(116, 16);
            this.SpinnerEthType.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SpinnerEthType.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerEthType.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.SpinnerEthType.Name = "SpinnerEthType";
            this.SpinnerEthType.Size = new System.Drawing.Size(86, 21);
            this.SpinnerEthType.TabIndex = 4;
            this.SpinnerEthType.UnitsLabelWidth = 0;
            this.SpinnerEthType.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerEthType.ValueChanged += new System.EventHandler(this.SpinnerEthType_ValueChanged);
            // 
            // CheckBoxTagDown
            // 
            this.CheckBoxTagDown.Location = new System.Drawing.Point(8, 60);
            this.CheckBoxTagDown.Name = "CheckBoxTagDown";
            this.CheckBoxTagDown.Size = new System.Drawing.Size(208, 20);
            this.CheckBoxTagDown.TabIndex = 6;
            this.CheckBoxTagDown.Text = "Use this to tag downstream";
            this.CheckBoxTagDown.CheckedChanged += new System.EventHandler(this.CheckBoxTagDown_CheckedChanged);
            // 
            // CheckBoxTagUp
            // 
            this.CheckBoxTagUp.Location = new System.Drawing.Point(8, 40);
            this.CheckBoxTagUp.Name = "CheckBoxTagUp";
            this.CheckBoxTagUp.Size = new System.Drawing.Size(208, 20);
            this.CheckBoxTagUp.TabIndex = 5;
            this.CheckBoxTagUp.Text = "Use this to tag upstream";
            this.CheckBoxTagUp.CheckedChanged += new System.EventHandler(this.CheckBoxTagUp_CheckedChanged);
            // 
            // LabelVlanEthType
            // 
            this.LabelVlanEthType.AutoSize = true;
            this.LabelVlanEthType.Location = new System.Drawing.Point(6, 20);
            this.LabelVlanEthType.Name = "LabelVlanEthType";
            this.LabelVlanEthType.Size = new System.Drawing.Size(162, 13);
            this.LabelVlanEthType.TabIndex = 3;
            this.LabelVlanEthType.Text = "VLAN Ethertype:";
            this.LabelVlanEthType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OnuNetworkParamsPanel
            // 
            this.Controls.Add(this.GroupBoxVlan);
            this.Name = "OnuNetworkParamsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.GroupBoxVlan.ResumeLayout(false);
            this.GroupBoxVlan.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region template wrapper
        /// <summary>
        /// Both properties return true without checking the template or the widgets.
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
        /// Return the template as a base class for saving
        /// </summary>
        public override PcHostGui.Templates.DeviceTemplate Template
        {
            get { return _t; }
            // The as cast leaves _t null for any other template type, after which RevertWidgets
            // returns without loading anything.
            set { _t = value as OnuNetworkParamsTemplate; }
        }

        public override void RevertWidgets()
        {
            if (_t == null)
                return;

            // Invoke runs RevertWidgetsGui on the thread that owns the control's handle and waits
            // for it to finish, so this method may be called from another thread.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // Blocks the change handlers while loading, so values read from the template are not
            // written back into it.
            _suspendEvents = true;
            SpinnerEthType.Value = _t.VlanEthType;
            CheckBoxTagUp.Checked = _t.TagUpstream;
            CheckBoxTagDown.Checked = _t.TagDownstream;
            _suspendEvents = false;
        }

        public override void UserViewStarted()
        {
            // The base hook runs before the template is checked.
            base.UserViewStarted();
            if (_t != null)
            {
                // Reverts only when the template has unsaved edits. Otherwise the widgets are
                // loaded from the template.
                if (_t.Dirty)
                    DoRevert();
                else
                    RevertWidgets();
            }
        }
        #endregion

        #region event handlers
        private void SpinnerEthType_ValueChanged(object pSender, System.EventArgs e)
        {
            if (_suspendEvents)
                return;
            // The spinner's 0..65535 range fits a ushort, so the cast cannot overflow. The spinner
            // is hexadecimal: 0x8100 is stored as 33024.
            _t.VlanEthType = (ushort)SpinnerEthType.Value;
        }

        private void CheckBoxTagUp_CheckedChanged(object pSender, System.EventArgs e)
        {
            if (_suspendEvents)
                return;
            // Each check box writes its flag at once, with no separate copy kept for apply.
            _t.TagUpstream = CheckBoxTagUp.Checked;
        }

        private void CheckBoxTagDown_CheckedChanged(object pSender, System.EventArgs e)
        {
            if (_suspendEvents)
                return;
            // Like the other handlers, this uses _t without a null check, so it relies on a
            // template having been set.
            _t.TagDownstream = CheckBoxTagDown.Checked;
        }
        #endregion
    }
}
