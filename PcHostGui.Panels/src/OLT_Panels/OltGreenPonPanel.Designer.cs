using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;
using System.Windows.Forms.Integration;

namespace PcHostGui.Panels.OLT_Panels
{
    public class OltGreenPonPanel : TemplatedControl
    {
        private OltGreenPonControl ctrl;

        private System.ComponentModel.IContainer components;

        private ElementHost elemHostMain;

        public OltGreenPonPanel(OltGreenPonTemplate template)
        {
            ctrl = new OltGreenPonControl();
            ctrl.DataTemplate = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
            elemHostMain.Child = ctrl;
        }

        public override StateManager StateManager
        {
            get
            {
                return base.StateManager;
            }
            set
            {
                base.StateManager = value;
                ctrl.StateManager = value;
            }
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

        public override DeviceTemplate Template
        {
            get
            {
                return ctrl.DataTemplate;
            }
            set
            {
                ctrl.DataTemplate = value as OltGreenPonTemplate;
            }
        }

        public override void RevertWidgets()
        {
            if ((object)Template == null)
            {
                return;
            }
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            ctrl.Revert();
        }

        public override void DoApply()
        {
            base.DoApply();
            DoRevert();
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfDirty();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.elemHostMain = new ElementHost();
            this.SuspendLayout();
            this.elemHostMain.Dock = DockStyle.Fill;
            this.elemHostMain.Location = new System.Drawing.Point(4, 4);
            this.elemHostMain.Name = "elemHostMain";
            this.elemHostMain.Size = new System.Drawing.Size(488, 344);
            this.elemHostMain.TabIndex = 0;
            this.elemHostMain.Text = "elementHost1";
            this.elemHostMain.Child = null;
            this.Controls.Add(this.elemHostMain);
            this.Name = "OltGreenPonPanel";
            this.Padding = new Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);
        }
    }
}
