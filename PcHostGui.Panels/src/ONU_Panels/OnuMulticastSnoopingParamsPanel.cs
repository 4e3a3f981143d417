/*
 * A WinForms panel that shows and edits an OnuMulticastSnoopingParamsTemplate: the IGMP/MLD mode,
 * two query counts, a fast-leave flag and a McastOptions bitmap. RevertWidgets copies the template
 * into the controls on the control's own thread, with suspendEvents raised so the change handlers
 * stay quiet. Outside a revert, each handler writes the user's edit straight into the template
 * field it owns. FinishConstruction must run before any revert, because the controls are only
 * created there. DoApply applies through the base class and then reverts, so the widgets show the
 * applied state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixnedex.Host.MessageFramework;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates;
using McastOptions = PcHostGui.Templates.ONU_Templates.OnuMulticastSnoopingParamsTemplate.McastOptions;
using IgmpMldMode = PcHostGui.Templates.ONU_Templates.OnuMulticastSnoopingParamsTemplate.IgmpMldMode;

namespace PcHostGui.Panels.ONU_Panels
{
	/// <summary>
	/// Implements an OnuPanel for the OnuMulticastSnoopingParamsManager device.
	/// </summary>
	public class OnuMulticastSnoopingParamsPanel : TemplatedControl
	{
		#region Designer Code

		private IContainer components = null;
        private NumericUpDown numRobustnessCount;
        private Label lblRobustnessCount;
        private NumericUpDown numLmqCount;
        private Label lblLmqCount;
        private CheckBox chkFastLeave;
        private Label lblIgmpMode;
        private ComboBox comboIgmpMode;
        private Panel pnlParams;
        /// <summary>
        /// Shows the McastOptions flags; its display text for each flag comes from GetOptionsName
        /// through the NameRequested handler attached in FinishConstruction.
        /// </summary>
        private SharedControls.EnumBitmapLinkEditor lnkOptions;
        private Label lblOptions;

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

		/// <summary>
		/// Builds and lays out every control and hooks each change event to its handler below. The
		/// order of comboIgmpMode.Items is what both mode switches index into, so reordering the
		/// items changes which mode each entry means.
		/// </summary>
		private void InitializeComponent()
		{
            this.numRobustnessCount = new System.Windows.Forms.NumericUpDown();
            this.lblRobustnessCount = new System.Windows.Forms.Label();
            this.numLmqCount = new System.Windows.Forms.NumericUpDown();
            this.lblLmqCount = new System.Windows.Forms.Label();
            this.chkFastLeave = new System.Windows.Forms.CheckBox();
            this.lblIgmpMode = new System.Windows.Forms.Label();
            this.comboIgmpMode = new System.Windows.Forms.ComboBox();
            this.pnlParams = new System.Windows.Forms.Panel();
            this.lblOptions = new System.Windows.Forms.Label();
            this.lnkOptions = new SharedControls.EnumBitmapLinkEditor();
            ((System.ComponentModel.ISupportInitialize)(this.numRobustnessCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLmqCount)).BeginInit();
            this.pnlParams.SuspendLayout();
            this.SuspendLayout();
            // 
            // numRobustnessCount
            // 
            this.numRobustnessCount.Location = new System.Drawing.Point(145, 3);
            this.numRobustnessCount.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numRobustnessCount.Name = "numRobustnessCount";
            this.numRobustnessCount.Size = new System.Drawing.Size(120, 20);
            this.numRobustnessCount.TabIndex = 0;
            this.numRobustnessCount.ValueChanged += new System.EventHandler(this.numRobustnessCount_ValueChanged);
            // 
            // lblRobustnessCount
            // 
            this.lblRobustnessCount.AutoSize = true;
            this.lblRobustnessCount.Location = new System.Drawing.Point(6, 5);
            this.lblRobustnessCount.Name = "lblRobustnessCount";
            this.lblRobustnessCount.Size = new System.Drawing.Size(97, 13);
            this.lblRobustnessCount.TabIndex = 0;
            this.lblRobustnessCount.Text = "Robustness Count:";
            // 
            // numLmqCount
            // 
            this.numLmqCount.Location = new System.Drawing.Point(145, 29);
            this.numLmqCount.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numLmqCount.Name = "numLmqCount";
            this.numLmqCount.Size = new System.Drawing.Size(120, 20);
            this.numLmqCount.TabIndex = 1;
            this.numLmqCount.ValueChanged += new System.EventHandler(this.numLmqCount_ValueChanged);
            // 
            // lblLmqCount
            // 
            this.lblLmqCount.AutoSize = true;
            this.lblLmqCount.Location = new System.Drawing.Point(6, 31);
            this.lblLmqCount.Name = "lblLmqCount";
            this.lblLmqCount.Size = new System.Drawing.Size(133, 13);
            this.lblLmqCount.TabIndex = 0;
            this.lblLmqCount.Text = "Last Member Query Count:";
            // 
            // chkFastLeave
            // 
            this.chkFastLeave.AutoSize = true;
            this.chkFastLeave.Location = new System.Drawing.Point(6, 55);
            this.chkFastLeave.Name = "chkFastLeave";
            this.chkFastLeave.Size = new System.Drawing.Size(121, 17);
            this.chkFastLeave.TabIndex = 2;
            this.chkFastLeave.Text = "Fast Leave Enabled";
            this.chkFastLeave.UseVisualStyleBackColor = true;
            this.chkFastLeave.CheckedChanged += new System.EventHandler(this.chkFastLeave_CheckedChanged);
            // 
            // lblIgmpMode
            // 
            this.lblIgmpMode.AutoSize = true;
            this.lblIgmpMode.Location = new System.Drawing.Point(7, 10);
            this.lblIgmpMode.Name = "lblIgmpMode";
            this.lblIgmpMode.Size = new System.Drawing.Size(95, 13);
            this.lblIgmpMode.TabIndex = 0;
            this.lblIgmpMode.Text = "IGMP/MLD Mode:";
            // 
            // comboIgmpMode
            // 
            this.comboIgmpMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIgmpMode.FormattingEnabled = true;
            this.comboIgmpMode.Items.AddRange(new object[] {
            "Disabled",
            "IGMP v1/v2 Only",
            "IGMP v3 Only",
            "IGMP v1/v2/v3 Compatibility Mode",
            "IGMP and MLD Compatibility Mode",
            "MLD v1 Only",
            "MLD v2 Only",
            "MLD v1/v2 Compatibility Mode"});
            this.comboIgmpMode.Location = new System.Drawing.Point(145, 7);
            this.comboIgmpMode.Name = "comboIgmpMode";
            this.comboIgmpMode.Size = new System.Drawing.Size(220, 21);
            this.comboIgmpMode.TabIndex = 0;
            this.comboIgmpMode.SelectedIndexChanged += new System.EventHandler(this.comboIgmpMode_SelectedIndexChanged);
            // 
            // pnlParams
            // 
            this.pnlParams.Controls.Add(this.lnkOptions);
            this.pnlParams.Controls.Add(this.lblOptions);
            this.pnlParams.Controls.Add(this.numRobustnessCount);
            this.pnlParams.Controls.Add(this.chkFastLeave);
            this.pnlParams.Controls.Add(this.numLmqCount);
            this.pnlParams.Controls.Add(this.lblRobustnessCount);
            this.pnlParams.Controls.Add(this.lblLmqCount);
            this.pnlParams.Location = new System.Drawing.Point(0, 34);
            this.pnlParams.Name = "pnlParams";
            this.pnlParams.Size = new System.Drawing.Size(390, 182);
            this.pnlParams.TabIndex = 1;
            // 
            // lblOptions
            // 
            this.lblOptions.AutoSize = true;
            this.lblOptions.Location = new System.Drawing.Point(7, 75);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(46, 13);
            this.lblOptions.TabIndex = 3;
            this.lblOptions.Text = "Options:";
            // 
            // lnkOptions
            // 
            this.lnkOptions.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.lnkOptions.AutoEllipsis = true;
            this.lnkOptions.EditorWidth = 328;
            this.lnkOptions.Location = new System.Drawing.Point(59, 75);
            this.lnkOptions.Name = "lnkOptions";
            this.lnkOptions.Size = new System.Drawing.Size(328, 16);
            this.lnkOptions.TabIndex = 4;
            this.lnkOptions.TabStop = true;
            this.lnkOptions.ValueChanged += new System.EventHandler(this.lnkOptions_ValueChanged);
            // 
            // OnuMulticastSnoopingParamsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlParams);
            this.Controls.Add(this.comboIgmpMode);
            this.Controls.Add(this.lblIgmpMode);
            this.Name = "OnuMulticastSnoopingParamsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            ((System.ComponentModel.ISupportInitialize)(this.numRobustnessCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLmqCount)).EndInit();
            this.pnlParams.ResumeLayout(false);
            this.pnlParams.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion

		#region Control Initialization

		/// <summary>
		/// Initializes this panel with a template.
		/// </summary>
		public OnuMulticastSnoopingParamsPanel(OnuMulticastSnoopingParamsTemplate template)
		{
			// Controls are only built in FinishConstruction.
			mTemplate = template;
		}

		/// <summary>
		/// Finishes the construction of this panel. Typically it calls 
		/// InitializeComponent() and does anything after that.
		/// </summary>
		public override void FinishConstruction()
		{
			// RevertWidgetsGui and every handler use the controls created here, so no revert may
			// happen before this call.
			InitializeComponent();
			// The handler is attached before EnumType is assigned, so any name request raised by
			// that assignment is answered.
			lnkOptions.NameRequested += (sender, e) => e.DisplayName = GetOptionsName((object) e.TargetValue);
			lnkOptions.EnumType = typeof (McastOptions);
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
				// A template of any other type leaves mTemplate null, and RevertWidgets then does
				// nothing.
				mTemplate = value as OnuMulticastSnoopingParamsTemplate;
			}
		}

		/// <summary>
		/// Revert all widgets to their unapplied state.
		/// </summary>
		public override void RevertWidgets()
		{
			if (mTemplate == null) { return; }

			// Invoke runs RevertWidgetsGui on the thread that owns this control and waits for it
			// to finish, so this method can be called from another thread.
			Invoke(new MethodInvoker(RevertWidgetsGui));
		}

		private void RevertWidgetsGui()
		{
			// Every assignment below raises its change event, and the counter stops those handlers
			// from writing the loaded values back into the template.
			suspendEvents++;
			// The finally block brings the counter back down even if an assignment throws, such as
			// a count above 12. Without it, the handlers would stay muted and user edits would
			// stop reaching the template.
			try
			{

			// The template counts must lie within 0 to 12, the designer range of both spinners,
			// because NumericUpDown.Value throws for anything outside it.
			numRobustnessCount.Value = mTemplate.RobustnessCount;
			numLmqCount.Value = mTemplate.LastMemberQueryCount;
			chkFastLeave.Checked = mTemplate.FastLeaveEnabled;
            lnkOptions.Value = mTemplate.Options;
			// The case order must match the order of comboIgmpMode.Items in InitializeComponent.
			// An unknown mode clears the selection, which also disables pnlParams.
			switch (mTemplate.Mode)
			{
				case IgmpMldMode.Disabled:
					comboIgmpMode.SelectedIndex = 0;
					break;

				case IgmpMldMode.IgmpV12:
					comboIgmpMode.SelectedIndex = 1;
					break;

				case IgmpMldMode.IgmpV3:
					comboIgmpMode.SelectedIndex = 2;
					break;

				case IgmpMldMode.IgmpV123:
					comboIgmpMode.SelectedIndex = 3;
					break;

				case IgmpMldMode.IgmpV3MldCoexistence:
					comboIgmpMode.SelectedIndex = 4;
					break;

				case IgmpMldMode.MldV1:
					comboIgmpMode.SelectedIndex = 5;
					break;

				case IgmpMldMode.MldV2:
					comboIgmpMode.SelectedIndex = 6;
					break;

				case IgmpMldMode.MldV12:
					comboIgmpMode.SelectedIndex = 7;
					break;

				default:
					comboIgmpMode.SelectedIndex = -1;
					break;
			}

			}
			finally
			{
				suspendEvents--;
			}
		}

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            RevertIfDirty();
        }

		#endregion

		#region Event Handling

        /// <summary>
        /// suspendEvents is a counter rather than a flag, so nested suspensions keep the handlers
        /// muted until the outermost one ends. Any value above zero means a change came from code,
        /// not from the user.
        /// </summary>
        private int suspendEvents;
        /// <summary>
        /// RevertWidgetsGui reads this template and every change handler writes to it. It is set by
        /// the constructor or by the Template setter.
        /// </summary>
        private OnuMulticastSnoopingParamsTemplate mTemplate;

		/// <summary>
		/// Do the Apply action.
		/// </summary>
		public override void DoApply()
		{
			base.DoApply();
			DoRevert();			// reflect what the device says
		}

		#endregion

		private string GetOptionsName(object val)
		{
			// Bridges the editor's object-typed TargetValue to the typed overload, so the value
			// must unbox as McastOptions.
			return GetOptionsName((McastOptions) val);
		}

		/// <summary>
		/// Maps each named flag to its label, for example McastOptions.AllowNullLeaves gives
		/// "Forward Leaves with Null Group Address".
		/// </summary>
		private string GetOptionsName(McastOptions val)
		{
			switch (val)
			{
				case McastOptions.DiscardOnUnknownDomain:
					return "Discard Messages on Unknown Domain";

				case McastOptions.AllowNullLeaves:
					return "Forward Leaves with Null Group Address";

				case McastOptions.AllowAllLeaves:
					return "Forward Leaves with Any Group Address";

				default:
					// Any other value gets no name.
					return null;
			}
		}

        /// <summary>
        /// Writes the spinner value into the template only for user edits. During a revert the
        /// counter is above zero and the value is not written back.
        /// </summary>
        private void numRobustnessCount_ValueChanged(object sender, EventArgs e)
        {
            if ( suspendEvents > 0 ) { return; }
            // Maximum is 12 and Minimum is left at 0, so the value fits a byte.
            mTemplate.RobustnessCount = (byte) numRobustnessCount.Value;
        }

        private void numLmqCount_ValueChanged(object sender, EventArgs e)
        {
            if ( suspendEvents > 0 ) { return; }
            // The same range holds as for the robustness count, 0 to 12, so the byte cast keeps
            // the value unchanged.
            mTemplate.LastMemberQueryCount = (byte) numLmqCount.Value;
        }

        private void chkFastLeave_CheckedChanged(object sender, EventArgs e)
        {
            if ( suspendEvents > 0 ) { return; }

            mTemplate.FastLeaveEnabled = chkFastLeave.Checked;
        }

        /// <summary>
        /// Worked case: picking "MLD v1 Only" gives index 5. pnlParams becomes enabled because 5
        /// &gt; 0, and the template's Mode becomes MldV1.
        /// </summary>
        private void comboIgmpMode_SelectedIndexChanged(object sender, EventArgs e)
        {
			// This runs before the suspend check so the parameter controls follow the mode during
			// a revert too. Index 0 (Disabled) and -1 (nothing selected) disable them.
			pnlParams.Enabled = comboIgmpMode.SelectedIndex > 0;
			
			if (suspendEvents > 0) { return; }

            // Index -1 matches no case and leaves Mode unchanged.
            switch (comboIgmpMode.SelectedIndex)
            {
				case 0:
					mTemplate.Mode = IgmpMldMode.Disabled;
					break;

                case 1:
                    mTemplate.Mode = IgmpMldMode.IgmpV12;
                    break;

                case 2:
                    mTemplate.Mode = IgmpMldMode.IgmpV3;
                    break;

                case 3:
                    mTemplate.Mode = IgmpMldMode.IgmpV123;
                    break;

                case 4:
                    mTemplate.Mode = IgmpMldMode.IgmpV3MldCoexistence;
                    break;

                case 5:
                    mTemplate.Mode = IgmpMldMode.MldV1;
                    break;

                case 6:
                    mTemplate.Mode = IgmpMldMode.MldV2;
                    break;

                case 7:
                    mTemplate.Mode = IgmpMldMode.MldV12;
                    break;
            }
        }

	    private void lnkOptions_ValueChanged(object sender, EventArgs e)
	    {
			if (suspendEvents > 0) { return; }

			// The editor's Value holds the whole set of chosen flags, so each edit replaces the
			// template's Options as a whole rather than toggling one flag.
			mTemplate.Options = (McastOptions) lnkOptions.Value;
	    }
	}
}
