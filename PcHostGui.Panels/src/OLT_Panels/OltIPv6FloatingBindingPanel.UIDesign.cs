/*
 * Builds two labelled rows, a DUID text box and an IPv6 address control, and wires their Validated
 * and ValueChanged events to the handlers that copy edits into the template.
 */
using System;
using System.Windows.Forms;
using Utilities;

namespace PcHostGui.Panels.OLT_Panels {
    public partial class OltIPv6FloatingBindingPanel : TemplatedControl {
        /// <summary>
        /// FinishConstruction calls this, not the constructor, so the controls exist only after
        /// FinishConstruction runs.
        /// </summary>
        private void InitializeComponent() {
            this.lblDuid = new System.Windows.Forms.Label();
            this.txtDuid = new System.Windows.Forms.TextBox();
            this.ipAddr = new Utilities.CompactIPv6Control();
            this.lblAddr = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDuid
            // 
            this.lblDuid.AutoSize = true;
            this.lblDuid.Location = new System.Drawing.Point(7, 10);
            this.lblDuid.Name = "lblDuid";
            this.lblDuid.Size = new System.Drawing.Size(123, 13);
            this.lblDuid.TabIndex = 0;
            this.lblDuid.Text = "Client DUID (Hex):";
            // 
            // txtDuid
            // 
            this.txtDuid.Location = new System.Drawing.Point(130, 7);
            this.txtDuid.Name = "txtDuid";
            this.txtDuid.Size = new System.Drawing.Size(205, 20);
            this.txtDuid.TabIndex = 0;
            this.txtDuid.Validated += new System.EventHandler(this.txtDuid_Validated);
            // 
            // ipAddr
            // 
            this.ipAddr.Location = new System.Drawing.Point(130, 33);
            this.ipAddr.Name = "ipAddr";
            this.ipAddr.Size = new System.Drawing.Size(225, 20);
            this.ipAddr.TabIndex = 1;
            this.ipAddr.ValueChanged += new System.EventHandler(this.ipAddr_ValueChanged);
            // 
            // lblAddr
            // 
            this.lblAddr.AutoSize = true;
            this.lblAddr.Location = new System.Drawing.Point(7, 36);
            this.lblAddr.Name = "lblAddr";
            this.lblAddr.Size = new System.Drawing.Size(123, 13);
            this.lblAddr.TabIndex = 0;
            this.lblAddr.Text = "Floating Client Address:";
            // 
            // OltIPv6FloatingBindingPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ipAddr);
            this.Controls.Add(this.txtDuid);
            this.Controls.Add(this.lblAddr);
            this.Controls.Add(this.lblDuid);
            this.Name = "OltIPv6FloatingBindingPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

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

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label lblDuid;
        private System.Windows.Forms.TextBox txtDuid;
        private CompactIPv6Control ipAddr;
        private System.Windows.Forms.Label lblAddr;

        #endregion
    }
}
