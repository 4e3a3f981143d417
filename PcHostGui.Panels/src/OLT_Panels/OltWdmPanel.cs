/*
 * Shows and edits one flag, Enabled on an OltWdmTemplate, through a single check box.
 * UserViewStarted posts DoRevert, and RevertWidgets copies template.Enabled into the check box on
 * the GUI thread, while a user click writes the new state straight back to the template.
 */
using System;
using Ixnedex.Host.Messages;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
	public partial class OltWdmPanel : TemplatedControl
	{
		private OltWdmTemplate template;

		public override bool CanApply { get { return true; } }
		public override bool CanRevert { get { return true; } }

		public OltWdmPanel()
		{
		}

		public OltWdmPanel(OltWdmTemplate template)
		{
			this.template = template;
		}



		public override void FinishConstruction()
		{
			InitializeComponent();
		}
		public override PcHostGui.Templates.DeviceTemplate Template
		{
			get { return template; }
			set { template = value as OltWdmTemplate; }
		}

		public override void DoApply()
		{
			base.DoApply();
			DoRevert();
		}

		public override void UserViewStarted()
		{
			base.UserViewStarted();
			PostActionDesired(false, new System.Windows.Forms.MethodInvoker(DoRevert));
		}

		public override void RevertWidgets()
		{
			if (InvokeRequired)
			{
				Invoke(new System.Windows.Forms.MethodInvoker(RevertWidgetsGui));
				return;
			}

			RevertWidgetsGui();
		}

		private void RevertWidgetsGui()
		{
			// Setting the check box fires CheckedChanged, and this flag keeps the handler from
			// writing the value just read back into the template.
			suspendEvents = true;
			chkEnabled.Checked = template.Enabled;
			suspendEvents = false;
		}

		private bool suspendEvents;

		private void chkEnabled_CheckedChanged(object sender, EventArgs e)
		{
			if (suspendEvents)
				return;

			template.Enabled = chkEnabled.Checked;
		}
	}
}
