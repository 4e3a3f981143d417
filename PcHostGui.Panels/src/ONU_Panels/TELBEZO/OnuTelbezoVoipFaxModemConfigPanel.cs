/*
 * Edits a device template's voice T38 mode and fax/modem control mode through two drop-down lists.
 * Each list's SelectedIndexChanged handler maps the chosen index to an enum value on the template,
 * then redisplays both lists from it. RevertWidgets goes the other way and casts each template
 * enum to a list index on the UI thread. The constructor that takes a template builds no controls,
 * so FinishConstruction must run before any widget is used.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates.ONU_Templates.TELBEZO;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO {

    public class OnuTelbezoVoipFaxModemConfigPanel : TemplatedControl {

        private IContainer components;
        private System.Windows.Forms.Label lblVoiceT38Mode;
        private System.Windows.Forms.ComboBox comboVoiceT38Mode;
        private System.Windows.Forms.Label lblVoiceFaxModemControl;
        private System.Windows.Forms.ComboBox comboFaxModemControl;
        private OnuTelbezoVoipFaxModemConfigTemplate _t;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            lblVoiceT38Mode = new System.Windows.Forms.Label();
            comboVoiceT38Mode = new System.Windows.Forms.ComboBox();
            lblVoiceFaxModemControl = new System.Windows.Forms.Label();
            comboFaxModemControl = new System.Windows.Forms.ComboBox();
            SuspendLayout();
            // 
            // lblVoiceT38Mode
            // 
            lblVoiceT38Mode.AutoSize = true;
            lblVoiceT38Mode.Location = new System.Drawing.Point(12, 14);
            lblVoiceT38Mode.Name = "lblVoiceT38Mode";
            lblVoiceT38Mode.Size = new System.Drawing.Size(89, 13);
            lblVoiceT38Mode.TabIndex = 0;
            lblVoiceT38Mode.Text = "Voice T38 Mode:";
            // 
            // comboVoiceT38Mode
            // 
            comboVoiceT38Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboVoiceT38Mode.FormattingEnabled = true;
            comboVoiceT38Mode.Items.AddRange(new object[] {
            "Voice Passthrough mode (T30)",
            "T38 Mode"});
            comboVoiceT38Mode.Location = new System.Drawing.Point(114, 10);
            comboVoiceT38Mode.Name = "comboVoiceT38Mode";
            comboVoiceT38Mode.Size = new System.Drawing.Size(479, 21);
            comboVoiceT38Mode.TabIndex = 1;
            comboVoiceT38Mode.SelectedIndexChanged += new System.EventHandler(this.comboVoiceT38Mode_SelectedIndexChanged);
            // 
            // lblVoiceFaxModemControl
            // 
            lblVoiceFaxModemControl.AutoSize = true;
            lblVoiceFaxModemControl.Location = new System.Drawing.Point(12, 54);
            lblVoiceFaxModemControl.Name = "lblVoiceFaxModemControl";
            lblVoiceFaxModemControl.Size = new System.Drawing.Size(133, 13);
            lblVoiceFaxModemControl.TabIndex = 2;
            lblVoiceFaxModemControl.Text = "Voice Fax/Modem Control:";
            // 
            // comboFaxModemControl
            // 
            comboFaxModemControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboFaxModemControl.FormattingEnabled = true;
            comboFaxModemControl.Items.AddRange(new object[] {
            "Voice Passthrough mode (T30)",
            "T38 Mode"});
            comboFaxModemControl.Location = new System.Drawing.Point(167, 49);
            comboFaxModemControl.Name = "comboFaxModemControl";
            comboFaxModemControl.Size = new System.Drawing.Size(426, 21);
            comboFaxModemControl.TabIndex = 3;
            comboFaxModemControl.SelectedIndexChanged += new System.EventHandler(this.comboFaxModemControl_SelectedIndexChanged);
            // 
            // OnuTelbezoVoipFaxModemConfigPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(comboFaxModemControl);
            Controls.Add(lblVoiceFaxModemControl);
            Controls.Add(comboVoiceT38Mode);
            Controls.Add(lblVoiceT38Mode);
            Name = "OnuTelbezoVoipFaxModemConfigPanel";
            Size = new System.Drawing.Size(664, 391);
            ResumeLayout(false);
            PerformLayout();

        }

        public OnuTelbezoVoipFaxModemConfigPanel() {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the template only; the controls stay null until FinishConstruction calls
        /// InitializeComponent.
        /// </summary>
        public OnuTelbezoVoipFaxModemConfigPanel(OnuTelbezoVoipFaxModemConfigTemplate pTemplate)
        {
            _t = pTemplate;
        }

        public override void FinishConstruction() {
            InitializeComponent();
        }

        public override bool CanApply {
            get { return true; }
        }

        public override bool CanRevert {
            get { return true; }
        }

        public override PcHostGui.Templates.DeviceTemplate Template
        {
            get { return _t; } 
            // A template of any other type yields null, which makes RevertWidgets return without
            // doing anything.
            set { _t = value as OnuTelbezoVoipFaxModemConfigTemplate; } 
        }

        public override void RevertWidgets()
        {
            if (_t == null) return;
            // Invoke runs the update on the control's UI thread, so callers may be on another
            // thread.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // The index equals the enum's integer value, so the enum members must be numbered 0
            // and 1 in list order for the value to show in the right entry.
            comboVoiceT38Mode.SelectedIndex = (int) _t.Mode;
            comboFaxModemControl.SelectedIndex = (int) _t.VoiceFaxModemCtr;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();
            // Reloads the widgets from the template after the base apply.
            DoRevert();
        }

        private void comboVoiceT38Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 (no selection) matches no case and leaves the template unchanged.
            switch (comboVoiceT38Mode.SelectedIndex)
            {
                case 0:
                    _t.Mode = Telbezo21VoiceT38Mode.Passthrough;
                    break;
                case 1:
                    _t.Mode = Telbezo21VoiceT38Mode.T38Mode;
                    break;
            }
            RevertWidgetsGui();
        }

        private void comboFaxModemControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboFaxModemControl.SelectedIndex)
            {
                case 0:
                    _t.VoiceFaxModemCtr = Telbezo21VoiceFaxModemControlMode.Negotiation;
                    break;
                case 1:
                    _t.VoiceFaxModemCtr = Telbezo21VoiceFaxModemControlMode.AutoBvd;
                    break;
            }
            RevertWidgetsGui();
        }
    }
}
