/*
 * Shows an OLT IPv4 bindings template as two lists, static above and dynamic below, each filled by
 * its own IPv4BindingsControl; the panel offers revert but never apply.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
	public partial class OltIPv4BindingsPanel : TemplatedControl
	{
		private OltIPv4BindingsTemplate template;

		public OltIPv4BindingsPanel(OltIPv4BindingsTemplate template)
		{
			this.template = template;
		}

		public override void FinishConstruction()
		{
			// Widgets are created here rather than in the constructor, so RevertWidgets must not
			// run before FinishConstruction.
			this.InitializeComponent();
		}

		public override bool CanApply
		{
			get { return false; }
		}

		public override bool CanRevert
		{
			get { return true; }
		}

		public override DeviceTemplate Template
		{
			// A template of another type becomes null through "as", after which RevertWidgets does
			// nothing.
			set { this.template = value as OltIPv4BindingsTemplate; }
			get { return this.template; }
		}

		public override void RevertWidgets()
		{
			if(this.template == null)
				return;

			// Invoke runs the refill synchronously on the control's UI thread, so a background
			// caller waits until both lists are repopulated.
			this.Invoke(new MethodInvoker(this.RevertWidgetsGui));
		}

		private void RevertWidgetsGui()
		{
			// Both controls read the same template and differ only in Type.
			this.bindingsCtrlStatic.Template = this.template;
			this.bindingsCtrlStatic.Type = DestIPv4BindingsTemplate.BindingType.Static;
			this.bindingsCtrlStatic.ForceDest = null;
			this.bindingsCtrlStatic.Repopulate();

			this.bindingsCtrlDynamic.Template = this.template;
			this.bindingsCtrlDynamic.Type = DestIPv4BindingsTemplate.BindingType.Dynamic;
			this.bindingsCtrlDynamic.ForceDest = null;
			this.bindingsCtrlDynamic.Repopulate();
		}

		public override void UserViewStarted()
		{
			base.UserViewStarted();

			// Reread only when the data changed since it was last read; a clean template is
			// shown as it is.
			if(this.template != null)
			{
				this.RevertIfDirty();
			}
		}
	}
}
