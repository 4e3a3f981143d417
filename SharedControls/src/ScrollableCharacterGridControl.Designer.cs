using System;

namespace SharedControls
{
    partial class ScrollableCharacterGridControl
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
            this.pnlVScroll = new System.Windows.Forms.Panel();
            this.vScroll = new System.Windows.Forms.VScrollBar();
            this.hScroll = new System.Windows.Forms.HScrollBar();
            this.charGrid = new SharedControls.CharacterGridControl();
            this.pnlVScroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlVScroll
            // 
            this.pnlVScroll.AutoSize = true;
            this.pnlVScroll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlVScroll.Controls.Add(this.vScroll);
            this.pnlVScroll.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlVScroll.Location = new System.Drawing.Point(293, 0);
            this.pnlVScroll.Name = "pnlVScroll";
            this.pnlVScroll.Size = new System.Drawing.Size(17, 214);
            this.pnlVScroll.TabIndex = 0;
            // 
            // vScroll
            // 
            this.vScroll.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScroll.Location = new System.Drawing.Point(0, 0);
            this.vScroll.Name = "vScroll";
            this.vScroll.Size = new System.Drawing.Size(17, 214);
            this.vScroll.TabIndex = 0;
            this.vScroll.ValueChanged += new System.EventHandler(this.vScroll_ValueChanged);
            // 
            // hScroll
            // 
            this.hScroll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScroll.Location = new System.Drawing.Point(0, 197);
            this.hScroll.Name = "hScroll";
            this.hScroll.Size = new System.Drawing.Size(293, 17);
            this.hScroll.TabIndex = 1;
            this.hScroll.ValueChanged += new System.EventHandler(this.hScroll_ValueChanged);
            // 
            // charGrid
            // 
            this.charGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.charGrid.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.charGrid.CursorBackColor = System.Drawing.Color.DarkGray;
            this.charGrid.CursorForeColor = System.Drawing.Color.White;
            this.charGrid.CursorLocation = new System.Drawing.Point(0, 0);
            this.charGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.charGrid.ForeColor = System.Drawing.Color.White;
            this.charGrid.LeftColumn = 0;
            this.charGrid.Lines = new string[0];
            this.charGrid.Location = new System.Drawing.Point(0, 0);
            this.charGrid.Name = "charGrid";
            this.charGrid.SelectionBackColor = System.Drawing.Color.DarkBlue;
            this.charGrid.SelectionEnd = new System.Drawing.Point(-1, -1);
            this.charGrid.SelectionForeColor = System.Drawing.Color.White;
            this.charGrid.SelectionStart = new System.Drawing.Point(-1, -1);
            this.charGrid.Size = new System.Drawing.Size(287, 196);
            this.charGrid.TabIndex = 2;
            this.charGrid.TopRow = 0;
            this.charGrid.DataChanged += new System.EventHandler(this.charGrid_DataChanged);
            // 
            // ScrollableCharacterGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.charGrid);
            this.Controls.Add(this.hScroll);
            this.Controls.Add(this.pnlVScroll);
            this.Name = "ScrollableCharacterGridControl";
            this.Size = new System.Drawing.Size(310, 214);
            this.SizeChanged += new System.EventHandler(this.ScrollableCharacterGridControl_SizeChanged);
            this.pnlVScroll.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private const int HLargeChange = 5;
        private const int VLargeChange = 5;
        private System.Windows.Forms.Panel pnlVScroll;
        private System.Windows.Forms.VScrollBar vScroll;
        private System.Windows.Forms.HScrollBar hScroll;
        private CharacterGridControl charGrid;
    }
}
