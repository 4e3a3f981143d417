/*
 * Shows static bindings above dynamic ones in two stacked group boxes, each holding an
 * IPv6BindingsControl over the same template. FinishConstruction builds the controls, and
 * RevertWidgets, which does nothing while the template is null, marshals RevertWidgetsGui onto the
 * UI thread to set each control's binding type and repopulate it.
 */
using System;
using System.Windows.Forms;

using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
	/// <summary>
	/// Panel showing static bindings above dynamic ones, both read from the same template.
	/// </summary>
	public class OltIPv6BindingsPanel : TemplatedControl
	{
		#region Private Members
		/// <summary>
		/// Stays null when Template is given any other template type, which turns RevertWidgets
		/// into a no-op.
		/// </summary>
		private OltIPv6BindingsTemplate template;
		#endregion

		#region Designer Stuff
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.SplitContainer splitMain;
		private System.Windows.Forms.GroupBox grpStatic;
		private System.Windows.Forms.GroupBox grpDynamic;

		private PcHostGui.Panels.Common_Controls.IPv6BindingsControl bindingsCtrlStatic;
		private PcHostGui.Panels.Common_Controls.IPv6BindingsControl bindingsCtrlDynamic;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.splitMain = new System.Windows.Forms.SplitContainer();
			this.grpStatic = new System.Windows.Forms.GroupBox();
			this.bindingsCtrlStatic = new PcHostGui.Panels.Common_Controls.IPv6BindingsControl();
			this.grpDynamic = new System.Windows.Forms.GroupBox();
			this.bindingsCtrlDynamic = new PcHostGui.Panels.Common_Controls.IPv6BindingsControl();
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
			// OltIPv6BindingsPanel
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.splitMain);
			this.Name = "OltIPv6BindingsPanel";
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

		#region Constructors
		public OltIPv6BindingsPanel(OltIPv6BindingsTemplate template)
		{
			this.template = template;
		}
		#endregion

		#region Load
		public override void FinishConstruction()
		{
			// The binding controls exist only after this runs, and RevertWidgetsGui dereferences
			// them, so this must come before any revert.
			InitializeComponent();
		}
		#endregion

		#region Widget access
		/// <summary>
		/// Nothing in this panel writes back to the template, so there is nothing to apply.
		/// </summary>
		public override bool CanApply { get { return false; } }
		/// <summary>
		/// Revert is the only way the two binding controls get filled.
		/// </summary>
		public override bool CanRevert { get { return true; } }

		public override Templates.DeviceTemplate Template
		{
			get { return template; }
			set { template = value as OltIPv6BindingsTemplate; }
		}

		public override void RevertWidgets()
		{
			if (template == null)
			{
				return;
			}

			// Invoke runs the control updates on the UI thread, and it blocks until they finish.
			Invoke(new MethodInvoker(RevertWidgetsGui));
		}

		private void RevertWidgetsGui()
		{
			// Template, Type and ForceDest are all set before Repopulate, so the control reads the
			// new values when it refills.
			bindingsCtrlStatic.Template = template;
			bindingsCtrlStatic.Type = DestIPv6BindingsTemplate.BindingType.Static;
			// A null ForceDest is set on both controls.
			bindingsCtrlStatic.ForceDest = null;
			bindingsCtrlStatic.Repopulate();

			bindingsCtrlDynamic.Template = template;
			bindingsCtrlDynamic.Type = DestIPv6BindingsTemplate.BindingType.Dynamic;
			bindingsCtrlDynamic.ForceDest = null;
			bindingsCtrlDynamic.Repopulate();
		}

		public override void UserViewStarted()
		{
			base.UserViewStarted();

			// Rereads on view start only when the template is marked dirty; otherwise the
			// template is shown as it is.
			if (template != null)
			{
				RevertIfDirty();
			}
		}
		#endregion
	}
}
