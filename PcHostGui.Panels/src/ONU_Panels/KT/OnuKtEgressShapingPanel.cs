using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.KT;

namespace PcHostGui.Panels.ONU_Panels.KT
{
	/// <summary>
	/// Panel for the port maximum egress bandwidth.
	/// </summary>
	public class OnuKtEgressShapingPanel : TemplatedControl
	{
		private OnuKtDownstreamShapingTemplate template;
		private bool suspendEvents;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblMax;
		private SharedControls.SpinnerWithUnits spinMax;

		/// <summary>
		/// Create a new egress shaping panel, without a template
		/// </summary>
		public OnuKtEgressShapingPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary>
		/// Create a new egress shaping panel for the given template
		/// </summary>
		public OnuKtEgressShapingPanel(OnuKtDownstreamShapingTemplate template)
		{
            // This constructor does not build the widgets. FinishConstruction must run before the
            // panel is used.
            this.template = template;
        }

        public override void FinishConstruction()
		{
			// Builds the widgets for panels created with a template.
			InitializeComponent();
		}

		#region TemplatedControl Overrides
		/// <summary>
		/// We support the Apply button
		/// </summary>
		public override bool CanApply
		{
            get
            {
                return true;
            }
		}

		/// <summary>
		/// And the Revert button
		/// </summary>
		public override bool CanRevert
		{
            get
            {
                return template.HasRevert;
            }
		}

		/// <summary>
		/// Set/Get the default template associated with this panel
		/// </summary>
		public override DeviceTemplate Template
		{
			get { return template; }
			// A template of any other type is stored as null, and RevertWidgets then does nothing.
			set { template = value as OnuKtDownstreamShapingTemplate; }
		}

		/// <summary>
		/// Reset all the widgets on this panel
		/// </summary>
		public override void RevertWidgets()
		{
            if (template == null)
                return;

            // Runs the widget update on the thread that owns the control, since RevertWidgets may
            // be called from another thread.
            Invoke(new MethodInvoker(RevertWidgetsGui));
		}

        private void RevertWidgetsGui()
        {
            // Keeps spinMax_ValueChanged from writing the displayed value back into the template
            // while the widgets are loaded from it.
            suspendEvents = true;

            // The spinner's Maximum is 16777215 (0x00ffffff), so larger device values are clamped
            // before display. For example, a MaxRate of 20000000 shows as 16777215 Kbps.
            spinMax.Value = Math.Min(0x00ffffff, template.MaxRate);

            suspendEvents = false;
        }
        #endregion

        #region Template Update Overrides
        /// <summary>
        /// Refresh the template from the device when this panel goes active and the template is dirty
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();

            // Reloads from the device only when the stored value is outdated and the device is
            // reachable.
            if ((template != null) && (template.IsConnected) && (template.Dirty))
            {
                template.Revert();
            }
            else
            {
                RevertWidgets();
            }
        }

        /// <summary>
        /// Save the current state of the panel back to the device
        /// </summary>
        public override void DoApply()
        {
            // send it to the device
            base.DoApply();

            // we are saving back to the device, so synchronize our widgets
            DoRevert();
        }
        #endregion

        #region Widgets

        private void spinMax_ValueChanged(object sender, EventArgs e)
        {
            // ignore this event, if we are not ready
            if (suspendEvents)
                return;

            // The spinner range 0 to 16777215 always fits a uint. Any fractional part of the
            // decimal is dropped by the cast.
            template.MaxRate = (uint)spinMax.Value;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.lblMax = new System.Windows.Forms.Label();
            this.spinMax = new SharedControls.SpinnerWithUnits();
            this.SuspendLayout();
            // 
            // lblMax
            // 
            this.lblMax.Location = new System.Drawing.Point(7, 7);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(174, 21);
            this.lblMax.TabIndex = 0;
            this.lblMax.Text = "Port Maximum Egress Bandwidth:";
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinMax
            // 
            this.spinMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMax.Location = new System.Drawing.Point(187, 7);
            this.spinMax.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.spinMax.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMax.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinMax.Name = "spinMax";
            this.spinMax.Size = new System.Drawing.Size(240, 21);
            this.spinMax.TabIndex = 0;
            this.spinMax.UnitsLabel = " Kbps";
            this.spinMax.UnitsLabelWidth = 80;
            this.spinMax.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMax.ValueChanged += new System.EventHandler(this.spinMax_ValueChanged);
            // 
            // OnuKtEgressShapingPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.spinMax);
            this.Controls.Add(this.lblMax);
            this.Name = "OnuKtEgressShapingPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
