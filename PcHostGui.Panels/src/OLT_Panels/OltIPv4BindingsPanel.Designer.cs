using System.Windows.Forms;
using PcHostGui.Panels.Common_Controls;

namespace PcHostGui.Panels.OLT_Panels
{
	partial class OltIPv4BindingsPanel : TemplatedControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private SplitContainer splitMain;
		private GroupBox grpStatic;
		private GroupBox grpDynamic;
		private IPv4BindingsControl bindingsCtrlStatic;
		private IPv4BindingsControl bindingsCtrlDynamic;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (this.components != null))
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
			this.splitMain = new System.Windows.Forms.SplitContainer();
			this.grpStatic = new System.Windows.Forms.GroupBox();
			this.bindingsCtrlStatic = new PcHostGui.Panels.Common_Controls.IPv4BindingsControl();
			this.grpDynamic = new System.Windows.Forms.GroupBox();
			this.bindingsCtrlDynamic = new PcHostGui.Panels.Common_Controls.IPv4BindingsControl();
			this.splitMain.Panel1.SuspendLayout();
			this.splitMain.Panel2.SuspendLayout();
			this.splitMain.SuspendLayout();
			this.grpStatic.SuspendLayout();
			this.grpDynamic.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitMain
			// 
			this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitMain.Location = new System.Drawing.Point(4, 4);
			this.splitMain.Name = "splitMain";
			this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitMain.Panel1
			// 
			this.splitMain.Panel1.Controls.Add(this.grpStatic);
			this.splitMain.Panel1MinSize = 100;
			// 
			// splitMain.Panel2
			// 
			this.splitMain.Panel2.Controls.Add(this.grpDynamic);
			this.splitMain.Panel2MinSize = 100;
			this.splitMain.Size = new System.Drawing.Size(488, 344);
			this.splitMain.SplitterDistance = 170;
			this.splitMain.TabIndex = 0;
			// 
			// grpStatic
			// 
			this.grpStatic.Controls.Add(this.bindingsCtrlStatic);
			this.grpStatic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpStatic.Location = new System.Drawing.Point(0, 0);
			this.grpStatic.Name = "grpStatic";
			this.grpStatic.Size = new System.Drawing.Size(488, 170);
			this.grpStatic.TabIndex = 0;
			this.grpStatic.TabStop = false;
			this.grpStatic.Text = "Static Bindings";
			// 
			// bindingsCtrlStatic
			// 
			this.bindingsCtrlStatic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bindingsCtrlStatic.Location = new System.Drawing.Point(3, 16);
			this.bindingsCtrlStatic.Name = "bindingsCtrlStatic";
			this.bindingsCtrlStatic.Size = new System.Drawing.Size(482, 151);
			this.bindingsCtrlStatic.TabIndex = 0;
			// 
			// grpDynamic
			// 
			this.grpDynamic.Controls.Add(this.bindingsCtrlDynamic);
			this.grpDynamic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpDynamic.Location = new System.Drawing.Point(0, 0);
			this.grpDynamic.Name = "grpDynamic";
			this.grpDynamic.Size = new System.Drawing.Size(488, 170);
			this.grpDynamic.TabIndex = 0;
			this.grpDynamic.TabStop = false;
			this.grpDynamic.Text = "Dynamic Bindings";
			// 
			// bindingsCtrlDynamic
			// 
			this.bindingsCtrlDynamic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bindingsCtrlDynamic.Location = new System.Drawing.Point(3, 16);
			this.bindingsCtrlDynamic.Name = "bindingsCtrlDynamic";
			this.bindingsCtrlDynamic.Size = new System.Drawing.Size(482, 151);
			this.bindingsCtrlDynamic.TabIndex = 0;
			// 
			// OltIPv4BindingsPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.splitMain);
			this.Name = "OltIPv4BindingsPanel";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.Size = new System.Drawing.Size(496, 352);
			this.splitMain.Panel1.ResumeLayout(false);
			this.splitMain.Panel2.ResumeLayout(false);
			this.splitMain.ResumeLayout(false);
			this.grpStatic.ResumeLayout(false);
			this.grpDynamic.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
