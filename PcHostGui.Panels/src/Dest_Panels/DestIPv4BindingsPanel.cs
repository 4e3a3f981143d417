using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PcHostGui.Panels.Common_Controls;
using PcHostGui.Templates.Dest_Templates;

namespace PcHostGui.Panels.Dest_Panels
{
	/// <summary>
	/// Allows a combination of static and dynamic entries for a <see cref="Dest"/>'s IPv4 bindings.
	/// </summary>
	public class DestIPv4BindingsPanel : TemplatedControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// The split container for the bindings.
		/// </summary>
		private SplitContainer splitMain;

		/// <summary>
		/// The group that holds static bindings.
		/// </summary>
		private GroupBox grpStatic;

		/// <summary>
		/// The group that holds dynamic bindings.
		/// </summary>
		private GroupBox grpDynamic;

		/// <summary>
		/// The bindings control in the static group.
		/// </summary>
		private IPv4BindingsControl bindingsCtrlStatic;

		/// <summary>
		/// The bindings control in the dynamic group.
		/// </summary>
		private IPv4BindingsControl bindingsCtrlDynamic;

		/// <summary>
		/// The primary template of this panel.
		/// </summary>
		private DestIPv4BindingsTemplate template;

		/// <summary>
		/// Constructs the panel with its primary template.
		/// </summary>
		public DestIPv4BindingsPanel(DestIPv4BindingsTemplate template)
		{
			this.template = template;
		}

		/// <summary>
		/// Finishes up construction of this control by telling it to add the main panel.
		/// </summary>
		public override void FinishConstruction()
		{
			this.InitializeComponent();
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

		#region Windows Forms Designer code

		/// <summary>
		/// Initializes the components.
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
			// DestIPv6BindingsPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.splitMain);
			this.Name = "DestIPv6BindingsPanel";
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

		#region TemplatedControl Implementation

		/// <summary>
		/// Set to true when this panel is able to generate a template.
		/// </summary>
		public override bool CanApply
		{
			// This panel never produces a template to apply; it only shows bindings and reloads
			// them.
			get { return false; }
		}

		/// <summary>
		/// Set to true when this panel is able to refresh its data.
		/// </summary>
		public override bool CanRevert
		{
			get { return true; }
		}

		/// <summary>
		/// Fetches the template associated with this panel.
		/// </summary>
		public override PcHostGui.Templates.DeviceTemplate Template
		{
			get { return template; }
			// A template of any other type is stored as null, and RevertWidgets then does nothing
			// until a matching template is set.
			set { template = value as DestIPv4BindingsTemplate; }
		}

		/// <summary>
		/// Refreshes the data in the widgets owned by this panel.
		/// </summary>
		public override void RevertWidgets()
		{
			// With no template there is nothing to load, so the call returns before touching the
			// widgets.
			if (template == null)
				return;

			// Invoke blocks until the GUI thread finishes the refresh. It needs the control's
			// handle to exist, so this must run only after FinishConstruction has built the
			// widgets.
			Invoke(new MethodInvoker(this.RevertWidgetsGui));
		}

		/// <summary>
		/// <para>Does the work of widget refreshing within the GUI thread.</para>
		/// </summary>
		private void RevertWidgetsGui()
		{
			// Both controls are bound to the same binding set and the same destination ID; only
			// their Type differs, so each one shows its own half of that set.
			bindingsCtrlStatic.Template = template.Dest.Olt.IPv4Bindings;
			bindingsCtrlStatic.Type = DestIPv4BindingsTemplate.BindingType.Static;
			bindingsCtrlStatic.ForceDest = template.Dest.DestID;
			// Repopulate runs last, after the template, type and destination are all set, so the
			// list is built from the final values.
			bindingsCtrlStatic.Repopulate();

			bindingsCtrlDynamic.Template = template.Dest.Olt.IPv4Bindings;
			bindingsCtrlDynamic.Type = DestIPv4BindingsTemplate.BindingType.Dynamic;
			bindingsCtrlDynamic.ForceDest = template.Dest.DestID;
			bindingsCtrlDynamic.Repopulate();
		}

		/// <summary>
		/// Called when the user is about to view this panel.
		/// </summary>
		public override void UserViewStarted()
		{
			base.UserViewStarted();
			// Each time the panel comes into view, it reloads only when its data is marked dirty.
			RevertIfDirty();
		}

		#endregion
	}
}
