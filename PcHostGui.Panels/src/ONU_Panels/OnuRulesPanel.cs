/*
 * Hosts a shared ONU rules control and connects it to an ONU template, passing flag edits from the
 * control to the per-port rule templates. The template constructor only stores the template, so
 * FinishConstruction must run next to create the child control, initialise it from the ONU and
 * subscribe to its events. Listening, applying and reverting all use the same set: the rules of
 * each port whose fields are valid and whose label the queue configuration reports as present.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using PcHostGui.Templates.ONU_Templates;

using SharedPanels = SharedControls.Panels;

namespace PcHostGui.Panels.ONU_Panels
{
    public class OnuRulesPanel : MultiTemplatedControl
    {
        private IContainer components;
        private OnuRulesTemplate template;
        SharedPanels.OnuRulesPanel sharedPanel;

        /// <summary>
        /// Without a template, the child control is built here, and RevertWidgets returns at once
        /// because template stays null.
        /// </summary>
        public OnuRulesPanel()
            : base( null )
        {
            InitializeComponent();
        }

        public OnuRulesPanel( OnuRulesTemplate template )
            : base( template )
        {
            this.template = template;
        }

        #region Overrides

        public override void FinishConstruction()
        {
            InitializeComponent();

            // The same Onu object is cast to both the rule-collection and info interfaces, so it
            // must implement each one.
            sharedPanel.Init( (SharedPanels.IOnuRuleCollection)template.Onu,
                (SharedPanels.IOnuInfo)template.Onu,
                (SharedPanels.IOnuQueueInfo)template.Onu.QueueConfig );

            sharedPanel.ApplyFlagsClicked += ApplyFlags;
            sharedPanel.FlagsCheckedChanged += FlagsChanged;
        }

        public override bool CanApply
        {
            get
            {
                return true;
            }
        }

        public override bool CanRevert
        {
            get
            {
                return true;
            }
        }

        public override IEnumerable<Templates.DeviceTemplate> GetSettingsToListenTo()
        {
            foreach( OnuPortTemplate port in template.Onu.Ports )
                if( port.Fields.ValidOnParent() && template.Onu.QueueConfig.IsPortPresent( port.PortLabel ) )
                    yield return port.Rules;
        }

        public override IEnumerable<Templates.DeviceTemplate> GetSettingsToApply()
        {
            return GetSettingsToListenTo();
        }

        public override IEnumerable<Templates.DeviceTemplate> GetSettingsToRevert()
        {
            return GetSettingsToListenTo();
        }

        public override void RevertWidgets()
        {
            if( template == null )
                return;

            // Invoke runs the refresh on the thread that owns the control's handle and waits for
            // it to finish.
            this.Invoke( new MethodInvoker( RevertWidgetsGui ) );
        }

        private void RevertWidgetsGui()
        {
            sharedPanel.LayoutPortMap();
            sharedPanel.UpdateForSelectionChanged();
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            // The queue configuration is reverted before the port loops because both loops call
            // IsPortPresent on it to pick which ports to revert.
            if( template != null && template.IsConnected )
            {
                if( !template.Onu.QueueConfig.HasRevertedAtLeastOnce )
                    template.Onu.QueueConfig.Revert();

                foreach( OnuPortTemplate port in template.Onu.Ports )
                    if( !port.Fields.HasRevertedAtLeastOnce && template.Onu.QueueConfig.IsPortPresent( port.PortLabel ) )
                        port.Fields.Revert();

                // Only rule templates marked dirty are reverted.
                foreach( OnuPortRulesTemplate ports in GetSettingsToListenTo() )
                    if( ports.Dirty )
                        ports.Revert();

            }

            RevertWidgets();
        }

        public override void DoApply()
        {
            base.DoApply();
            // Every apply is followed at once by a revert of the same settings.
            DoRevert();
        }

        #endregion

        private void ApplyFlags( object pSender, EventArgs e )
        {
            // The selected port value is used directly as an index into Ports.
            template.Onu.Ports[(int)sharedPanel.SelectedPort].Rules.ApplyOnlyFlags();
        }

        private void FlagsChanged( object sender, EventArgs e )
        {
            // The one flag value from the control is copied to the rules of every listened port.
            foreach( OnuPortRulesTemplate rule in GetSettingsToListenTo() )
                rule.Flags = (OnuPortRulesTemplate.GlobalFlags)sharedPanel.GetCurrentFlags();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            sharedPanel = new SharedControls.Panels.OnuRulesPanel();
            SuspendLayout();
            // 
            // sharedPanel
            // 
            sharedPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            sharedPanel.Location = new System.Drawing.Point( 0, 0 );
            sharedPanel.MessageFlagsVisible = true;
            sharedPanel.Name = "sharedPanel";
            sharedPanel.NumUniPorts = 0;
            sharedPanel.Size = new System.Drawing.Size( 497, 329 );
            sharedPanel.TabIndex = 0;
            sharedPanel.RuleType = typeof( OnuPortRulesTemplate.Rule );
            sharedPanel.ClauseType = typeof( OnuPortRulesTemplate.Clause );
            // 
            // OnuRulesPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add( sharedPanel );
            Name = "OnuRulesPanel";
            Size = new System.Drawing.Size( 497, 329 );
            ResumeLayout( false );
        }
    }
}
