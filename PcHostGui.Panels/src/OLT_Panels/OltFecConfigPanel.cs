/*
 * Keeps two numeric controls, limited to 0–255, in step with the SFEC and TFEC allowed-bit-error
 * values of a template. RevertWidgets copies the template's values into the controls on the UI
 * thread, and user edits write back into the template as bytes. A counter mutes that write-back
 * while the controls are being set from the template.
 */
using System;
using System.Windows.Forms;
using Utilities;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
    public partial class OltFecConfigPanel : TemplatedControl
	{
        private OltFecConfigTemplate template;
        /// <summary>
        /// While above zero, the ValueChanged handlers skip writing back to the template.
        /// </summary>
        private int suspendEvents = 0;

		public OltFecConfigPanel(OltFecConfigTemplate template)
		{
            this.template = template;
		}

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        #region TemplateSelector members

        public override bool CanApply
        {
            get { return true; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        public override PcHostGui.Templates.DeviceTemplate Template
        {
            get
            {
                return template;
            }
            set
            {
                // A template of another type leaves the field null, and RevertWidgets then does
                // nothing.
                template = value as OltFecConfigTemplate;
            }
        }

        public override void RevertWidgets()
        {
            if (template == null) return;
            // Runs on the control's UI thread and waits for it to finish.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        #endregion

        private void RevertWidgetsGui()
        {
            // Without this, each Value assignment raises ValueChanged and writes the value
            // straight back into the template.
            suspendEvents++;
            numSfecErrors.Value = template.SfecAllowedBitErrors;
            numTfecErrors.Value = template.TfecAllowedBitErrors;
            suspendEvents--;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();
            // Reloads the controls from the template after the base apply.
            DoRevert();
        }        
        private void numSfecErrors_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            // Both controls are capped at 255, so the cast keeps the value; for example, 200 stays
            // 200.
            template.SfecAllowedBitErrors = (byte)numSfecErrors.Value;
        }

        private void numTfecErrors_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0) return;
            template.TfecAllowedBitErrors = (byte)numTfecErrors.Value;
        }

    }
}
