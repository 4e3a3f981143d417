/*
 * Hosts the shared ONU queue configuration panel and binds it to an ONU queue config template,
 * loading and writing both the template and the rule sets of its ports. The template constructor
 * defers InitializeComponent; FinishConstruction builds the controls and passes the template, its
 * ONU and two arrays of queue statistics to sharedPanel.Init, so a template must already be set
 * when it runs. Opening the view reverts a dirty template and any port rules not yet loaded, then
 * redraws, and DoApply writes the template, then the port rules, and reverts afterwards.
 */
using System.Windows.Forms;
using PcHostGui.Templates.ONU_Templates;

namespace PcHostGui.Panels.ONU_Panels
{
    public class OnuQueueConfigPanel : TemplatedControl
    {
        private System.ComponentModel.IContainer components = null;
        private SharedControls.Panels.OnuQueueConfigPanel sharedPanel;
        private OnuQueueConfigTemplate template;

        public OnuQueueConfigPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps only the template; the controls are created later in FinishConstruction.
        /// </summary>
        public OnuQueueConfigPanel(OnuQueueConfigTemplate t)
        {
            template = t;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnuQueueConfigPanel));
            this.sharedPanel = new SharedControls.Panels.OnuQueueConfigPanel();
            this.SuspendLayout();
            // 
            // sharedPanel
            // 
            this.sharedPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sharedPanel.Location = new System.Drawing.Point(0, 0);
            this.sharedPanel.MinimumSize = new System.Drawing.Size(395, 252);
            this.sharedPanel.Name = "sharedPanel";
            this.sharedPanel.Size = new System.Drawing.Size(395, 357);
            this.sharedPanel.TabIndex = 0;
            this.sharedPanel.VerifyQueues = false;
            // 
            // OnuQueueConfigPanel
            // 
            this.Controls.Add(this.sharedPanel);
            this.Name = "OnuQueueConfigPanel";
            this.Size = new System.Drawing.Size(393, 357);
            this.ResumeLayout(false);
        }
        #endregion

        public override void FinishConstruction()
        {
            InitializeComponent();
            // Reads template.Onu, so this throws if no template was set. Both arrays hold six
            // entries, and the second one begins with the enum's default value.
            sharedPanel.Init(template, template.Onu,
                new SharedControls.Panels.OnuQueueStat[]
                    {
                        SharedControls.Panels.OnuQueueStat.FORWARDED_PACKETS,
                        SharedControls.Panels.OnuQueueStat.BYTES_FORWARDED,
                        SharedControls.Panels.OnuQueueStat.QUEUE_MODIFIED,
                        SharedControls.Panels.OnuQueueStat.AVERAGE_PACKET_SIZE,
                        SharedControls.Panels.OnuQueueStat.ATTACHED_RULES,
                        SharedControls.Panels.OnuQueueStat.INTERFACE_ID
                    },
                new SharedControls.Panels.OnuQueueStat[]
                    {
                        default(SharedControls.Panels.OnuQueueStat),
                        SharedControls.Panels.OnuQueueStat.RECEIVED_PACKETS,
                        SharedControls.Panels.OnuQueueStat.DROPPED_PACKETS,
                        SharedControls.Panels.OnuQueueStat.DISABLED_PACKETS,
                        SharedControls.Panels.OnuQueueStat.MAX_BYTES_QUEUED,
                        SharedControls.Panels.OnuQueueStat.OWNING_PORT_ID
                    }
                );
        }

        public override bool CanApply
        {
            get { return true; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        public override Templates.DeviceTemplate Template
        {
            get
            {
                return template;
            }
            set
            {
                // A template of another type becomes null, so RevertWidgets, UserViewStarted and
                // DoApply skip all of their template work.
                template = value as OnuQueueConfigTemplate;
            }
        }

        public override void RevertWidgets()
        {
            if(template==null)
                return;

            // Invoke runs the redraw on the control's UI thread and waits for it to finish.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            sharedPanel.LayoutPortMap();
            sharedPanel.UpdateForSelectionChanged();
            sharedPanel.UpdateNumLinks();
            sharedPanel.UpdateEnabledPorts();
            this.Refresh();
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            // Only a connected template is reloaded; otherwise only the widgets are redrawn.
            if (template != null && template.IsConnected)
            {
                // Revert runs only when Dirty, so a clean template is not reloaded each time the
                // view opens.
                if (template.Dirty)
                    template.Revert();

                foreach (OnuPortTemplate port in template.Onu.Ports)
                {
                    // Each port's rules are loaded at most once across views, because
                    // HasRevertedAtLeastOnce skips ports already loaded; ports missing from the
                    // template or not valid on the parent are skipped as well.
                    if (port.Rules.ValidOnParent() && !port.Rules.HasRevertedAtLeastOnce && template.IsPortPresent(port.PortLabel))
                        port.Rules.Revert();
                }
            }
            RevertWidgets();
        }
        public override void DoApply()
        {
            if (template != null && template.IsConnected)
            {
                // Port rules are applied only when the template apply returns true, so after a
                // failed apply no port's rules are applied.
                if (template.Apply())
                {
                    foreach (OnuPortTemplate port in template.Onu.Ports)
                    {
                        // Unlike in UserViewStarted, rules are applied on every valid, present
                        // port, whether or not they were loaded before.
                        if (port.Rules.ValidOnParent() && template.IsPortPresent(port.PortLabel))
                            port.Rules.Apply();
                    }
                }
            }

            // Runs even when the template is disconnected or the apply failed, so the panel is
            // reverted after every attempt.
            DoRevert();
        }
    }
}
