using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates.OLT_Templates;
using System.Drawing;

namespace PcHostGui.Panels.OLT_Panels
{
    partial class OltIgmpIpmcBandwidthPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private OltIgmpIpmcBandwidthTemplate template;
        private ListView lstMain;
        private ColumnHeader colPath;
        private ColumnHeader colPort;
        private ColumnHeader colQ;
        private ColumnHeader colBW;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.lstMain = new System.Windows.Forms.ListView();
            this.colPath = new System.Windows.Forms.ColumnHeader();
            this.colPort = new System.Windows.Forms.ColumnHeader();
            this.colQ = new System.Windows.Forms.ColumnHeader();
            this.colBW = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lstMain
            // 
            this.lstMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPath,
            this.colPort,
            this.colQ,
            this.colBW});
            this.lstMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMain.FullRowSelect = true;
            this.lstMain.HideSelection = false;
            this.lstMain.Location = new System.Drawing.Point(4, 4);
            this.lstMain.Name = "lstMain";
            this.lstMain.Size = new System.Drawing.Size(488, 344);
            this.lstMain.TabIndex = 0;
            this.lstMain.UseCompatibleStateImageBehavior = false;
            this.lstMain.View = System.Windows.Forms.View.Details;
            // 
            // colPath
            // 
            this.colPath.Text = "Path ID";
            // 
            // colPort
            // 
            this.colPort.Text = "Port";
            // 
            // colQ
            // 
            this.colQ.Text = "Queue";
            // 
            // colBW
            // 
            this.colBW.Text = "Bandwidth in Use";
            this.colBW.Width = 200;
            // 
            // OltIgmpIpmcBandwidthPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lstMain);
            this.Name = "OltIgmpIpmcBandwidthPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
