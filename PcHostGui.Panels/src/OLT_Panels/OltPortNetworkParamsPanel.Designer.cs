using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Panels.OLT_Panels;

namespace PcHostGui.Panels.OLT_Panels
{
    partial class OltPortNetworkParamsPanel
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
            this.grpLinks = new System.Windows.Forms.GroupBox();
            this.spinMaxLinks = new SharedControls.SpinnerWithUnits();
            this.grpEponLoopTiming = new System.Windows.Forms.GroupBox();
            this.spinOltOffset = new SharedControls.SpinnerWithUnits();
            this.spinOnuDelay = new SharedControls.SpinnerWithUnits();
            this.spinMaxProp = new SharedControls.SpinnerWithUnits();
            this.spinMinProp = new SharedControls.SpinnerWithUnits();
            this.grpEponSyncTime = new System.Windows.Forms.GroupBox();
            this.btnClearSyncTime = new System.Windows.Forms.Button();
            this.spinEponSyncTime = new SharedControls.SpinnerWithUnits();
            System.Windows.Forms.Label lblEponLoopTimingNote = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblMaxLinks = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblOltOffset = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblOnuDelay = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblMaxProp = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblMinProp = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblMaxLinksNote = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblEponSyncTime = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblEponSyncTimeNote = new System.Windows.Forms.Label();
            this.grpLinks.SuspendLayout();
            this.grpEponLoopTiming.SuspendLayout();
            this.grpEponSyncTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEponLoopTimingNote
            // 
            lblEponLoopTimingNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            lblEponLoopTimingNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblEponLoopTimingNote.ForeColor = System.Drawing.SystemColors.HotTrack;
            lblEponLoopTimingNote.Location = new System.Drawing.Point(280, 58);
            lblEponLoopTimingNote.Name = "lblEponLoopTimingNote";
            lblEponLoopTimingNote.Size = new System.Drawing.Size(196, 13);
            lblEponLoopTimingNote.TabIndex = 0;
            lblEponLoopTimingNote.Text = "(Only Applicable when OLT Disabled)";
            lblEponLoopTimingNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMaxLinks
            // 
            lblMaxLinks.Location = new System.Drawing.Point(6, 16);
            lblMaxLinks.Name = "lblMaxLinks";
            lblMaxLinks.Size = new System.Drawing.Size(149, 20);
            lblMaxLinks.TabIndex = 0;
            lblMaxLinks.Text = "Max Links on PON:";
            lblMaxLinks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOltOffset
            // 
            lblOltOffset.Location = new System.Drawing.Point(6, 88);
            lblOltOffset.Name = "lblOltOffset";
            lblOltOffset.Size = new System.Drawing.Size(149, 20);
            lblOltOffset.TabIndex = 0;
            lblOltOffset.Text = "OLT Up/Down Offset:";
            lblOltOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOnuDelay
            // 
            lblOnuDelay.Location = new System.Drawing.Point(6, 64);
            lblOnuDelay.Name = "lblOnuDelay";
            lblOnuDelay.Size = new System.Drawing.Size(149, 20);
            lblOnuDelay.TabIndex = 0;
            lblOnuDelay.Text = "ONU Delay:";
            lblOnuDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxProp
            // 
            lblMaxProp.Location = new System.Drawing.Point(6, 40);
            lblMaxProp.Name = "lblMaxProp";
            lblMaxProp.Size = new System.Drawing.Size(149, 20);
            lblMaxProp.TabIndex = 0;
            lblMaxProp.Text = "Max Propogation Delay:";
            lblMaxProp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMinProp
            // 
            lblMinProp.Location = new System.Drawing.Point(6, 16);
            lblMinProp.Name = "lblMinProp";
            lblMinProp.Size = new System.Drawing.Size(149, 20);
            lblMinProp.TabIndex = 0;
            lblMinProp.Text = "Min Propogation Delay:";
            lblMinProp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxLinksNote
            // 
            lblMaxLinksNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            lblMaxLinksNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMaxLinksNote.ForeColor = System.Drawing.SystemColors.HotTrack;
            lblMaxLinksNote.Location = new System.Drawing.Point(280, 6);
            lblMaxLinksNote.Name = "lblMaxLinksNote";
            lblMaxLinksNote.Size = new System.Drawing.Size(196, 13);
            lblMaxLinksNote.TabIndex = 0;
            lblMaxLinksNote.Text = "(Only Applicable when OLT Disabled)";
            lblMaxLinksNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEponSyncTime
            // 
            lblEponSyncTime.Location = new System.Drawing.Point(6, 16);
            lblEponSyncTime.Name = "lblEponSyncTime";
            lblEponSyncTime.Size = new System.Drawing.Size(149, 20);
            lblEponSyncTime.TabIndex = 0;
            lblEponSyncTime.Text = "EPON Sync Time:";
            lblEponSyncTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEponSyncTimeNote
            // 
            lblEponSyncTimeNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            lblEponSyncTimeNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblEponSyncTimeNote.ForeColor = System.Drawing.SystemColors.HotTrack;
            lblEponSyncTimeNote.Location = new System.Drawing.Point(280, 182);
            lblEponSyncTimeNote.Name = "lblEponSyncTimeNote";
            lblEponSyncTimeNote.Size = new System.Drawing.Size(196, 13);
            lblEponSyncTimeNote.TabIndex = 0;
            lblEponSyncTimeNote.Text = "(Only Applicable when OLT Disabled)";
            lblEponSyncTimeNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpLinks
            // 
            this.grpLinks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLinks.Controls.Add(this.spinMaxLinks);
            this.grpLinks.Controls.Add(lblMaxLinks);
            this.grpLinks.Location = new System.Drawing.Point(7, 7);
            this.grpLinks.Name = "grpLinks";
            this.grpLinks.Size = new System.Drawing.Size(482, 46);
            this.grpLinks.TabIndex = 0;
            this.grpLinks.TabStop = false;
            this.grpLinks.Text = "Link Parameters";
            // 
            // spinMaxLinks
            // 
            this.spinMaxLinks.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMaxLinks.Location = new System.Drawing.Point(161, 16);
            this.spinMaxLinks.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.spinMaxLinks.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMaxLinks.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinMaxLinks.Name = "spinMaxLinks";
            this.spinMaxLinks.Size = new System.Drawing.Size(270, 21);
            this.spinMaxLinks.TabIndex = 0;
            this.spinMaxLinks.ThousandsSeparator = true;
            this.spinMaxLinks.UnitsLabelWidth = 80;
            this.spinMaxLinks.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMaxLinks.ValueChanged += new System.EventHandler(this.spinMaxLinks_ValueChanged);
            // 
            // grpEponLoopTiming
            // 
            this.grpEponLoopTiming.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpEponLoopTiming.Controls.Add(this.spinOltOffset);
            this.grpEponLoopTiming.Controls.Add(lblOltOffset);
            this.grpEponLoopTiming.Controls.Add(this.spinOnuDelay);
            this.grpEponLoopTiming.Controls.Add(lblOnuDelay);
            this.grpEponLoopTiming.Controls.Add(this.spinMaxProp);
            this.grpEponLoopTiming.Controls.Add(lblMaxProp);
            this.grpEponLoopTiming.Controls.Add(this.spinMinProp);
            this.grpEponLoopTiming.Controls.Add(lblMinProp);
            this.grpEponLoopTiming.Location = new System.Drawing.Point(7, 59);
            this.grpEponLoopTiming.Name = "grpEponLoopTiming";
            this.grpEponLoopTiming.Size = new System.Drawing.Size(482, 118);
            this.grpEponLoopTiming.TabIndex = 1;
            this.grpEponLoopTiming.TabStop = false;
            this.grpEponLoopTiming.Text = "EPON Loop Timing";
            // 
            // spinOltOffset
            // 
            this.spinOltOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinOltOffset.Location = new System.Drawing.Point(161, 88);
            this.spinOltOffset.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.spinOltOffset.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.spinOltOffset.Multiplier = new decimal(new int[] {
            16,
            0,
            0,
            196608});
            this.spinOltOffset.Name = "spinOltOffset";
            this.spinOltOffset.Size = new System.Drawing.Size(310, 21);
            this.spinOltOffset.TabIndex = 3;
            this.spinOltOffset.ThousandsSeparator = true;
            this.spinOltOffset.UnitsLabel = "x16ns = $total:3us";
            this.spinOltOffset.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinOltOffset.ValueChanged += new System.EventHandler(this.spinOltOffset_ValueChanged);
            // 
            // spinOnuDelay
            // 
            this.spinOnuDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinOnuDelay.Location = new System.Drawing.Point(161, 64);
            this.spinOnuDelay.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinOnuDelay.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinOnuDelay.Multiplier = new decimal(new int[] {
            16,
            0,
            0,
            196608});
            this.spinOnuDelay.Name = "spinOnuDelay";
            this.spinOnuDelay.Size = new System.Drawing.Size(310, 21);
            this.spinOnuDelay.TabIndex = 2;
            this.spinOnuDelay.ThousandsSeparator = true;
            this.spinOnuDelay.UnitsLabel = "x16ns = $total:3us";
            this.spinOnuDelay.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinOnuDelay.ValueChanged += new System.EventHandler(this.spinOnuDelay_ValueChanged);
            // 
            // spinMaxProp
            // 
            this.spinMaxProp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMaxProp.Location = new System.Drawing.Point(161, 40);
            this.spinMaxProp.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinMaxProp.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMaxProp.Multiplier = new decimal(new int[] {
            16,
            0,
            0,
            196608});
            this.spinMaxProp.Name = "spinMaxProp";
            this.spinMaxProp.Size = new System.Drawing.Size(310, 21);
            this.spinMaxProp.TabIndex = 1;
            this.spinMaxProp.ThousandsSeparator = true;
            this.spinMaxProp.UnitsLabel = "x16ns = $total:3us";
            this.spinMaxProp.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMaxProp.ValueChanged += new System.EventHandler(this.spinMaxProp_ValueChanged);
            // 
            // spinMinProp
            // 
            this.spinMinProp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMinProp.Location = new System.Drawing.Point(161, 16);
            this.spinMinProp.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinMinProp.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinProp.Multiplier = new decimal(new int[] {
            16,
            0,
            0,
            196608});
            this.spinMinProp.Name = "spinMinProp";
            this.spinMinProp.Size = new System.Drawing.Size(310, 21);
            this.spinMinProp.TabIndex = 0;
            this.spinMinProp.ThousandsSeparator = true;
            this.spinMinProp.UnitsLabel = "x16ns = $total:3us";
            this.spinMinProp.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinProp.ValueChanged += new System.EventHandler(this.spinMinProp_ValueChanged);
            // 
            // grpEponSyncTime
            // 
            this.grpEponSyncTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpEponSyncTime.Controls.Add(this.btnClearSyncTime);
            this.grpEponSyncTime.Controls.Add(this.spinEponSyncTime);
            this.grpEponSyncTime.Controls.Add(lblEponSyncTime);
            this.grpEponSyncTime.Location = new System.Drawing.Point(7, 183);
            this.grpEponSyncTime.Name = "grpEponSyncTime";
            this.grpEponSyncTime.Size = new System.Drawing.Size(482, 73);
            this.grpEponSyncTime.TabIndex = 3;
            this.grpEponSyncTime.TabStop = false;
            this.grpEponSyncTime.Text = "EPON Sync Time";
            // 
            // btnClearSyncTime
            // 
            this.btnClearSyncTime.Location = new System.Drawing.Point(161, 43);
            this.btnClearSyncTime.Name = "btnClearSyncTime";
            this.btnClearSyncTime.Size = new System.Drawing.Size(190, 23);
            this.btnClearSyncTime.TabIndex = 1;
            this.btnClearSyncTime.Text = "Clear to Personality Defaults";
            this.btnClearSyncTime.UseVisualStyleBackColor = true;
            this.btnClearSyncTime.Click += new System.EventHandler(this.btnClearSyncTime_Click);
            // 
            // spinEponSyncTime
            // 
            this.spinEponSyncTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEponSyncTime.Location = new System.Drawing.Point(161, 16);
            this.spinEponSyncTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinEponSyncTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEponSyncTime.Multiplier = new decimal(new int[] {
            16,
            0,
            0,
            196608});
            this.spinEponSyncTime.Name = "spinEponSyncTime";
            this.spinEponSyncTime.Size = new System.Drawing.Size(310, 21);
            this.spinEponSyncTime.TabIndex = 0;
            this.spinEponSyncTime.ThousandsSeparator = true;
            this.spinEponSyncTime.UnitsLabel = "x16ns = $total:3us";
            this.spinEponSyncTime.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEponSyncTime.ValueChanged += new System.EventHandler(this.spinEponSyncTime_ValueChanged);
            // 
            // OltPortNetworkParamsPanel
            // 
            this.Controls.Add(lblEponSyncTimeNote);
            this.Controls.Add(this.grpEponSyncTime);
            this.Controls.Add(lblMaxLinksNote);
            this.Controls.Add(lblEponLoopTimingNote);
            this.Controls.Add(this.grpEponLoopTiming);
            this.Controls.Add(this.grpLinks);
            this.Name = "OltPortNetworkParamsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.grpLinks.ResumeLayout(false);
            this.grpEponLoopTiming.ResumeLayout(false);
            this.grpEponSyncTime.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpLinks;
        private SharedControls.SpinnerWithUnits spinMaxLinks;
        private System.Windows.Forms.GroupBox grpEponLoopTiming;
        private SharedControls.SpinnerWithUnits spinOltOffset;
        private SharedControls.SpinnerWithUnits spinOnuDelay;
        private SharedControls.SpinnerWithUnits spinMaxProp;
        private SharedControls.SpinnerWithUnits spinMinProp;
        private System.Windows.Forms.GroupBox grpEponSyncTime;
        private SharedControls.SpinnerWithUnits spinEponSyncTime;
        private System.Windows.Forms.Button btnClearSyncTime;
    }
}
