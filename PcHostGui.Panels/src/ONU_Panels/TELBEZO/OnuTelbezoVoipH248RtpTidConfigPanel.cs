/*
 * Binds the RTP TID settings of one template to a form: a count spinner, a disabled first-name
 * box, a prefix box, a digit-begin spinner, a mode combo and a digit-length spinner. The handlers
 * dereference _t without a check, so a template must be in place before any widget changes. A
 * panel made with a template gets its controls only from FinishConstruction. Opening the view
 * reloads the widgets through RevertIfDirty, and every apply is followed by a full revert.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    /// <summary>
    /// Edits a OnuTelbezoVoipH248RtpTidConfigTemplate; each widget event writes straight into the
    /// template, and RevertWidgets copies the template back into the widgets.
    /// </summary>
    public class OnuTelbezoVoipH248RtpTidConfigPanel : TemplatedControl
    {
        /// <summary>
        /// Stays null because InitializeComponent creates no container; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupRtpInfo;
        private Label lblRtpTidNum;
        private SharedControls.SpinnerWithUnits spinRtpTidNum;
        private TextBox textFirstRtpTidName;
        private Label lblFirstRtpTidName;
        private GroupBox groupRtpTidParamConfig;
        private TextBox textRtpTidPrefix;
        private Label lblRtpTidPrefix;
        private SharedControls.SpinnerWithUnits spinRtpTidDigitBegin;
        private Label lblRtpTidDigitBegin;
        private SharedControls.SpinnerWithUnits spinRtpTidDigitLen;
        private Label lblRtpTidDigitLen;
        private ComboBox comboRtpTidMode;
        private Label lblRtpTidMode;
        /// <summary>
        /// The template being edited; it is null if Template was given another type, and
        /// RevertWidgets then does nothing.
        /// </summary>
        private OnuTelbezoVoipH248RtpTidConfigTemplate _t;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupRtpInfo = new System.Windows.Forms.GroupBox();
            this.textFirstRtpTidName = new System.Windows.Forms.TextBox();
            this.lblFirstRtpTidName = new System.Windows.Forms.Label();
            this.lblRtpTidNum = new System.Windows.Forms.Label();
            this.spinRtpTidNum = new SharedControls.SpinnerWithUnits();
            this.groupRtpTidParamConfig = new System.Windows.Forms.GroupBox();
            this.spinRtpTidDigitLen = new SharedControls.SpinnerWithUnits();
            this.lblRtpTidDigitLen = new System.Windows.Forms.Label();
            this.comboRtpTidMode = new System.Windows.Forms.ComboBox();
            this.lblRtpTidMode = new System.Windows.Forms.Label();
            this.spinRtpTidDigitBegin = new SharedControls.SpinnerWithUnits();
            this.lblRtpTidDigitBegin = new System.Windows.Forms.Label();
            this.textRtpTidPrefix = new System.Windows.Forms.TextBox();
            this.lblRtpTidPrefix = new System.Windows.Forms.Label();
            this.groupRtpInfo.SuspendLayout();
            this.groupRtpTidParamConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupRtpInfo
            // 
            this.groupRtpInfo.Controls.Add(this.textFirstRtpTidName);
            this.groupRtpInfo.Controls.Add(this.lblFirstRtpTidName);
            this.groupRtpInfo.Location = new System.Drawing.Point(4, 41);
            this.groupRtpInfo.Name = "groupRtpInfo";
            this.groupRtpInfo.Size = new System.Drawing.Size(644, 171);
            this.groupRtpInfo.TabIndex = 0;
            this.groupRtpInfo.TabStop = false;
            this.groupRtpInfo.Text = "Group RTP Tid Information Status";
            // 
            // textFirstRtpTidName
            // 
            this.textFirstRtpTidName.Location = new System.Drawing.Point(11, 53);
            this.textFirstRtpTidName.Multiline = true;
            this.textFirstRtpTidName.Name = "textFirstRtpTidName";
            this.textFirstRtpTidName.Size = new System.Drawing.Size(627, 105);
            this.textFirstRtpTidName.TabIndex = 3;
            this.textFirstRtpTidName.TextChanged += new System.EventHandler(this.textFirstRtpTidName_TextChanged);
            // 
            // lblFirstRtpTidName
            // 
            this.lblFirstRtpTidName.AutoSize = true;
            this.lblFirstRtpTidName.Location = new System.Drawing.Point(9, 29);
            this.lblFirstRtpTidName.Name = "lblFirstRtpTidName";
            this.lblFirstRtpTidName.Size = new System.Drawing.Size(106, 13);
            this.lblFirstRtpTidName.TabIndex = 2;
            this.lblFirstRtpTidName.Text = "First RTP TID Name:";
            // 
            // lblRtpTidNum
            // 
            this.lblRtpTidNum.AutoSize = true;
            this.lblRtpTidNum.Location = new System.Drawing.Point(13, 12);
            this.lblRtpTidNum.Name = "lblRtpTidNum";
            this.lblRtpTidNum.Size = new System.Drawing.Size(105, 13);
            this.lblRtpTidNum.TabIndex = 1;
            this.lblRtpTidNum.Text = "Number of RTP TID:";
            // 
            // spinRtpTidNum
            // 
            this.spinRtpTidNum.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinRtpTidNum.Location = new System.Drawing.Point(132, 8);
            this.spinRtpTidNum.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinRtpTidNum.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRtpTidNum.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinRtpTidNum.Name = "spinRtpTidNum";
            this.spinRtpTidNum.Size = new System.Drawing.Size(240, 21);
            this.spinRtpTidNum.TabIndex = 2;
            this.spinRtpTidNum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRtpTidNum.ValueChanged += new System.EventHandler(this.spinRtpTidNum_ValueChanged);
            // 
            // groupRtpTidParamConfig
            // 
            this.groupRtpTidParamConfig.Controls.Add(this.spinRtpTidDigitLen);
            this.groupRtpTidParamConfig.Controls.Add(this.lblRtpTidDigitLen);
            this.groupRtpTidParamConfig.Controls.Add(this.comboRtpTidMode);
            this.groupRtpTidParamConfig.Controls.Add(this.lblRtpTidMode);
            this.groupRtpTidParamConfig.Controls.Add(this.spinRtpTidDigitBegin);
            this.groupRtpTidParamConfig.Controls.Add(this.lblRtpTidDigitBegin);
            this.groupRtpTidParamConfig.Controls.Add(this.textRtpTidPrefix);
            this.groupRtpTidParamConfig.Controls.Add(this.lblRtpTidPrefix);
            this.groupRtpTidParamConfig.Location = new System.Drawing.Point(4, 229);
            this.groupRtpTidParamConfig.Name = "groupRtpTidParamConfig";
            this.groupRtpTidParamConfig.Size = new System.Drawing.Size(644, 177);
            this.groupRtpTidParamConfig.TabIndex = 3;
            this.groupRtpTidParamConfig.TabStop = false;
            this.groupRtpTidParamConfig.Text = "RTP TID Parameters Configuration";
            // 
            // spinRtpTidDigitLen
            // 
            this.spinRtpTidDigitLen.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinRtpTidDigitLen.Location = new System.Drawing.Point(140, 135);
            this.spinRtpTidDigitLen.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinRtpTidDigitLen.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRtpTidDigitLen.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinRtpTidDigitLen.Name = "spinRtpTidDigitLen";
            this.spinRtpTidDigitLen.Size = new System.Drawing.Size(204, 21);
            this.spinRtpTidDigitLen.TabIndex = 10;
            this.spinRtpTidDigitLen.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRtpTidDigitLen.ValueChanged += new System.EventHandler(this.spinRtpTidDigitLen_ValueChanged);
            // 
            // lblRtpTidDigitLen
            // 
            this.lblRtpTidDigitLen.AutoSize = true;
            this.lblRtpTidDigitLen.Location = new System.Drawing.Point(9, 141);
            this.lblRtpTidDigitLen.Name = "lblRtpTidDigitLen";
            this.lblRtpTidDigitLen.Size = new System.Drawing.Size(113, 13);
            this.lblRtpTidDigitLen.TabIndex = 9;
            this.lblRtpTidDigitLen.Text = "RTP TID Digit Length:";
            // 
            // comboRtpTidMode
            // 
            this.comboRtpTidMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRtpTidMode.FormattingEnabled = true;
            this.comboRtpTidMode.Items.AddRange(new object[] {
            "Alignment Mode",
            "Non-alignment Mode"});
            this.comboRtpTidMode.Location = new System.Drawing.Point(140, 96);
            this.comboRtpTidMode.Name = "comboRtpTidMode";
            this.comboRtpTidMode.Size = new System.Drawing.Size(498, 21);
            this.comboRtpTidMode.TabIndex = 8;
            this.comboRtpTidMode.SelectedIndexChanged += new System.EventHandler(this.comboRtpTidMode_SelectedIndexChanged);
            // 
            // lblRtpTidMode
            // 
            this.lblRtpTidMode.AutoSize = true;
            this.lblRtpTidMode.Location = new System.Drawing.Point(9, 102);
            this.lblRtpTidMode.Name = "lblRtpTidMode";
            this.lblRtpTidMode.Size = new System.Drawing.Size(83, 13);
            this.lblRtpTidMode.TabIndex = 7;
            this.lblRtpTidMode.Text = "RTP TID Mode:";
            // 
            // spinRtpTidDigitBegin
            // 
            this.spinRtpTidDigitBegin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinRtpTidDigitBegin.Location = new System.Drawing.Point(140, 60);
            this.spinRtpTidDigitBegin.Maximum = new decimal(new int[] {
            0,
            0,
            1,
            0});
            this.spinRtpTidDigitBegin.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRtpTidDigitBegin.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinRtpTidDigitBegin.Name = "spinRtpTidDigitBegin";
            this.spinRtpTidDigitBegin.Size = new System.Drawing.Size(350, 21);
            this.spinRtpTidDigitBegin.TabIndex = 6;
            this.spinRtpTidDigitBegin.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRtpTidDigitBegin.ValueChanged += new System.EventHandler(this.spinRtpTidDigitBegin_ValueChanged);
            // 
            // lblRtpTidDigitBegin
            // 
            this.lblRtpTidDigitBegin.AutoSize = true;
            this.lblRtpTidDigitBegin.Location = new System.Drawing.Point(9, 65);
            this.lblRtpTidDigitBegin.Name = "lblRtpTidDigitBegin";
            this.lblRtpTidDigitBegin.Size = new System.Drawing.Size(107, 13);
            this.lblRtpTidDigitBegin.TabIndex = 5;
            this.lblRtpTidDigitBegin.Text = "RTP TID Digit Begin:";
            // 
            // textRtpTidPrefix
            // 
            this.textRtpTidPrefix.Location = new System.Drawing.Point(140, 24);
            this.textRtpTidPrefix.MaxLength = 32;
            this.textRtpTidPrefix.Name = "textRtpTidPrefix";
            this.textRtpTidPrefix.Size = new System.Drawing.Size(498, 20);
            this.textRtpTidPrefix.TabIndex = 4;
            this.textRtpTidPrefix.TextChanged += new System.EventHandler(this.textRtpTidPrefix_TextChanged);
            // 
            // lblRtpTidPrefix
            // 
            this.lblRtpTidPrefix.AutoSize = true;
            this.lblRtpTidPrefix.Location = new System.Drawing.Point(9, 28);
            this.lblRtpTidPrefix.Name = "lblRtpTidPrefix";
            this.lblRtpTidPrefix.Size = new System.Drawing.Size(82, 13);
            this.lblRtpTidPrefix.TabIndex = 3;
            this.lblRtpTidPrefix.Text = "RTP TID Prefix:";
            // 
            // OnuTelbezoVoipH248RtpTidConfigPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupRtpTidParamConfig);
            this.Controls.Add(this.spinRtpTidNum);
            this.Controls.Add(this.lblRtpTidNum);
            this.Controls.Add(this.groupRtpInfo);
            this.Name = "OnuTelbezoVoipH248RtpTidConfigPanel";
            this.Size = new System.Drawing.Size(651, 454);
            this.groupRtpInfo.ResumeLayout(false);
            this.groupRtpInfo.PerformLayout();
            this.groupRtpTidParamConfig.ResumeLayout(false);
            this.groupRtpTidParamConfig.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Builds the controls at once; _t stays unset until Template is assigned.
        /// </summary>
        public OnuTelbezoVoipH248RtpTidConfigPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds no controls; FinishConstruction must run before the panel is shown or reverted.
        /// </summary>
        public OnuTelbezoVoipH248RtpTidConfigPanel(OnuTelbezoVoipH248RtpTidConfigTemplate pTemplate)
        {
            _t = pTemplate;
        }

        /// <summary>
        /// Creates and wires the controls for an instance built with a template.
        /// </summary>
        public override void FinishConstruction()
        {
	        InitializeComponent();
        }

        public override bool CanApply
        {
            get { return true; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        /// <summary>
        /// The setter uses a soft cast, so the wrong template type yields null rather than an
        /// exception.
        /// </summary>
        public override DeviceTemplate Template
        {
            get
            {
                return _t;
            }
            set
            {
                _t = value as OnuTelbezoVoipH248RtpTidConfigTemplate;
            }
        }

        public override void RevertWidgets()
        {
            if (_t == null)
                return;

            // Marshals onto the UI thread, so RevertWidgets may be called from any thread once the
            // handle exists.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // Setting widget values raises their change events, which write the same values back
            // into the template.
            spinRtpTidNum.Value = _t.NumRtpTids;
            // Its TextChanged handler writes the same text back, so this round-trip leaves the
            // template unchanged.
            textFirstRtpTidName.Text = _t.FirstRtpTidName;
            textRtpTidPrefix.Text = _t.RtpTidPrefix;
            spinRtpTidDigitBegin.Value = _t.RtpTidDigitBegin;
            // The combo order must match the enum values, because the enum is cast straight to an
            // index.
            comboRtpTidMode.SelectedIndex = (int)_t.RtpTidMode;
            // Digit length is loaded last, after the mode, in the same field order the group
            // shows.
            spinRtpTidDigitLen.Value = _t.RtpTidDigitLen;
            // The first TID name is shown read-only; it is disabled on every revert.
            textFirstRtpTidName.Enabled = false;
        }

        /// <summary>
        /// Reloads the widgets from the template when the view opens, if the base reports it dirty.
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();

            RevertIfDirty();
        }

        /// <summary>
        /// After the base apply, DoRevert refreshes the widgets from the template.
        /// </summary>
        public override void DoApply()
        {
            base.DoApply();

            DoRevert();
        }

        #region EventHandlers

        /// <summary>
        /// The spinner allows 0 to 255, so the cast to byte cannot overflow.
        /// </summary>
        private void spinRtpTidNum_ValueChanged(object sender, EventArgs e) { _t.NumRtpTids = (byte)spinRtpTidNum.Value; }
        /// <summary>
        /// The box is disabled, so in practice only reverts change this value.
        /// </summary>
        private void textFirstRtpTidName_TextChanged(object sender, EventArgs e) { _t.FirstRtpTidName = textFirstRtpTidName.Text; }
        /// <summary>
        /// MaxLength caps typed input at 32 characters; text set from the template is not cut to
        /// that length.
        /// </summary>
        private void textRtpTidPrefix_TextChanged(object sender, EventArgs e) { _t.RtpTidPrefix = textRtpTidPrefix.Text; }
        /// <summary>
        /// Truncates any fraction; the spinner allows only whole steps.
        /// </summary>
        private void spinRtpTidDigitBegin_ValueChanged(object sender, EventArgs e) { _t.RtpTidDigitBegin = (ulong)spinRtpTidDigitBegin.Value; }
        /// <summary>
        /// Index -1 (no selection) leaves the template mode unchanged.
        /// </summary>
        private void comboRtpTidMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboRtpTidMode.SelectedIndex)
            {
                case 0:
                    _t.RtpTidMode = Ixnedex.Host.Messages.Tip.Structures.Telbezo21RtpTidMode.Alignment;
                    break;
                case 1:
                    _t.RtpTidMode = Ixnedex.Host.Messages.Tip.Structures.Telbezo21RtpTidMode.NonAlignment;
                    break;
            }
        }

        /// <summary>
        /// The spinner allows 0 to 255, so the byte cast keeps the whole value.
        /// </summary>
        private void spinRtpTidDigitLen_ValueChanged(object sender, EventArgs e) { _t.RtpTidDigitLen = (byte)spinRtpTidDigitLen.Value; }

        #endregion 
    }
}
