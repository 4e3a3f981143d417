using System;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates;

namespace PcHostGui.Panels.ONU_Panels
{
	/// <summary>
	/// Implements an OnuPanel for the OnuSoftwareLearning device.
	/// </summary>
	public class OnuSoftwareLearningPanel : TemplatedControl
	{
		#region Designer Code

		private System.ComponentModel.IContainer components;

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.chkBypass = new System.Windows.Forms.CheckBox();
            this.lblBypassNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkBypass
            // 
            this.chkBypass.AutoSize = true;
            this.chkBypass.Location = new System.Drawing.Point(7, 7);
            this.chkBypass.Name = "chkBypass";
            this.chkBypass.Size = new System.Drawing.Size(149, 17);
            this.chkBypass.TabIndex = 0;
            this.chkBypass.Text = "Bypass Software Learning";
            this.chkBypass.UseVisualStyleBackColor = true;
            this.chkBypass.CheckedChanged += new System.EventHandler(this.chkBypass_CheckedChanged);
            // 
            // lblBypassNote
            // 
            this.lblBypassNote.Location = new System.Drawing.Point(7, 27);
            this.lblBypassNote.Name = "lblBypassNote";
            this.lblBypassNote.Size = new System.Drawing.Size(482, 37);
            this.lblBypassNote.TabIndex = 0;
            this.lblBypassNote.Text = "If this is set, it will bost the learning rate of all ports to the learning rate" +
                " of the switch but you lose all capability for MAC access control.";
            // 
            // OnuSoftwareLearningPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblBypassNote);
            this.Controls.Add(this.chkBypass);
            this.Name = "OnuSoftwareLearningPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion
        private CheckBox chkBypass;
        private Label lblBypassNote;

		#region Control Initialization

		/// <summary>
		/// Initializes this panel with a template.
		/// </summary>
		public OnuSoftwareLearningPanel(OnuSoftwareLearningTemplate template)
		{
			// Only stores the template. Controls are created in FinishConstruction, so no widget
			// exists until that has run.
			mTemplate = template;
		}

		/// <summary>
		/// Finishes the construction of this panel. Typically it calls 
		/// InitializeComponent() and does anything after that.
		/// </summary>
		public override void FinishConstruction()
		{
			InitializeComponent();
		}

		#endregion

		#region Inherited methods and properties

		/// <summary>
		/// Can the template be applied?
		/// </summary>
		public override bool CanApply { get { return true; } }

		/// <summary>
		/// Can the changes to the template be reverted?
		/// </summary>
		public override bool CanRevert { get { return true; } }

		/// <summary>
		/// The template currently in use.
		/// </summary>
		public override DeviceTemplate Template
		{
			get
			{
				return mTemplate;
			}
			set
			{
				mTemplate = value as OnuSoftwareLearningTemplate;
			}
		}

		/// <summary>
		/// Revert all widgets to their unapplied state.
		/// </summary>
		public override void RevertWidgets()
		{
			if (mTemplate == null) { return; }

			// Invoke runs RevertWidgetsGui on the thread that owns this control and waits for it,
			// so callers on other threads can use this method.
			Invoke(new MethodInvoker(RevertWidgetsGui));
		}

		private void RevertWidgetsGui()
		{
			// Setting Checked raises CheckedChanged, and the counter makes the handler ignore it
			// so loading does not write the same value back into the template.
			suspendEvents++;

			chkBypass.Checked = mTemplate.BypassSoftwareLearning;

			suspendEvents--;
		}

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            RevertIfNeverReverted();
        }
		#endregion

		#region Event Handling

        private int suspendEvents = 0;
        private OnuSoftwareLearningTemplate mTemplate;

		/// <summary>
		/// Do the Apply action.
		/// </summary>
		public override void DoApply()
		{
			base.DoApply();
			DoRevert();			// reflect what the device says
		}

		#endregion

        private void chkBypass_CheckedChanged(object sender, EventArgs e)
        {
            // Only user edits reach the template, and changes made by RevertWidgetsGui are
            // skipped.
            if ( suspendEvents > 0 ) { return; }

            mTemplate.BypassSoftwareLearning = chkBypass.Checked;
        }
	}
}
