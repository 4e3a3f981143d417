namespace PcHostGui.Panels.OLT_Panels
{
    using System;
    using System.Windows.Forms;
    using PcHostGui.Templates.OLT_Templates;
    using SharedControls;

    public partial class OltIPv6ParamsPanel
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.grpMode = new System.Windows.Forms.GroupBox();
            this.bmpSelectorMain = new ModesEnumEditor();
            this.lblIPsPerClient = new System.Windows.Forms.Label();
            this.grpCfg = new System.Windows.Forms.GroupBox();
            this.numIPHopLimit = new System.Windows.Forms.NumericUpDown();
            this.numRelayHopLimit = new System.Windows.Forms.NumericUpDown();
            this.chkWellKnownIPv6DA = new System.Windows.Forms.CheckBox();
            this.numIPsPerClient = new System.Windows.Forms.NumericUpDown();
            this.numMaxIPs = new System.Windows.Forms.NumericUpDown();
            this.numMaxClients = new System.Windows.Forms.NumericUpDown();
            this.ipIPv6DA = new Utilities.CompactIPv6Control();
            this.lblIPv6DA = new System.Windows.Forms.Label();
            this.lblRelayHopLimit = new System.Windows.Forms.Label();
            this.lblIPHopLimit = new System.Windows.Forms.Label();
            this.lblMaxIPs = new System.Windows.Forms.Label();
            this.lblMaxClients = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblMacDA = new System.Windows.Forms.Label();
            this.macMacDA = new Utilities.MacAddrControl();
            this.chkWellKnownMacDA = new System.Windows.Forms.CheckBox();
            this.lblTimerUpdateInterval = new System.Windows.Forms.Label();
            this.lblServerRespTimeout = new System.Windows.Forms.Label();
            this.numTimerUpdateInterval = new System.Windows.Forms.NumericUpDown();
            this.numServerRespTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblServerRespTimeoutUnits = new System.Windows.Forms.Label();
            this.lblTimerUpdateIntervalUnits = new System.Windows.Forms.Label();
            this.grpMode.SuspendLayout();
            this.grpCfg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIPHopLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRelayHopLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIPsPerClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxIPs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimerUpdateInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServerRespTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // grpMode
            // 
            this.grpMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMode.Controls.Add(this.bmpSelectorMain);
            this.grpMode.Location = new System.Drawing.Point(7, 7);
            this.grpMode.Name = "grpMode";
            this.grpMode.Size = new System.Drawing.Size(482, 148);
            this.grpMode.TabIndex = 0;
            this.grpMode.TabStop = false;
            this.grpMode.Text = "IPv6 Mode";
            // 
            // bmpSelectorMain
            // 
            this.bmpSelectorMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bmpSelectorMain.AutoScroll = true;
            this.bmpSelectorMain.CustomSortComparison = null;
            this.bmpSelectorMain.Location = new System.Drawing.Point(8, 16);
            this.bmpSelectorMain.Name = "bmpSelectorMain";
            this.bmpSelectorMain.Size = new System.Drawing.Size(466, 124);
            this.bmpSelectorMain.TabIndex = 0;
            this.bmpSelectorMain.ValueChanged += new System.EventHandler(this.bmpSelectorMain_ValueChanged);
            // 
            // lblIPsPerClient
            // 
            this.lblIPsPerClient.AutoSize = true;
            this.lblIPsPerClient.Location = new System.Drawing.Point(6, 67);
            this.lblIPsPerClient.Name = "lblIPsPerClient";
            this.lblIPsPerClient.Size = new System.Drawing.Size(130, 13);
            this.lblIPsPerClient.TabIndex = 0;
            this.lblIPsPerClient.Text = "Max Addresses Per Client:";
            this.lblIPsPerClient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpCfg
            // 
            this.grpCfg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCfg.Controls.Add(this.numServerRespTimeout);
            this.grpCfg.Controls.Add(this.numTimerUpdateInterval);
            this.grpCfg.Controls.Add(this.lblTimerUpdateInterval);
            this.grpCfg.Controls.Add(this.lblServerRespTimeout);
            this.grpCfg.Controls.Add(this.chkWellKnownMacDA);
            this.grpCfg.Controls.Add(this.macMacDA);
            this.grpCfg.Controls.Add(this.lblMacDA);
            this.grpCfg.Controls.Add(this.numIPHopLimit);
            this.grpCfg.Controls.Add(this.numRelayHopLimit);
            this.grpCfg.Controls.Add(this.chkWellKnownIPv6DA);
            this.grpCfg.Controls.Add(this.numIPsPerClient);
            this.grpCfg.Controls.Add(this.numMaxIPs);
            this.grpCfg.Controls.Add(this.numMaxClients);
            this.grpCfg.Controls.Add(this.ipIPv6DA);
            this.grpCfg.Controls.Add(this.lblIPsPerClient);
            this.grpCfg.Controls.Add(this.lblIPv6DA);
            this.grpCfg.Controls.Add(this.lblRelayHopLimit);
            this.grpCfg.Controls.Add(this.lblIPHopLimit);
            this.grpCfg.Controls.Add(this.lblMaxIPs);
            this.grpCfg.Controls.Add(this.lblMaxClients);
            this.grpCfg.Controls.Add(this.lblServerRespTimeoutUnits);
            this.grpCfg.Controls.Add(this.lblTimerUpdateIntervalUnits);
            this.grpCfg.Location = new System.Drawing.Point(7, 161);
            this.grpCfg.Name = "grpCfg";
            this.grpCfg.Size = new System.Drawing.Size(482, 164);
            this.grpCfg.TabIndex = 1;
            this.grpCfg.TabStop = false;
            this.grpCfg.Text = "IPv6 Configuration";
            // 
            // numIPHopLimit
            // 
            this.numIPHopLimit.Location = new System.Drawing.Point(381, 17);
            this.numIPHopLimit.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numIPHopLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numIPHopLimit.Name = "numIPHopLimit";
            this.numIPHopLimit.Size = new System.Drawing.Size(91, 20);
            this.numIPHopLimit.TabIndex = 1;
            this.numIPHopLimit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numIPHopLimit.ValueChanged += new System.EventHandler(this.numIPHopLimit_ValueChanged);
            // 
            // numRelayHopLimit
            // 
            this.numRelayHopLimit.Location = new System.Drawing.Point(381, 41);
            this.numRelayHopLimit.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numRelayHopLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRelayHopLimit.Name = "numRelayHopLimit";
            this.numRelayHopLimit.Size = new System.Drawing.Size(91, 20);
            this.numRelayHopLimit.TabIndex = 3;
            this.numRelayHopLimit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRelayHopLimit.ValueChanged += new System.EventHandler(this.numRelayHopLimit_ValueChanged);
            // 
            // chkWellKnownIPv6DA
            // 
            this.chkWellKnownIPv6DA.AutoSize = true;
            this.chkWellKnownIPv6DA.Checked = true;
            this.chkWellKnownIPv6DA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWellKnownIPv6DA.Location = new System.Drawing.Point(335, 90);
            this.chkWellKnownIPv6DA.Name = "chkWellKnownIPv6DA";
            this.chkWellKnownIPv6DA.Size = new System.Drawing.Size(137, 17);
            this.chkWellKnownIPv6DA.TabIndex = 6;
            this.chkWellKnownIPv6DA.Text = "Use All_DHCP_Servers";
            this.chkWellKnownIPv6DA.UseVisualStyleBackColor = true;
            this.chkWellKnownIPv6DA.CheckedChanged += new System.EventHandler(this.chkWellKnownIPv6DA_CheckedChanged);
            // 
            // numIPsPerClient
            // 
            this.numIPsPerClient.Location = new System.Drawing.Point(143, 65);
            this.numIPsPerClient.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numIPsPerClient.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numIPsPerClient.Name = "numIPsPerClient";
            this.numIPsPerClient.Size = new System.Drawing.Size(93, 20);
            this.numIPsPerClient.TabIndex = 4;
            this.numIPsPerClient.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numIPsPerClient.ValueChanged += new System.EventHandler(this.numIPsPerClient_ValueChanged);
            // 
            // numMaxIPs
            // 
            this.numMaxIPs.Location = new System.Drawing.Point(143, 41);
            this.numMaxIPs.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            this.numMaxIPs.Name = "numMaxIPs";
            this.numMaxIPs.Size = new System.Drawing.Size(93, 20);
            this.numMaxIPs.TabIndex = 2;
            this.numMaxIPs.ValueChanged += new System.EventHandler(this.numMaxIPs_ValueChanged);
            // 
            // numMaxClients
            // 
            this.numMaxClients.Location = new System.Drawing.Point(143, 17);
            this.numMaxClients.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            this.numMaxClients.Name = "numMaxClients";
            this.numMaxClients.Size = new System.Drawing.Size(93, 20);
            this.numMaxClients.TabIndex = 0;
            this.numMaxClients.ValueChanged += new System.EventHandler(this.numMaxClients_ValueChanged);
            // 
            // ipIPv6DA
            // 
            this.ipIPv6DA.Location = new System.Drawing.Point(143, 89);
            this.ipIPv6DA.Name = "ipIPv6DA";
            this.ipIPv6DA.Size = new System.Drawing.Size(186, 20);
            this.ipIPv6DA.TabIndex = 5;
            this.ipIPv6DA.ValueChanged += new System.EventHandler(this.ipIPv6DA_ValueChanged);
            // 
            // lblIPv6DA
            // 
            this.lblIPv6DA.AutoSize = true;
            this.lblIPv6DA.Location = new System.Drawing.Point(6, 91);
            this.lblIPv6DA.Name = "lblIPv6DA";
            this.lblIPv6DA.Size = new System.Drawing.Size(111, 13);
            this.lblIPv6DA.TabIndex = 0;
            this.lblIPv6DA.Text = "Relay Agent IPv6 DA:";
            this.lblIPv6DA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRelayHopLimit
            // 
            this.lblRelayHopLimit.AutoSize = true;
            this.lblRelayHopLimit.Location = new System.Drawing.Point(250, 43);
            this.lblRelayHopLimit.Name = "lblRelayHopLimit";
            this.lblRelayHopLimit.Size = new System.Drawing.Size(125, 13);
            this.lblRelayHopLimit.TabIndex = 0;
            this.lblRelayHopLimit.Text = "Relay Forward Hop Limit:";
            this.lblRelayHopLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIPHopLimit
            // 
            this.lblIPHopLimit.AutoSize = true;
            this.lblIPHopLimit.Location = new System.Drawing.Point(250, 19);
            this.lblIPHopLimit.Name = "lblIPHopLimit";
            this.lblIPHopLimit.Size = new System.Drawing.Size(105, 13);
            this.lblIPHopLimit.TabIndex = 0;
            this.lblIPHopLimit.Text = "IP Header Hop Limit:";
            this.lblIPHopLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxIPs
            // 
            this.lblMaxIPs.AutoSize = true;
            this.lblMaxIPs.Location = new System.Drawing.Point(6, 43);
            this.lblMaxIPs.Name = "lblMaxIPs";
            this.lblMaxIPs.Size = new System.Drawing.Size(124, 13);
            this.lblMaxIPs.TabIndex = 0;
            this.lblMaxIPs.Text = "Max Learned Addresses:";
            this.lblMaxIPs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxClients
            // 
            this.lblMaxClients.AutoSize = true;
            this.lblMaxClients.Location = new System.Drawing.Point(6, 19);
            this.lblMaxClients.Name = "lblMaxClients";
            this.lblMaxClients.Size = new System.Drawing.Size(106, 13);
            this.lblMaxClients.TabIndex = 0;
            this.lblMaxClients.Text = "Max Learned Clients:";
            this.lblMaxClients.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWarning
            // 
            this.lblWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblWarning.Location = new System.Drawing.Point(12, 328);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(312, 20);
            this.lblWarning.TabIndex = 0;
            this.lblWarning.Text = "Warning: the OLT must be disabled to change these settings.";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMacDA
            // 
            this.lblMacDA.AutoSize = true;
            this.lblMacDA.Location = new System.Drawing.Point(5, 116);
            this.lblMacDA.Name = "lblMacDA";
            this.lblMacDA.Size = new System.Drawing.Size(112, 13);
            this.lblMacDA.TabIndex = 0;
            this.lblMacDA.Text = "Relay Agent MAC DA:";
            this.lblMacDA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // macMacDA
            // 
            this.macMacDA.Location = new System.Drawing.Point(143, 113);
            this.macMacDA.Name = "macMacDA";
            this.macMacDA.Size = new System.Drawing.Size(93, 20);
            this.macMacDA.TabIndex = 7;
            this.macMacDA.Text = "000000000000";
            this.macMacDA.TextChanged += new System.EventHandler(this.macMacDA_TextChanged);
            // 
            // chkWellKnownMacDA
            // 
            this.chkWellKnownMacDA.AutoSize = true;
            this.chkWellKnownMacDA.Checked = true;
            this.chkWellKnownMacDA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWellKnownMacDA.Location = new System.Drawing.Point(335, 115);
            this.chkWellKnownMacDA.Name = "chkWellKnownMacDA";
            this.chkWellKnownMacDA.Size = new System.Drawing.Size(135, 17);
            this.chkWellKnownMacDA.TabIndex = 8;
            this.chkWellKnownMacDA.Text = "Retain MAC from Client";
            this.chkWellKnownMacDA.UseVisualStyleBackColor = true;
            this.chkWellKnownMacDA.CheckedChanged += new System.EventHandler(this.chkWellKnownMacDA_CheckedChanged);
            // 
            // lblTimerUpdateInterval
            // 
            this.lblTimerUpdateInterval.AutoSize = true;
            this.lblTimerUpdateInterval.Location = new System.Drawing.Point(250, 139);
            this.lblTimerUpdateInterval.Name = "lblTimerUpdateInterval";
            this.lblTimerUpdateInterval.Size = new System.Drawing.Size(112, 13);
            this.lblTimerUpdateInterval.TabIndex = 0;
            this.lblTimerUpdateInterval.Text = "Timer Update Interval:";
            this.lblTimerUpdateInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblServerRespTimeout
            // 
            this.lblServerRespTimeout.AutoSize = true;
            this.lblServerRespTimeout.Location = new System.Drawing.Point(6, 139);
            this.lblServerRespTimeout.Name = "lblServerRespTimeout";
            this.lblServerRespTimeout.Size = new System.Drawing.Size(133, 13);
            this.lblServerRespTimeout.TabIndex = 0;
            this.lblServerRespTimeout.Text = "Server Response Timeout:";
            this.lblServerRespTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTimerUpdateInterval
            // 
            this.numTimerUpdateInterval.Location = new System.Drawing.Point(381, 137);
            this.numTimerUpdateInterval.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numTimerUpdateInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTimerUpdateInterval.Name = "numTimerUpdateInterval";
            this.numTimerUpdateInterval.Size = new System.Drawing.Size(66, 20);
            this.numTimerUpdateInterval.TabIndex = 10;
            this.numTimerUpdateInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTimerUpdateInterval.ValueChanged += new System.EventHandler(this.numTimerUpdateInterval_ValueChanged);
            // 
            // numServerRespTimeout
            // 
            this.numServerRespTimeout.Location = new System.Drawing.Point(143, 137);
            this.numServerRespTimeout.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numServerRespTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numServerRespTimeout.Name = "numServerRespTimeout";
            this.numServerRespTimeout.Size = new System.Drawing.Size(69, 20);
            this.numServerRespTimeout.TabIndex = 9;
            this.numServerRespTimeout.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numServerRespTimeout.ValueChanged += new System.EventHandler(this.numServerRespTimeout_ValueChanged);
            // 
            // lblServerRespTimeoutUnits
            // 
            this.lblServerRespTimeoutUnits.AutoSize = true;
            this.lblServerRespTimeoutUnits.Location = new System.Drawing.Point(212, 139);
            this.lblServerRespTimeoutUnits.Name = "lblServerRespTimeoutUnits";
            this.lblServerRespTimeoutUnits.Size = new System.Drawing.Size(24, 13);
            this.lblServerRespTimeoutUnits.TabIndex = 0;
            this.lblServerRespTimeoutUnits.Text = "sec";
            this.lblServerRespTimeoutUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimerUpdateIntervalUnits
            // 
            this.lblTimerUpdateIntervalUnits.AutoSize = true;
            this.lblTimerUpdateIntervalUnits.Location = new System.Drawing.Point(448, 139);
            this.lblTimerUpdateIntervalUnits.Name = "lblTimerUpdateIntervalUnits";
            this.lblTimerUpdateIntervalUnits.Size = new System.Drawing.Size(24, 13);
            this.lblTimerUpdateIntervalUnits.TabIndex = 0;
            this.lblTimerUpdateIntervalUnits.Text = "sec";
            this.lblTimerUpdateIntervalUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OltIPv6ParamsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpMode);
            this.Controls.Add(this.grpCfg);
            this.Controls.Add(this.lblWarning);
            this.Name = "OltIPv6ParamsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.Load += new System.EventHandler(this.OltIPv6ParamsPanel_Load);
            this.grpMode.ResumeLayout(false);
            this.grpCfg.ResumeLayout(false);
            this.grpCfg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIPHopLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRelayHopLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIPsPerClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxIPs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimerUpdateInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServerRespTimeout)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox grpMode;
        private ModesEnumEditor bmpSelectorMain;
        private Label lblIPsPerClient;
        private GroupBox grpCfg;
        private Label lblIPv6DA;
        private Label lblRelayHopLimit;
        private Label lblIPHopLimit;
        private Label lblMaxIPs;
        private Label lblMaxClients;
        private Label lblWarning;
        private Utilities.CompactIPv6Control ipIPv6DA;
        private NumericUpDown numIPsPerClient;
        private NumericUpDown numMaxIPs;
        private NumericUpDown numMaxClients;
        private CheckBox chkWellKnownIPv6DA;
        private NumericUpDown numIPHopLimit;
        private NumericUpDown numRelayHopLimit;
        private Label lblTimerUpdateInterval;
        private Label lblServerRespTimeout;
        private CheckBox chkWellKnownMacDA;
        private Utilities.MacAddrControl macMacDA;
        private Label lblMacDA;
        private NumericUpDown numServerRespTimeout;
        private NumericUpDown numTimerUpdateInterval;
        private Label lblServerRespTimeoutUnits;
        private Label lblTimerUpdateIntervalUnits;

        public class ModesEnumEditor : EnumBitmapControl<OltIPv6ParamsTemplate.Modes>
        {
        }
    }
}
