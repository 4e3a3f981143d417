/*
 * A WinForms panel that edits one link's SLA template through an embedded SLA parameter editor.
 * FinishConstruction builds the controls and sets editor options from the OLT and ONU speeds.
 * UserViewStarted refreshes the polling config, then calls RevertIfNeverReverted. DoApply applies
 * the template, can copy its DBA rates to the link's upstream-queue SLA, and then reverts. The
 * inStartPolling flag makes RevertWidgetsGui rebind the editor value while the view is starting.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Panels.Common_Controls;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;
using Ixnedex.Host.Messages.Tip;
using TipMessage = Ixnedex.Host.Messages.Tip;
using Utilities;

namespace PcHostGui.Panels.Link_Panels
{
	public class LinkSlaPanel : TemplatedControl
	{
		private System.ComponentModel.IContainer components;
		private SlaParamsEditor paramsEditor;
        private LinkSlaTemplate template;
        private System.Windows.Forms.CheckBox chkMatchUpQueue;
        private SharedControls.HelpButton hlpMatchUpQueue;
        /// <summary>
        /// True only between the start and end of UserViewStarted, so reverts triggered in that
        /// window rebind the editor instead of repopulating it.
        /// </summary>
        private bool inStartPolling;

		public LinkSlaPanel()
		{
            InitializeComponent();
		}
        /// <summary>
        /// This constructor skips InitializeComponent, so FinishConstruction must run before any
        /// member that touches paramsEditor or the checkbox.
        /// </summary>
        public LinkSlaPanel(LinkSlaTemplate pTemplate)
		{
            template = pTemplate;
		}

        public override void FinishConstruction()
        {
            InitializeComponent();
            //have to do this after the control has connected to the line,
            //since the addition of the line causes the "AddSiblingTemplate"
            //and "AddLinkToOlt" callbacks that in turn configure the Link
            //to use the appropriate Polling template
            paramsEditor.HidePollingPriLevel = !template.Link.Olt.Info.IsTwoGigPlus;
            paramsEditor.SlaType = template.Type;
            if (template.Link.Onu != null)
            {
                TipMessage.Structures.EponSpeeds speeds =
                    template.Type == LinkSlaTemplate.SlaType.DownstreamQueue
                    ? template.Link.Onu.Info.DownstreamEponSpeed
                    : template.Link.Onu.Info.UpstreamEponSpeed;
                // For example, a TenG ONU speed gives a multiplier of 10 and any other speed gives
                // 1. With no ONU attached, the multiplier is left unchanged.
                if (speeds == TipMessage.Structures.EponSpeeds.TenG)
                {
                    paramsEditor.BandwidthMultiplier = 10;
                }
                else
                {
                    paramsEditor.BandwidthMultiplier = 1;
                }
            }


            //update visibility of match up queue to NNI checkbox
            chkMatchUpQueue.Visible = template.Type == LinkSlaTemplate.SlaType.UpstreamQueue;
            hlpMatchUpQueue.Visible = template.Type == LinkSlaTemplate.SlaType.UpstreamQueue;

            // temporarily accommodate Alloc ID dependency on Polling template
            UpdatePollingRateTemplate();
            RevertWidgetsGui();
        }

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            this.paramsEditor = new PcHostGui.Panels.Common_Controls.SlaParamsEditor();
            this.chkMatchUpQueue = new System.Windows.Forms.CheckBox();
            this.hlpMatchUpQueue = new SharedControls.HelpButton();
            this.SuspendLayout();
            // 
            // paramsEditor
            // 
            this.paramsEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paramsEditor.Location = new System.Drawing.Point(0, 0);
            this.paramsEditor.Name = "paramsEditor";
            this.paramsEditor.Padding = new System.Windows.Forms.Padding(4);
            this.paramsEditor.Size = new System.Drawing.Size(496, 352);
            this.paramsEditor.TabIndex = 0;
            this.paramsEditor.DeleteClicked += new System.EventHandler(this.paramsEditor_DeleteClicked);
            // 
            // chkMatchUpQueue
            // 
            this.chkMatchUpQueue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkMatchUpQueue.AutoSize = true;
            this.chkMatchUpQueue.Checked = true;
            this.chkMatchUpQueue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMatchUpQueue.Location = new System.Drawing.Point(6, 326);
            this.chkMatchUpQueue.Name = "chkMatchUpQueue";
            this.chkMatchUpQueue.Size = new System.Drawing.Size(222, 17);
            this.chkMatchUpQueue.TabIndex = 1;
            this.chkMatchUpQueue.Text = "Match NNI Egress SLA to These Settings";
            this.chkMatchUpQueue.UseVisualStyleBackColor = true;
            // 
            // hlpMatchUpQueue
            // 
            this.hlpMatchUpQueue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.hlpMatchUpQueue.HelpText = "The NNI Egress SLA is used to manage burstiness on the PON.\nMost of the time, th" +
                "is can be set identically to the EPON Ingress SLA.";
            this.hlpMatchUpQueue.Location = new System.Drawing.Point(255, 326);
            this.hlpMatchUpQueue.Margin = new System.Windows.Forms.Padding(2);
            this.hlpMatchUpQueue.Name = "hlpMatchUpQueue";
            this.hlpMatchUpQueue.Size = new System.Drawing.Size(16, 16);
            this.hlpMatchUpQueue.TabIndex = 2;
            // 
            // LinkSlaPanel
            // 
            this.Controls.Add(this.hlpMatchUpQueue);
            this.Controls.Add(this.chkMatchUpQueue);
            this.Controls.Add(this.paramsEditor);
            this.Name = "LinkSlaPanel";
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        public override bool CanApply
        {
            get { return true; }
        }
        public override bool CanRevert
        {
            get { return true; }
        }
        public override DeviceTemplate Template
        {
            get { return template; }
            set { template = value as LinkSlaTemplate; }
        }

        public override void RevertWidgets()
        {
            if (template == null)
            {
                return;
            }
            // Invoke runs RevertWidgetsGui on the control's UI thread, so callers on other threads
            // can use RevertWidgets.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void UpdatePollingRateTemplate()
        {
            if (template == null || template.Link.Onu == null)
            {
                // With no template or ONU, the editor's polling config is cleared so that it does
                // not keep a previous port's rate.
                paramsEditor.Value.PollingConfig = null;
                return;
            }
            paramsEditor.Value.PollingConfig = template.Link.Onu.OltEponPort.PollingRate;
        }

        private void RevertWidgetsGui()
        {
            // When the editor already holds template.Params, Repopulate refreshes the fields from
            // that same object. During UserViewStarted the value is reassigned even when the
            // reference is unchanged.
            if (paramsEditor.Value != template.Params || inStartPolling)
            {
                paramsEditor.Value = template.Params;
            }
            else
            {
                paramsEditor.Repopulate();
            }
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            inStartPolling = true;

            // temporarily accommodate Alloc ID dependency on Polling template
            UpdatePollingRateTemplate();
            // A dirty polling config on the ONU's port is reverted before the template is
            // reverted.
            if (paramsEditor.Value.PollingConfig != null && paramsEditor.Value.PollingConfig.Dirty)
            {
                paramsEditor.Value.PollingConfig.Revert();
            }

            RevertIfNeverReverted();
            inStartPolling = false;
        }

        public override void DoApply()
        {
			if (template != null && template.IsConnected)
			{
				template.ApplySingle();

                // The copy runs only after this template's ApplySingle call, and only for
                // upstream-queue panels with the box checked.
                if (chkMatchUpQueue.Visible && chkMatchUpQueue.Checked)
                {
                    CopyToUpQueueSla();
                }
			}
            // The revert runs even when the template is null or disconnected.
            DoRevert();
        }

        public override void DoRevert()
        {
            //revert this template
            if (template != null) template.Revert();

            if (template != null && template.IsConnected)
            {

                template.RevertSingle();

            }
        }

        private void DoDelete()
        {
            if (template != null && template.IsConnected)
            {
                template.Delete();
                DoRevert();
            }
        }

        private bool CopyToUpQueueSla()
        {
            LinkSlaTemplate newTemplate = template.Link.SlaUpQueue;
            // If the upstream-queue template has pending changes, they are reverted first. If that
            // revert fails, the copy is abandoned and false is returned.
            if (newTemplate.Dirty && !newTemplate.Revert())
            {
                return false;
            }
            template.Params.CopyDbaRatesToQueue(newTemplate.Params);
            return newTemplate.ApplySingle();
        }

        private void paramsEditor_DeleteClicked(object sender, EventArgs e)
        {
            // DoDelete is not called here; it is handed to PostActionDesired as a MethodInvoker.
            PostActionDesired(false, new MethodInvoker(DoDelete));
        }
    }
}
