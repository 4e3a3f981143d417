/*
 * Wraps an OltPathSelector in a templated settings panel bound to an OltPathsTemplate. The
 * template comes in through the constructor or the Template setter. FinishConstruction must run
 * after it is set, because that is where the selector is built and given the template's Olt.
 * Applying and first display both end in DoRevert, and RevertWidgets repopulates the selector on
 * the UI thread.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PcHostGui.Panels;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Panels.OLT_Panels
{
    public class OltPathsPanel : TemplatedControl
    {
        #region Class properties...
        public override bool CanApply { get { return true; } }
        public override bool CanRevert { get { return true; } }
        #endregion

        #region Class constructors...
        /// <summary>
        /// Leaves template null, so Template must be assigned before FinishConstruction
        /// dereferences it.
        /// </summary>
        public OltPathsPanel()
        {
        }
        public OltPathsPanel(OltPathsTemplate template)
            : base()
        {
            this.template = template;
        }
        #endregion

        #region Instance members...
        private System.ComponentModel.IContainer components;

        private OltPathSelector ctrl;
        private OltPathsTemplate template;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void FinishConstruction()
        {
            // The child control is created here rather than in a constructor, so ctrl stays null
            // until this runs.
            InitializeComponent();
            // A null template fails here on the Olt access.
            ctrl.Olt = ((OltSettingsTemplate)template).Olt;
        }

        public override DeviceTemplate Template
        {
            get { return template; }
            // The as cast stores null for any template that is not an OltPathsTemplate instead of
            // throwing.
            set { template = value as OltPathsTemplate; }
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ctrl = new OltPathSelector();
            SuspendLayout();
            // 
            // ctrl
            // 
            ctrl.AutoSendMessages = false;
            ctrl.Dock = DockStyle.Fill;
            ctrl.Location = new System.Drawing.Point(0, 0);
            ctrl.Margin = new Padding(4, 4, 4, 4);
            ctrl.MinimumSize = new System.Drawing.Size(423, 250);
            ctrl.Name = "ctrl";
            ctrl.OKCancelVisible = false;
            ctrl.Olt = null;
            ctrl.Size = new System.Drawing.Size(496, 352);
            ctrl.TabIndex = 0;
            // 
            // OltPathsPanel
            // 
            Controls.Add(ctrl);
            Name = "OltPathsPanel";
            Size = new System.Drawing.Size(496, 352);
            ResumeLayout(false);
        }

        #endregion

        #region Manual instance methods...
        public override void DoApply()
        {
            base.DoApply();
            // After the base apply, DoRevert refreshes the panel's widgets.
            DoRevert();
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            PostActionDesired(false, new MethodInvoker(DoRevert));  // Defer gui screen init until after form is displayed.
                                                                    // Direct calls to DoRevert() here would block the
                                                                    // form from being shown until the revert process
                                                                    // completes.
        }

        public override void RevertWidgets()
        {
            // Update screen items on application thread...
            if (InvokeRequired)
            {
                // Invoke blocks the worker thread until the repopulate completes on the UI thread,
                // and the return keeps it from running a second time off-thread.
                Invoke(new MethodInvoker(RevertWidgetsGui));
                return;
            }
            RevertWidgetsGui();
        }

        private void RevertWidgetsGui()
        {
            // Must run on the UI thread and after FinishConstruction has created ctrl.
            ctrl.Repopulate();
        }

        #endregion
    }
}
