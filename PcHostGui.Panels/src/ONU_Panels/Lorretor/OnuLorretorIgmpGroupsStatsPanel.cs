/*
 * Shows, read-only, the IP addresses of the IGMP groups held in an ONU IGMP groups template, and
 * rebuilds the list when the user opens the view. Building the controls is deferred: the template
 * constructor skips InitializeComponent, so FinishConstruction must run before RevertWidgets
 * touches lstMain. RevertWidgets moves onto the UI thread through Invoke and refills the list in
 * sorted order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;

namespace PcHostGui.Panels.ONU_Panels.Lorretor
{
    public class OnuLorretorIgmpGroupsStatsPanel : TemplatedControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMain;
        private System.Windows.Forms.ListView lstMain;
        private Templates.ONU_Templates.OnuIgmpGroupsTemplate template;
        
        public OnuLorretorIgmpGroupsStatsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps only the template; no controls exist until FinishConstruction runs, so lstMain
        /// stays null until then.
        /// </summary>
        public OnuLorretorIgmpGroupsStatsPanel(Templates.ONU_Templates.OnuIgmpGroupsTemplate template)
        {
            this.template = template;
        }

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
            this.lblMain = new System.Windows.Forms.Label();
            this.lstMain = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lblMain
            // 
            this.lblMain.AutoSize = true;
            this.lblMain.Location = new System.Drawing.Point(6, 3);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(153, 13);
            this.lblMain.TabIndex = 0;
            this.lblMain.Text = "Currently Joined IGMP Groups:";
            // 
            // lstMain
            // 
            this.lstMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMain.Location = new System.Drawing.Point(9, 19);
            this.lstMain.Name = "lstMain";
            this.lstMain.Size = new System.Drawing.Size(481, 327);
            this.lstMain.TabIndex = 0;
            this.lstMain.UseCompatibleStateImageBehavior = false;
            this.lstMain.View = System.Windows.Forms.View.List;
            // 
            // OnuLorretorIgmpGroupsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lstMain);
            this.Controls.Add(this.lblMain);
            this.Name = "OnuLorretorIgmpGroupsPanel";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list cannot be edited, so there is nothing to apply.
        /// </summary>
        public override bool CanApply
        {
            get { return false; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        public override Templates.DeviceTemplate Template
        {
            get
            {
                return template;
            }
            set
            {
                // A template of any other type makes the cast yield null, and RevertWidgets then
                // leaves the list as it is.
                template = value as Templates.ONU_Templates.OnuIgmpGroupsTemplate;
            }
        }

        public override void UserViewStarted()
        {
            DoRevert();
        }

        public override void RevertWidgets()
        {
            if(template==null)
                return;

            // Invoke runs the rebuild on the thread that owns the control and waits for it, so
            // callers on a worker thread are served too.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            lstMain.Items.Clear();
            // Each group gives one address and duplicates are kept, so two groups with one address
            // show as two rows; Sort then orders them by IpAddress's own comparison.
            List<IpAddress> ipAddresses = template.Groups.ConvertAll(delegate(Templates.ONU_Templates.OnuIgmpGroupsTemplate.Group group) { return group.IpAddress; });
            ipAddresses.Sort();
            lstMain.Items.AddRange
                (ipAddresses.ConvertAll(
                     delegate(Utilities.IpAddress ip) { return new ListViewItem(ip.ToString()); }).ToArray());
        }
    }
}
