namespace PcHostGui.Panels.Link_Panels.TELBEZO
{
    partial class LinkTelbezoDbaPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private bool _suspendEvents = false;
        private SharedControls.SpinnerWithUnits _spinCount;
        private System.Windows.Forms.Label _lblCount;
        private System.Windows.Forms.TabControl _tabCtrlMain;

        private System.Windows.Forms.Label _lbl0;
        private SharedControls.SpinnerWithUnits _spin0;
        private SharedControls.SpinnerWithUnits _spin1;
        private System.Windows.Forms.Label _lbl1;
        private System.Windows.Forms.Panel _pnlCtrls;
        private System.Windows.Forms.Label _lbl3;
        private System.Windows.Forms.Label _lbl2;
        private System.Windows.Forms.CheckBox _chk0;
        private System.Windows.Forms.Label _lbl5;
        private SharedControls.SpinnerWithUnits _spin5;
        private System.Windows.Forms.CheckBox _chk6;
        private System.Windows.Forms.CheckBox _chk7;
        private System.Windows.Forms.CheckBox _chk5;
        private SharedControls.SpinnerWithUnits _spin7;
        private System.Windows.Forms.Label _lbl6;
        private SharedControls.SpinnerWithUnits _spin6;
        private System.Windows.Forms.Label _lbl7;
        private SharedControls.SpinnerWithUnits _spin2;
        private System.Windows.Forms.CheckBox _chk1;
        private System.Windows.Forms.CheckBox _chk2;
        private System.Windows.Forms.CheckBox _chk4;
        private SharedControls.SpinnerWithUnits _spin4;
        private System.Windows.Forms.Label _lbl4;
        private SharedControls.SpinnerWithUnits _spin3;
        private System.Windows.Forms.CheckBox _chk3;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this._spinCount = new SharedControls.SpinnerWithUnits();
            this._lblCount = new System.Windows.Forms.Label();
            this._tabCtrlMain = new System.Windows.Forms.TabControl();
            this._lbl0 = new System.Windows.Forms.Label();
            this._spin0 = new SharedControls.SpinnerWithUnits();
            this._spin1 = new SharedControls.SpinnerWithUnits();
            this._lbl1 = new System.Windows.Forms.Label();
            this._pnlCtrls = new System.Windows.Forms.Panel();
            this._chk1 = new System.Windows.Forms.CheckBox();
            this._chk0 = new System.Windows.Forms.CheckBox();
            this._lbl7 = new System.Windows.Forms.Label();
            this._spin7 = new SharedControls.SpinnerWithUnits();
            this._chk7 = new System.Windows.Forms.CheckBox();
            this._chk6 = new System.Windows.Forms.CheckBox();
            this._spin6 = new SharedControls.SpinnerWithUnits();
            this._lbl6 = new System.Windows.Forms.Label();
            this._lbl5 = new System.Windows.Forms.Label();
            this._spin5 = new SharedControls.SpinnerWithUnits();
            this._chk5 = new System.Windows.Forms.CheckBox();
            this._chk4 = new System.Windows.Forms.CheckBox();
            this._spin4 = new SharedControls.SpinnerWithUnits();
            this._lbl4 = new System.Windows.Forms.Label();
            this._lbl3 = new System.Windows.Forms.Label();
            this._spin3 = new SharedControls.SpinnerWithUnits();
            this._chk3 = new System.Windows.Forms.CheckBox();
            this._chk2 = new System.Windows.Forms.CheckBox();
            this._spin2 = new SharedControls.SpinnerWithUnits();
            this._lbl2 = new System.Windows.Forms.Label();
            this._pnlCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // _spinCount
            // 
            this._spinCount.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spinCount.Location = new System.Drawing.Point(84, 8);
            this._spinCount.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this._spinCount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spinCount.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this._spinCount.Name = "_spinCount";
            this._spinCount.Size = new System.Drawing.Size(68, 22);
            this._spinCount.TabIndex = 0;
            this._spinCount.UnitsLabelWidth = 0;
            this._spinCount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spinCount.ValueChanged += new System.EventHandler(this._spinCount_ValueChanged);
            // 
            // _lblCount
            // 
            this._lblCount.Location = new System.Drawing.Point(8, 8);
            this._lblCount.Name = "_lblCount";
            this._lblCount.Size = new System.Drawing.Size(76, 20);
            this._lblCount.TabIndex = 0;
            this._lblCount.Text = "Queue Sets:";
            this._lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tabCtrlMain
            // 
            this._tabCtrlMain.Location = new System.Drawing.Point(8, 32);
            this._tabCtrlMain.Name = "_tabCtrlMain";
            this._tabCtrlMain.SelectedIndex = 0;
            this._tabCtrlMain.Size = new System.Drawing.Size(480, 284);
            this._tabCtrlMain.TabIndex = 1;
            this._tabCtrlMain.SelectedIndexChanged += new System.EventHandler(this._tabCtrlMain_SelectedIndexChanged);
            // 
            // _lbl0
            // 
            this._lbl0.Location = new System.Drawing.Point(4, 0);
            this._lbl0.Name = "_lbl0";
            this._lbl0.Size = new System.Drawing.Size(76, 20);
            this._lbl0.TabIndex = 0;
            this._lbl0.Text = "Threshold 0:";
            this._lbl0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _spin0
            // 
            this._spin0.Enabled = false;
            this._spin0.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spin0.Location = new System.Drawing.Point(80, 0);
            this._spin0.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._spin0.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin0.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this._spin0.Name = "_spin0";
            this._spin0.Size = new System.Drawing.Size(80, 22);
            this._spin0.TabIndex = 0;
            this._spin0.UnitsLabelWidth = 0;
            this._spin0.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin0.ValueChanged += new System.EventHandler(this._spin_ValueChanged);
            // 
            // _spin1
            // 
            this._spin1.Enabled = false;
            this._spin1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spin1.Location = new System.Drawing.Point(80, 24);
            this._spin1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._spin1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin1.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this._spin1.Name = "_spin1";
            this._spin1.Size = new System.Drawing.Size(80, 22);
            this._spin1.TabIndex = 2;
            this._spin1.UnitsLabelWidth = 0;
            this._spin1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin1.ValueChanged += new System.EventHandler(this._spin_ValueChanged);
            // 
            // _lbl1
            // 
            this._lbl1.Location = new System.Drawing.Point(4, 24);
            this._lbl1.Name = "_lbl1";
            this._lbl1.Size = new System.Drawing.Size(76, 20);
            this._lbl1.TabIndex = 0;
            this._lbl1.Text = "Threshold 1:";
            this._lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlCtrls
            // 
            this._pnlCtrls.Controls.Add(this._lbl3);
            this._pnlCtrls.Controls.Add(this._lbl0);
            this._pnlCtrls.Controls.Add(this._lbl2);
            this._pnlCtrls.Controls.Add(this._chk0);
            this._pnlCtrls.Controls.Add(this._lbl5);
            this._pnlCtrls.Controls.Add(this._spin5);
            this._pnlCtrls.Controls.Add(this._chk6);
            this._pnlCtrls.Controls.Add(this._chk7);
            this._pnlCtrls.Controls.Add(this._chk5);
            this._pnlCtrls.Controls.Add(this._spin7);
            this._pnlCtrls.Controls.Add(this._lbl6);
            this._pnlCtrls.Controls.Add(this._spin0);
            this._pnlCtrls.Controls.Add(this._spin6);
            this._pnlCtrls.Controls.Add(this._lbl7);
            this._pnlCtrls.Controls.Add(this._spin1);
            this._pnlCtrls.Controls.Add(this._lbl1);
            this._pnlCtrls.Controls.Add(this._spin2);
            this._pnlCtrls.Controls.Add(this._chk1);
            this._pnlCtrls.Controls.Add(this._chk2);
            this._pnlCtrls.Controls.Add(this._chk4);
            this._pnlCtrls.Controls.Add(this._spin4);
            this._pnlCtrls.Controls.Add(this._lbl4);
            this._pnlCtrls.Controls.Add(this._spin3);
            this._pnlCtrls.Controls.Add(this._chk3);
            this._pnlCtrls.Location = new System.Drawing.Point(20, 64);
            this._pnlCtrls.Name = "_pnlCtrls";
            this._pnlCtrls.Size = new System.Drawing.Size(244, 196);
            this._pnlCtrls.TabIndex = 2;
            this._pnlCtrls.Visible = false;
            // 
            // _chk1
            // 
            this._chk1.Location = new System.Drawing.Point(164, 24);
            this._chk1.Name = "_chk1";
            this._chk1.Size = new System.Drawing.Size(68, 20);
            this._chk1.TabIndex = 3;
            this._chk1.Text = "Include";
            this._chk1.CheckedChanged += new System.EventHandler(this._chk_CheckedChanged);
            // 
            // _chk0
            // 
            this._chk0.Location = new System.Drawing.Point(164, 0);
            this._chk0.Name = "_chk0";
            this._chk0.Size = new System.Drawing.Size(68, 20);
            this._chk0.TabIndex = 1;
            this._chk0.Text = "Include";
            this._chk0.CheckedChanged += new System.EventHandler(this._chk_CheckedChanged);
            // 
            // _lbl7
            // 
            this._lbl7.Location = new System.Drawing.Point(4, 168);
            this._lbl7.Name = "_lbl7";
            this._lbl7.Size = new System.Drawing.Size(76, 20);
            this._lbl7.TabIndex = 0;
            this._lbl7.Text = "Threshold 7:";
            this._lbl7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _spin7
            // 
            this._spin7.Enabled = false;
            this._spin7.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spin7.Location = new System.Drawing.Point(80, 168);
            this._spin7.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._spin7.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin7.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this._spin7.Name = "_spin7";
            this._spin7.Size = new System.Drawing.Size(80, 22);
            this._spin7.TabIndex = 14;
            this._spin7.UnitsLabelWidth = 0;
            this._spin7.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin7.ValueChanged += new System.EventHandler(this._spin_ValueChanged);
            // 
            // _chk7
            // 
            this._chk7.Location = new System.Drawing.Point(164, 168);
            this._chk7.Name = "_chk7";
            this._chk7.Size = new System.Drawing.Size(68, 20);
            this._chk7.TabIndex = 15;
            this._chk7.Text = "Include";
            this._chk7.CheckedChanged += new System.EventHandler(this._chk_CheckedChanged);
            // 
            // _chk6
            // 
            this._chk6.Location = new System.Drawing.Point(164, 144);
            this._chk6.Name = "_chk6";
            this._chk6.Size = new System.Drawing.Size(68, 20);
            this._chk6.TabIndex = 13;
            this._chk6.Text = "Include";
            this._chk6.CheckedChanged += new System.EventHandler(this._chk_CheckedChanged);
            // 
            // _spin6
            // 
            this._spin6.Enabled = false;
            this._spin6.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spin6.Location = new System.Drawing.Point(80, 144);
            this._spin6.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._spin6.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin6.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this._spin6.Name = "_spin6";
            this._spin6.Size = new System.Drawing.Size(80, 22);
            this._spin6.TabIndex = 12;
            this._spin6.UnitsLabelWidth = 0;
            this._spin6.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin6.ValueChanged += new System.EventHandler(this._spin_ValueChanged);
            // 
            // _lbl6
            // 
            this._lbl6.Location = new System.Drawing.Point(4, 144);
            this._lbl6.Name = "_lbl6";
            this._lbl6.Size = new System.Drawing.Size(76, 20);
            this._lbl6.TabIndex = 0;
            this._lbl6.Text = "Threshold 6:";
            this._lbl6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lbl5
            // 
            this._lbl5.Location = new System.Drawing.Point(4, 120);
            this._lbl5.Name = "_lbl5";
            this._lbl5.Size = new System.Drawing.Size(76, 20);
            this._lbl5.TabIndex = 0;
            this._lbl5.Text = "Threshold 5:";
            this._lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _spin5
            // 
            this._spin5.Enabled = false;
            this._spin5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spin5.Location = new System.Drawing.Point(80, 120);
            this._spin5.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._spin5.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin5.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this._spin5.Name = "_spin5";
            this._spin5.Size = new System.Drawing.Size(80, 22);
            this._spin5.TabIndex = 10;
            this._spin5.UnitsLabelWidth = 0;
            this._spin5.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin5.ValueChanged += new System.EventHandler(this._spin_ValueChanged);
            // 
            // _chk5
            // 
            this._chk5.Location = new System.Drawing.Point(164, 120);
            this._chk5.Name = "_chk5";
            this._chk5.Size = new System.Drawing.Size(68, 20);
            this._chk5.TabIndex = 11;
            this._chk5.Text = "Include";
            this._chk5.CheckedChanged += new System.EventHandler(this._chk_CheckedChanged);
            // 
            // _chk4
            // 
            this._chk4.Location = new System.Drawing.Point(164, 96);
            this._chk4.Name = "_chk4";
            this._chk4.Size = new System.Drawing.Size(68, 20);
            this._chk4.TabIndex = 9;
            this._chk4.Text = "Include";
            this._chk4.CheckedChanged += new System.EventHandler(this._chk_CheckedChanged);
            // 
            // _spin4
            // 
            this._spin4.Enabled = false;
            this._spin4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spin4.Location = new System.Drawing.Point(80, 96);
            this._spin4.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._spin4.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin4.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this._spin4.Name = "_spin4";
            this._spin4.Size = new System.Drawing.Size(80, 22);
            this._spin4.TabIndex = 8;
            this._spin4.UnitsLabelWidth = 0;
            this._spin4.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin4.ValueChanged += new System.EventHandler(this._spin_ValueChanged);
            // 
            // _lbl4
            // 
            this._lbl4.Location = new System.Drawing.Point(4, 96);
            this._lbl4.Name = "_lbl4";
            this._lbl4.Size = new System.Drawing.Size(76, 20);
            this._lbl4.TabIndex = 0;
            this._lbl4.Text = "Threshold 4:";
            this._lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lbl3
            // 
            this._lbl3.Location = new System.Drawing.Point(4, 72);
            this._lbl3.Name = "_lbl3";
            this._lbl3.Size = new System.Drawing.Size(76, 20);
            this._lbl3.TabIndex = 0;
            this._lbl3.Text = "Threshold 3:";
            this._lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _spin3
            // 
            this._spin3.Enabled = false;
            this._spin3.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spin3.Location = new System.Drawing.Point(80, 72);
            this._spin3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._spin3.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin3.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this._spin3.Name = "_spin3";
            this._spin3.Size = new System.Drawing.Size(80, 22);
            this._spin3.TabIndex = 6;
            this._spin3.UnitsLabelWidth = 0;
            this._spin3.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin3.ValueChanged += new System.EventHandler(this._spin_ValueChanged);
            // 
            // _chk3
            // 
            this._chk3.Location = new System.Drawing.Point(164, 72);
            this._chk3.Name = "_chk3";
            this._chk3.Size = new System.Drawing.Size(68, 20);
            this._chk3.TabIndex = 7;
            this._chk3.Text = "Include";
            this._chk3.CheckedChanged += new System.EventHandler(this._chk_CheckedChanged);
            // 
            // _chk2
            // 
            this._chk2.Location = new System.Drawing.Point(164, 48);
            this._chk2.Name = "_chk2";
            this._chk2.Size = new System.Drawing.Size(68, 20);
            this._chk2.TabIndex = 5;
            this._chk2.Text = "Include";
            this._chk2.CheckedChanged += new System.EventHandler(this._chk_CheckedChanged);
            // 
            // _spin2
            // 
            this._spin2.Enabled = false;
            this._spin2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spin2.Location = new System.Drawing.Point(80, 48);
            this._spin2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._spin2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin2.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this._spin2.Name = "_spin2";
            this._spin2.Size = new System.Drawing.Size(80, 22);
            this._spin2.TabIndex = 4;
            this._spin2.UnitsLabelWidth = 0;
            this._spin2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spin2.ValueChanged += new System.EventHandler(this._spin_ValueChanged);
            // 
            // _lbl2
            // 
            this._lbl2.Location = new System.Drawing.Point(4, 48);
            this._lbl2.Name = "_lbl2";
            this._lbl2.Size = new System.Drawing.Size(76, 20);
            this._lbl2.TabIndex = 0;
            this._lbl2.Text = "Threshold 2:";
            this._lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LinkTelbezoDbaPanel
            // 
            this.Controls.Add(this._pnlCtrls);
            this.Controls.Add(this._lblCount);
            this.Controls.Add(this._spinCount);
            this.Controls.Add(this._tabCtrlMain);
            this.Name = "LinkTelbezoDbaPanel";
            this.Size = new System.Drawing.Size(496, 324);
            this._pnlCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
