using System;
using System.Windows.Forms;
using Templates = PcHostGui.Templates;
using OLT = PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
    partial class OltAggregateShaperPanel
    {
        private System.ComponentModel.IContainer components;

        public override void FinishConstruction()
        {
            InitializeComponent();

            //Allows us to show different info depending on OLT hardware
            OLT.OltPortTemplate tOlt = (OLT.OltPortTemplate)_t.Port;
            if (!tOlt.Olt.Info.IsTwoGigPlus)
            {
                chkServiceClasses.Visible = false;
                grpServiceClasses.Visible = false;
            }
        }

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
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.spinnerMaxBurst = new SharedControls.SpinnerWithUnits();
            this.lblMaxBurst = new System.Windows.Forms.Label();
            this.spinnerMaxBw = new SharedControls.SpinnerWithUnits();
            this.lblMaxBw = new System.Windows.Forms.Label();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.grpServiceClasses = new System.Windows.Forms.GroupBox();
            this.spinnerServiceClassesMaxBurst = new SharedControls.SpinnerWithUnits();
            this.lblServiceClassesMaxBurst = new System.Windows.Forms.Label();
            this.spinnerServiceClassesMaxBw = new SharedControls.SpinnerWithUnits();
            this.lblServiceClassesMaxBw = new System.Windows.Forms.Label();
            this.lstServiceClasses = new System.Windows.Forms.ListView();
            this.colIdx = new System.Windows.Forms.ColumnHeader();
            this.colBW = new System.Windows.Forms.ColumnHeader();
            this.colBurst = new System.Windows.Forms.ColumnHeader();
            this.chkServiceClasses = new System.Windows.Forms.CheckBox();
            this.grpSettings.SuspendLayout();
            this.grpServiceClasses.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSettings
            // 
            this.grpSettings.Controls.Add(this.spinnerMaxBurst);
            this.grpSettings.Controls.Add(this.lblMaxBurst);
            this.grpSettings.Controls.Add(this.spinnerMaxBw);
            this.grpSettings.Controls.Add(this.lblMaxBw);
            this.grpSettings.Enabled = false;
            this.grpSettings.Location = new System.Drawing.Point(8, 37);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(200, 124);
            this.grpSettings.TabIndex = 1;
            this.grpSettings.TabStop = false;
            this.grpSettings.Text = "Aggregate Bandwidth";
            // 
            // spinnerMaxBurst
            // 
            this.spinnerMaxBurst.Location = new System.Drawing.Point(16, 88);
            this.spinnerMaxBurst.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.spinnerMaxBurst.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinnerMaxBurst.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinnerMaxBurst.Name = "spinnerMaxBurst";
            this.spinnerMaxBurst.Size = new System.Drawing.Size(136, 21);
            this.spinnerMaxBurst.TabIndex = 11;
            this.spinnerMaxBurst.ThousandsSeparator = true;
            this.spinnerMaxBurst.UnitsLabel = " Kbytes";
            this.spinnerMaxBurst.UnitsLabelWidth = 50;
            this.spinnerMaxBurst.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinnerMaxBurst.ValueChanged += new System.EventHandler(this.spinnerMaxBurst_ValueChanged);
            // 
            // lblMaxBurst
            // 
            this.lblMaxBurst.Location = new System.Drawing.Point(8, 64);
            this.lblMaxBurst.Name = "lblMaxBurst";
            this.lblMaxBurst.Size = new System.Drawing.Size(112, 20);
            this.lblMaxBurst.TabIndex = 1;
            this.lblMaxBurst.Text = "Maximum Burst Size:";
            this.lblMaxBurst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinnerMaxBw
            // 
            this.spinnerMaxBw.Location = new System.Drawing.Point(16, 40);
            this.spinnerMaxBw.Maximum = new decimal(new int[] {
            2000000,
            0,
            0,
            0});
            this.spinnerMaxBw.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinnerMaxBw.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinnerMaxBw.Name = "spinnerMaxBw";
            this.spinnerMaxBw.Size = new System.Drawing.Size(136, 21);
            this.spinnerMaxBw.TabIndex = 0;
            this.spinnerMaxBw.ThousandsSeparator = true;
            this.spinnerMaxBw.UnitsLabel = " Kbps";
            this.spinnerMaxBw.UnitsLabelWidth = 50;
            this.spinnerMaxBw.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinnerMaxBw.ValueChanged += new System.EventHandler(this.spinnerMaxBw_ValueChanged);
            // 
            // lblMaxBw
            // 
            this.lblMaxBw.Location = new System.Drawing.Point(8, 16);
            this.lblMaxBw.Name = "lblMaxBw";
            this.lblMaxBw.Size = new System.Drawing.Size(112, 20);
            this.lblMaxBw.TabIndex = 0;
            this.lblMaxBw.Text = "Maximum Bandwidth:";
            this.lblMaxBw.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEnable
            // 
            this.chkEnable.Location = new System.Drawing.Point(8, 7);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(200, 24);
            this.chkEnable.TabIndex = 0;
            this.chkEnable.Text = "Enable Aggregate Shaper";
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // grpServiceClasses
            // 
            this.grpServiceClasses.Controls.Add(this.spinnerServiceClassesMaxBurst);
            this.grpServiceClasses.Controls.Add(this.lblServiceClassesMaxBurst);
            this.grpServiceClasses.Controls.Add(this.spinnerServiceClassesMaxBw);
            this.grpServiceClasses.Controls.Add(this.lblServiceClassesMaxBw);
            this.grpServiceClasses.Controls.Add(this.lstServiceClasses);
            this.grpServiceClasses.Enabled = false;
            this.grpServiceClasses.Location = new System.Drawing.Point(214, 37);
            this.grpServiceClasses.Name = "grpServiceClasses";
            this.grpServiceClasses.Size = new System.Drawing.Size(275, 308);
            this.grpServiceClasses.TabIndex = 3;
            this.grpServiceClasses.TabStop = false;
            this.grpServiceClasses.Text = "Service Classes";
            // 
            // spinnerServiceClassesMaxBurst
            // 
            this.spinnerServiceClassesMaxBurst.Location = new System.Drawing.Point(124, 281);
            this.spinnerServiceClassesMaxBurst.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.spinnerServiceClassesMaxBurst.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinnerServiceClassesMaxBurst.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinnerServiceClassesMaxBurst.Name = "spinnerServiceClassesMaxBurst";
            this.spinnerServiceClassesMaxBurst.Size = new System.Drawing.Size(145, 21);
            this.spinnerServiceClassesMaxBurst.TabIndex = 2;
            this.spinnerServiceClassesMaxBurst.ThousandsSeparator = true;
            this.spinnerServiceClassesMaxBurst.UnitsLabel = " Kbytes";
            this.spinnerServiceClassesMaxBurst.UnitsLabelWidth = 50;
            this.spinnerServiceClassesMaxBurst.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinnerServiceClassesMaxBurst.ValueChanged += new System.EventHandler(this.spinnerServiceClassesMaxBurst_ValueChanged);
            // 
            // lblServiceClassesMaxBurst
            // 
            this.lblServiceClassesMaxBurst.Location = new System.Drawing.Point(6, 281);
            this.lblServiceClassesMaxBurst.Name = "lblServiceClassesMaxBurst";
            this.lblServiceClassesMaxBurst.Size = new System.Drawing.Size(112, 20);
            this.lblServiceClassesMaxBurst.TabIndex = 0;
            this.lblServiceClassesMaxBurst.Text = "Maximum Burst Size:";
            this.lblServiceClassesMaxBurst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinnerServiceClassesMaxBw
            // 
            this.spinnerServiceClassesMaxBw.Location = new System.Drawing.Point(124, 256);
            this.spinnerServiceClassesMaxBw.Maximum = new decimal(new int[] {
            2000000,
            0,
            0,
            0});
            this.spinnerServiceClassesMaxBw.Minimum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.spinnerServiceClassesMaxBw.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinnerServiceClassesMaxBw.Name = "spinnerServiceClassesMaxBw";
            this.spinnerServiceClassesMaxBw.Size = new System.Drawing.Size(145, 21);
            this.spinnerServiceClassesMaxBw.TabIndex = 1;
            this.spinnerServiceClassesMaxBw.ThousandsSeparator = true;
            this.spinnerServiceClassesMaxBw.UnitsLabel = " Kbps";
            this.spinnerServiceClassesMaxBw.UnitsLabelWidth = 50;
            this.spinnerServiceClassesMaxBw.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.spinnerServiceClassesMaxBw.ValueChanged += new System.EventHandler(this.spinnerServiceClassesMaxBw_ValueChanged);
            // 
            // lblServiceClassesMaxBw
            // 
            this.lblServiceClassesMaxBw.Location = new System.Drawing.Point(6, 256);
            this.lblServiceClassesMaxBw.Name = "lblServiceClassesMaxBw";
            this.lblServiceClassesMaxBw.Size = new System.Drawing.Size(112, 20);
            this.lblServiceClassesMaxBw.TabIndex = 0;
            this.lblServiceClassesMaxBw.Text = "Maximum Bandwidth:";
            this.lblServiceClassesMaxBw.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstServiceClasses
            // 
            this.lstServiceClasses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colIdx,
            this.colBW,
            this.colBurst});
            this.lstServiceClasses.FullRowSelect = true;
            this.lstServiceClasses.HideSelection = false;
            this.lstServiceClasses.Location = new System.Drawing.Point(6, 19);
            this.lstServiceClasses.MultiSelect = false;
            this.lstServiceClasses.Name = "lstServiceClasses";
            this.lstServiceClasses.Size = new System.Drawing.Size(263, 231);
            this.lstServiceClasses.TabIndex = 0;
            this.lstServiceClasses.UseCompatibleStateImageBehavior = false;
            this.lstServiceClasses.View = System.Windows.Forms.View.Details;
            this.lstServiceClasses.SelectedIndexChanged += new System.EventHandler(this.lstServiceClasses_SelectedIndexChanged);
            // 
            // colIdx
            // 
            this.colIdx.Text = "#";
            this.colIdx.Width = 30;
            // 
            // colBW
            // 
            this.colBW.Text = "Maximum Bandwidth";
            this.colBW.Width = 115;
            // 
            // colBurst
            // 
            this.colBurst.Text = "Maximum Burst Size";
            this.colBurst.Width = 112;
            // 
            // chkServiceClasses
            // 
            this.chkServiceClasses.Location = new System.Drawing.Point(214, 7);
            this.chkServiceClasses.Name = "chkServiceClasses";
            this.chkServiceClasses.Size = new System.Drawing.Size(232, 24);
            this.chkServiceClasses.TabIndex = 2;
            this.chkServiceClasses.Text = "Enable Service Classes";
            this.chkServiceClasses.CheckedChanged += new System.EventHandler(this.chkServiceClasses_CheckedChanged);
            // 
            // OltAggregateShaperPanel
            // 
            this.Controls.Add(this.chkServiceClasses);
            this.Controls.Add(this.grpServiceClasses);
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.grpSettings);
            this.Name = "OltAggregateShaperPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.grpSettings.ResumeLayout(false);
            this.grpServiceClasses.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox grpSettings;
        private Label lblMaxBurst;
        private Label lblMaxBw;
        private CheckBox chkEnable;
        private SharedControls.SpinnerWithUnits spinnerMaxBurst;
        private SharedControls.SpinnerWithUnits spinnerMaxBw;
        private GroupBox grpServiceClasses;
        private CheckBox chkServiceClasses;
        private Label lblServiceClassesMaxBurst;
        private SharedControls.SpinnerWithUnits spinnerServiceClassesMaxBw;
        private Label lblServiceClassesMaxBw;
        private ListView lstServiceClasses;
        private SharedControls.SpinnerWithUnits spinnerServiceClassesMaxBurst;
        private ColumnHeader colBW;
        private ColumnHeader colBurst;
        private ColumnHeader colIdx;
        private bool _suspendEvents = false;

    }
}
