using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;


namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    partial class OnuTelbezoEthernetPortPolicingPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this._chkEnable = new System.Windows.Forms.CheckBox();
            this._lblCir = new System.Windows.Forms.Label();
            this._spinCir = new SharedControls.SpinnerWithUnits();
            this._spinCbs = new SharedControls.SpinnerWithUnits();
            this._lblCbs = new System.Windows.Forms.Label();
            this._spinEbs = new SharedControls.SpinnerWithUnits();
            this._lblEbs = new System.Windows.Forms.Label();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _chkEnable
            // 
            this._chkEnable.Location = new System.Drawing.Point(4, 4);
            this._chkEnable.Name = "_chkEnable";
            this._chkEnable.Size = new System.Drawing.Size(192, 20);
            this._chkEnable.TabIndex = 0;
            this._chkEnable.Text = "Port policing enabled";
            this._chkEnable.CheckedChanged += new System.EventHandler(this._chkEnable_CheckedChanged);
            // 
            // _lblCir
            // 
            this._lblCir.Location = new System.Drawing.Point(0, 0);
            this._lblCir.Name = "_lblCir";
            this._lblCir.Size = new System.Drawing.Size(144, 20);
            this._lblCir.TabIndex = 0;
            this._lblCir.Text = "Committed information rate:";
            this._lblCir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _spinCir
            // 
            this._spinCir.LocalizableValues = new string[] {
        " Kbps"};
            this._spinCir.Location = new System.Drawing.Point(144, 0);
            this._spinCir.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this._spinCir.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spinCir.Multiplier = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spinCir.Name = "_spinCir";
            this._spinCir.Size = new System.Drawing.Size(160, 20);
            this._spinCir.TabIndex = 0;
            this._spinCir.UnitsLabel = " Kbps";
            this._spinCir.UnitsLabelWidth = 60;
            this._spinCir.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this._spinCir.ValueChanged += new System.EventHandler(this._spinCir_ValueChanged);
            // 
            // _spinCbs
            // 
            this._spinCbs.LocalizableValues = new string[] {
        ""};
            this._spinCbs.Location = new System.Drawing.Point(144, 24);
            this._spinCbs.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this._spinCbs.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spinCbs.Multiplier = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spinCbs.Name = "_spinCbs";
            this._spinCbs.Size = new System.Drawing.Size(160, 20);
            this._spinCbs.TabIndex = 1;
            this._spinCbs.UnitsLabelWidth = 60;
            this._spinCbs.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this._spinCbs.ValueChanged += new System.EventHandler(this._spinCbs_ValueChanged);
            // 
            // _lblCbs
            // 
            this._lblCbs.Location = new System.Drawing.Point(0, 24);
            this._lblCbs.Name = "_lblCbs";
            this._lblCbs.Size = new System.Drawing.Size(144, 20);
            this._lblCbs.TabIndex = 0;
            this._lblCbs.Text = "Bucket depth (CBS):";
            this._lblCbs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _spinEbs
            // 
            this._spinEbs.LocalizableValues = new string[] {
        ""};
            this._spinEbs.Location = new System.Drawing.Point(144, 48);
            this._spinEbs.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this._spinEbs.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._spinEbs.Multiplier = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spinEbs.Name = "_spinEbs";
            this._spinEbs.Size = new System.Drawing.Size(160, 20);
            this._spinEbs.TabIndex = 2;
            this._spinEbs.UnitsLabelWidth = 60;
            this._spinEbs.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this._spinEbs.ValueChanged += new System.EventHandler(this._spinEbs_ValueChanged);
            // 
            // _lblEbs
            // 
            this._lblEbs.Location = new System.Drawing.Point(0, 48);
            this._lblEbs.Name = "_lblEbs";
            this._lblEbs.Size = new System.Drawing.Size(144, 20);
            this._lblEbs.TabIndex = 0;
            this._lblEbs.Text = "Extra burst size (EBS):";
            this._lblEbs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._lblCbs);
            this._pnlMain.Controls.Add(this._spinCir);
            this._pnlMain.Controls.Add(this._lblCir);
            this._pnlMain.Controls.Add(this._spinCbs);
            this._pnlMain.Controls.Add(this._spinEbs);
            this._pnlMain.Controls.Add(this._lblEbs);
            this._pnlMain.Location = new System.Drawing.Point(4, 28);
            this._pnlMain.Name = "_pnlMain";
            this._pnlMain.Size = new System.Drawing.Size(376, 120);
            this._pnlMain.TabIndex = 1;
            // 
            // OnuTelbezoEthernetPortPolicingPanel
            // 
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._chkEnable);
            this.DockPadding.All = 4;
            this.Name = "OnuTelbezoEthernetPortPolicingPanel";
            this.Size = new System.Drawing.Size(496, 352);
            this._pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox _chkEnable;
        private System.Windows.Forms.Label _lblCir;
        private SharedControls.SpinnerWithUnits _spinCir;
        private SharedControls.SpinnerWithUnits _spinCbs;
        private System.Windows.Forms.Label _lblCbs;
        private SharedControls.SpinnerWithUnits _spinEbs;
        private System.Windows.Forms.Label _lblEbs;
        private System.Windows.Forms.Panel _pnlMain;
    }
}
