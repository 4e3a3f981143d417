/*
 * Binds one DestLearningControl to a DestLearningTemplate. Reverting copies the template into the
 * control on the UI thread, and each change the user makes in the control is written straight back
 * into the template.
 */
using System;
using Utilities;
using PcHostGui.Templates;
using PcHostGui.Templates.Dest_Templates;

namespace PcHostGui.Panels.Dest_Panels {
	public partial class DestLearningPanel : TemplatedControl {
		private DestLearningTemplate template;

		/// <summary>
		/// Set while RevertWidgetsGui fills the control, so that ValueChanged events raised by that
		/// filling are not written back into the template.
		/// </summary>
		private bool suspendEvents;

		public DestLearningPanel( DestLearningTemplate template ) {
			this.template = template;
		}

		public override void FinishConstruction() {
			InitializeComponent();
		}

		public override bool CanApply {
			get { return true; }
		}

		public override bool CanRevert {
			get { return true; }
		}

		public override DeviceTemplate Template {
			get {
				return template;
			}
			set {
				template = value as DestLearningTemplate;
			}
		}

		public override void RevertWidgets() {
			if( template == null ) {
				return;
			}
			Invoke( new System.Windows.Forms.MethodInvoker( RevertWidgetsGui ) );
		}

		private void RevertWidgetsGui() {
			suspendEvents = true;
			ctrlMain.SetControlsFromData( template );
			suspendEvents = false;
		}

		public override void UserViewStarted() {
			base.UserViewStarted();

			if( template != null &&
				template.Dirty ) {
				DoRevert();
			}
		}

		public override void DoApply() {
			base.DoApply();
			// Reverts after applying so the control shows the template as it stands after the
			// apply.
			DoRevert();
		}

		private void ctrlMain_ValueChanged( object sender, System.EventArgs e ) {
			if( suspendEvents ) {
				return;
			}

			ctrlMain.SetDataFromControls( template );
		}
	}
}
