namespace OpticalMonitoringChartPlugin
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.pnlGrid = new System.Windows.Forms.Panel();
			this.tsMain = new System.Windows.Forms.ToolStrip();
			this.tsBtnPrefs = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuSetLargeChange = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSetBadOnuDiff = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuShowColumns = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuShowColumnsTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.tsBtnRescan = new System.Windows.Forms.ToolStripSplitButton();
			this.mnuRescanRetainDeregOnus = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRescanDeleteDeregOnus = new System.Windows.Forms.ToolStripMenuItem();
			this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
			this.tsBtnResetStats = new System.Windows.Forms.ToolStripSplitButton();
			this.mnuClearStats = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuClearStatsAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAutoClearStats = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAutoClearStatsTemp = new System.Windows.Forms.ToolStripMenuItem();
			this.tsBtnIdlePowerConfig = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuIdlePowerPon0 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuIdlePowerPon1 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsLblIdlePower = new System.Windows.Forms.ToolStripLabel();
			this.tsSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsBtnErrFramesConfig = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuErrFramesPon0 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuErrFramesPon1 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsLblErrFrames = new System.Windows.Forms.ToolStripLabel();
			this.mnuFontSize = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFontNormal = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFontBig = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFontBigger = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlGrid
			// 
			this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlGrid.Location = new System.Drawing.Point(4, 29);
			this.pnlGrid.Name = "pnlGrid";
			this.pnlGrid.Size = new System.Drawing.Size(845, 300);
			this.pnlGrid.TabIndex = 0;
			// 
			// tsMain
			// 
			this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsBtnPrefs,
				this.tsBtnRescan,
				this.tsBtnRefresh,
				this.tsBtnResetStats,
				this.tsBtnIdlePowerConfig,
				this.tsLblIdlePower,
				this.tsSep1,
				this.tsBtnErrFramesConfig,
				this.tsLblErrFrames});
			this.tsMain.Location = new System.Drawing.Point(4, 4);
			this.tsMain.Name = "tsMain";
			this.tsMain.Size = new System.Drawing.Size(845, 25);
			this.tsMain.TabIndex = 2;
			this.tsMain.Text = "toolStrip1";
			// 
			// tsBtnPrefs
			// 
			this.tsBtnPrefs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuSetLargeChange,
				this.mnuSetBadOnuDiff,
				this.mnuShowColumns,
				this.mnuFontSize});
			this.tsBtnPrefs.Image = global::OpticalMonitoringChartPlugin.Properties.Resources.wrench;
			this.tsBtnPrefs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnPrefs.Name = "tsBtnPrefs";
			this.tsBtnPrefs.Size = new System.Drawing.Size(94, 22);
			this.tsBtnPrefs.Text = "Preferences";
			// 
			// mnuSetLargeChange
			// 
			this.mnuSetLargeChange.Name = "mnuSetLargeChange";
			this.mnuSetLargeChange.Size = new System.Drawing.Size(308, 22);
			this.mnuSetLargeChange.Text = "Set \"Large Change\" Delta";
			this.mnuSetLargeChange.Click += new System.EventHandler(this.mnuSetLargeChange_Click);
			// 
			// mnuSetBadOnuDiff
			// 
			this.mnuSetBadOnuDiff.Name = "mnuSetBadOnuDiff";
			this.mnuSetBadOnuDiff.Size = new System.Drawing.Size(308, 22);
			this.mnuSetBadOnuDiff.Text = "Set \"Bad ONU\" Difference (Compared to OLT RX)";
			this.mnuSetBadOnuDiff.Click += new System.EventHandler(this.mnuSetBadOnuDiff_Click);
			// 
			// mnuShowColumns
			// 
			this.mnuShowColumns.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuShowColumnsTemp});
			this.mnuShowColumns.Name = "mnuShowColumns";
			this.mnuShowColumns.Size = new System.Drawing.Size(308, 22);
			this.mnuShowColumns.Text = "Show Columns";
			this.mnuShowColumns.DropDownOpening += new System.EventHandler(this.mnuShowColumns_DropDownOpening);
			// 
			// mnuShowColumnsTemp
			// 
			this.mnuShowColumnsTemp.Name = "mnuShowColumnsTemp";
			this.mnuShowColumnsTemp.Size = new System.Drawing.Size(109, 22);
			this.mnuShowColumnsTemp.Text = "ERROR";
			// 
			// tsBtnRescan
			// 
			this.tsBtnRescan.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuRescanRetainDeregOnus,
				this.mnuRescanDeleteDeregOnus});
			this.tsBtnRescan.Image = global::OpticalMonitoringChartPlugin.Properties.Resources.arrow_switch;
			this.tsBtnRescan.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnRescan.Name = "tsBtnRescan";
			this.tsBtnRescan.Size = new System.Drawing.Size(117, 22);
			this.tsBtnRescan.Text = "Rescan Network";
			this.tsBtnRescan.ButtonClick += new System.EventHandler(this.tsBtnRescan_ButtonClick);
			// 
			// mnuRescanRetainDeregOnus
			// 
			this.mnuRescanRetainDeregOnus.Name = "mnuRescanRetainDeregOnus";
			this.mnuRescanRetainDeregOnus.Size = new System.Drawing.Size(259, 22);
			this.mnuRescanRetainDeregOnus.Text = "Rescan and Retain Deregistered ONUs";
			this.mnuRescanRetainDeregOnus.Click += new System.EventHandler(this.mnuRescanRetainDeregOnus_Click);
			// 
			// mnuRescanDeleteDeregOnus
			// 
			this.mnuRescanDeleteDeregOnus.Name = "mnuRescanDeleteDeregOnus";
			this.mnuRescanDeleteDeregOnus.Size = new System.Drawing.Size(259, 22);
			this.mnuRescanDeleteDeregOnus.Text = "Rescan and Delete Deregistered ONUs";
			this.mnuRescanDeleteDeregOnus.Click += new System.EventHandler(this.mnuRescanDeleteDeregOnus_Click);
			// 
			// tsBtnRefresh
			// 
			this.tsBtnRefresh.Image = global::OpticalMonitoringChartPlugin.Properties.Resources.arrow_refresh;
			this.tsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnRefresh.Name = "tsBtnRefresh";
			this.tsBtnRefresh.Size = new System.Drawing.Size(99, 22);
			this.tsBtnRefresh.Text = "Refresh Values";
			this.tsBtnRefresh.Click += new System.EventHandler(this.tsBtnRefresh_Click);
			// 
			// tsBtnResetStats
			// 
			this.tsBtnResetStats.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuClearStats,
				this.mnuAutoClearStats});
			this.tsBtnResetStats.Image = global::OpticalMonitoringChartPlugin.Properties.Resources.lightning;
			this.tsBtnResetStats.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnResetStats.Name = "tsBtnResetStats";
			this.tsBtnResetStats.Size = new System.Drawing.Size(95, 22);
			this.tsBtnResetStats.Text = "Reset Stats";
			this.tsBtnResetStats.ButtonClick += new System.EventHandler(this.tsBtnResetStats_ButtonClick);
			// 
			// mnuClearStats
			// 
			this.mnuClearStats.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuClearStatsAll});
			this.mnuClearStats.Name = "mnuClearStats";
			this.mnuClearStats.Size = new System.Drawing.Size(154, 22);
			this.mnuClearStats.Text = "Clear Stats";
			this.mnuClearStats.DropDownOpening += new System.EventHandler(this.mnuClearStats_DropDownOpening);
			// 
			// mnuClearStatsAll
			// 
			this.mnuClearStatsAll.Name = "mnuClearStatsAll";
			this.mnuClearStatsAll.Size = new System.Drawing.Size(113, 22);
			this.mnuClearStatsAll.Text = "All Stats";
			this.mnuClearStatsAll.Click += new System.EventHandler(this.mnuClearStatsAll_Click);
			// 
			// mnuAutoClearStats
			// 
			this.mnuAutoClearStats.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuAutoClearStatsTemp});
			this.mnuAutoClearStats.Name = "mnuAutoClearStats";
			this.mnuAutoClearStats.Size = new System.Drawing.Size(154, 22);
			this.mnuAutoClearStats.Text = "Auto-Clear Stats";
			this.mnuAutoClearStats.DropDownOpening += new System.EventHandler(this.mnuAutoClearStats_DropDownOpening);
			// 
			// mnuAutoClearStatsTemp
			// 
			this.mnuAutoClearStatsTemp.Name = "mnuAutoClearStatsTemp";
			this.mnuAutoClearStatsTemp.Size = new System.Drawing.Size(109, 22);
			this.mnuAutoClearStatsTemp.Text = "ERROR";
			// 
			// tsBtnIdlePowerConfig
			// 
			this.tsBtnIdlePowerConfig.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsBtnIdlePowerConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnIdlePowerConfig.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuIdlePowerPon0,
				this.mnuIdlePowerPon1});
			this.tsBtnIdlePowerConfig.Image = global::OpticalMonitoringChartPlugin.Properties.Resources.cog;
			this.tsBtnIdlePowerConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnIdlePowerConfig.Name = "tsBtnIdlePowerConfig";
			this.tsBtnIdlePowerConfig.Size = new System.Drawing.Size(29, 22);
			this.tsBtnIdlePowerConfig.Text = "Idle Power Configuration";
			// 
			// mnuIdlePowerPon0
			// 
			this.mnuIdlePowerPon0.Name = "mnuIdlePowerPon0";
			this.mnuIdlePowerPon0.Size = new System.Drawing.Size(105, 22);
			this.mnuIdlePowerPon0.Text = "PON-0";
			this.mnuIdlePowerPon0.Click += new System.EventHandler(this.mnuIdlePowerPon0_Click);
			// 
			// mnuIdlePowerPon1
			// 
			this.mnuIdlePowerPon1.Name = "mnuIdlePowerPon1";
			this.mnuIdlePowerPon1.Size = new System.Drawing.Size(105, 22);
			this.mnuIdlePowerPon1.Text = "PON-1";
			this.mnuIdlePowerPon1.Click += new System.EventHandler(this.mnuIdlePowerPon1_Click);
			// 
			// tsLblIdlePower
			// 
			this.tsLblIdlePower.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsLblIdlePower.Name = "tsLblIdlePower";
			this.tsLblIdlePower.Size = new System.Drawing.Size(98, 22);
			this.tsLblIdlePower.Text = "Idle Power: XXX dB";
			// 
			// tsSep1
			// 
			this.tsSep1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsSep1.Name = "tsSep1";
			this.tsSep1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsBtnErrFramesConfig
			// 
			this.tsBtnErrFramesConfig.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsBtnErrFramesConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnErrFramesConfig.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuErrFramesPon0,
				this.mnuErrFramesPon1});
			this.tsBtnErrFramesConfig.Image = global::OpticalMonitoringChartPlugin.Properties.Resources.cog;
			this.tsBtnErrFramesConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnErrFramesConfig.Name = "tsBtnErrFramesConfig";
			this.tsBtnErrFramesConfig.Size = new System.Drawing.Size(29, 22);
			this.tsBtnErrFramesConfig.Text = "Errored Frames Configuration";
			// 
			// mnuErrFramesPon0
			// 
			this.mnuErrFramesPon0.Name = "mnuErrFramesPon0";
			this.mnuErrFramesPon0.Size = new System.Drawing.Size(105, 22);
			this.mnuErrFramesPon0.Text = "PON-0";
			this.mnuErrFramesPon0.Click += new System.EventHandler(this.mnuErrFramesPon0_Click);
			// 
			// mnuErrFramesPon1
			// 
			this.mnuErrFramesPon1.Name = "mnuErrFramesPon1";
			this.mnuErrFramesPon1.Size = new System.Drawing.Size(105, 22);
			this.mnuErrFramesPon1.Text = "PON-1";
			this.mnuErrFramesPon1.Click += new System.EventHandler(this.mnuErrFramesPon1_Click);
			// 
			// tsLblErrFrames
			// 
			this.tsLblErrFrames.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsLblErrFrames.Name = "tsLblErrFrames";
			this.tsLblErrFrames.Size = new System.Drawing.Size(106, 22);
			this.tsLblErrFrames.Text = "Errored Frames: XXX";
			// 
			// mnuFontSize
			// 
			this.mnuFontSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuFontNormal,
				this.mnuFontBig,
				this.mnuFontBigger});
			this.mnuFontSize.Name = "mnuFontSize";
			this.mnuFontSize.Size = new System.Drawing.Size(308, 22);
			this.mnuFontSize.Text = "Font Size";
			// 
			// mnuFontNormal
			// 
			this.mnuFontNormal.Checked = true;
			this.mnuFontNormal.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuFontNormal.Name = "mnuFontNormal";
			this.mnuFontNormal.Size = new System.Drawing.Size(152, 22);
			this.mnuFontNormal.Text = "Normal";
			this.mnuFontNormal.Click += new System.EventHandler(this.mnuFontNormal_Click);
			// 
			// mnuFontBig
			// 
			this.mnuFontBig.Name = "mnuFontBig";
			this.mnuFontBig.Size = new System.Drawing.Size(152, 22);
			this.mnuFontBig.Text = "Big";
			this.mnuFontBig.Click += new System.EventHandler(this.mnuFontBig_Click);
			// 
			// mnuFontBigger
			// 
			this.mnuFontBigger.Name = "mnuFontBigger";
			this.mnuFontBigger.Size = new System.Drawing.Size(152, 22);
			this.mnuFontBigger.Text = "Bigger";
			this.mnuFontBigger.Click += new System.EventHandler(this.mnuFontBigger_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(853, 333);
			this.Controls.Add(this.pnlGrid);
			this.Controls.Add(this.tsMain);
			this.Name = "MainForm";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.Text = "Optical Monitoring Demo";
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Panel pnlGrid;
		private System.Windows.Forms.ToolStrip tsMain;
		private System.Windows.Forms.ToolStripButton tsBtnRefresh;
		private System.Windows.Forms.ToolStripSplitButton tsBtnRescan;
		private System.Windows.Forms.ToolStripLabel tsLblIdlePower;
		private System.Windows.Forms.ToolStripSeparator tsSep1;
		private System.Windows.Forms.ToolStripLabel tsLblErrFrames;
		private System.Windows.Forms.ToolStripDropDownButton tsBtnErrFramesConfig;
		private System.Windows.Forms.ToolStripDropDownButton tsBtnPrefs;
		private System.Windows.Forms.ToolStripMenuItem mnuSetLargeChange;
		private System.Windows.Forms.ToolStripMenuItem mnuSetBadOnuDiff;
		private System.Windows.Forms.ToolStripMenuItem mnuRescanRetainDeregOnus;
		private System.Windows.Forms.ToolStripMenuItem mnuRescanDeleteDeregOnus;
		private System.Windows.Forms.ToolStripDropDownButton tsBtnIdlePowerConfig;
		private System.Windows.Forms.ToolStripMenuItem mnuIdlePowerPon0;
		private System.Windows.Forms.ToolStripMenuItem mnuIdlePowerPon1;
		private System.Windows.Forms.ToolStripMenuItem mnuErrFramesPon0;
		private System.Windows.Forms.ToolStripMenuItem mnuErrFramesPon1;
		private System.Windows.Forms.ToolStripMenuItem mnuShowColumns;
		private System.Windows.Forms.ToolStripMenuItem mnuShowColumnsTemp;
		private System.Windows.Forms.ToolStripSplitButton tsBtnResetStats;
		private System.Windows.Forms.ToolStripMenuItem mnuClearStats;
		private System.Windows.Forms.ToolStripMenuItem mnuClearStatsAll;
		private System.Windows.Forms.ToolStripMenuItem mnuAutoClearStats;
		private System.Windows.Forms.ToolStripMenuItem mnuAutoClearStatsTemp;
		private System.Windows.Forms.ToolStripMenuItem mnuFontSize;
		private System.Windows.Forms.ToolStripMenuItem mnuFontNormal;
		private System.Windows.Forms.ToolStripMenuItem mnuFontBig;
		private System.Windows.Forms.ToolStripMenuItem mnuFontBigger;
	}
}
