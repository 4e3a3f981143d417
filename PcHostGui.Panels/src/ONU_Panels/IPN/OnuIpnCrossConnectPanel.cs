/*
 * Hosts a WPF cross-connect editor inside a Windows Forms templated panel through an ElementHost.
 * The constructor creates the control and binds the template, and FinishConstruction must run
 * afterwards to build the host and attach it. Template reads and writes pass straight to the
 * control, and reverts are marshalled onto the UI thread.
 */
using System.Windows.Forms.Integration;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.IPN;

namespace PcHostGui.Panels.ONU_Panels.IPN
{
    public class OnuIpnCrossConnectPanel : TemplatedControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private OnuIpnCrossConnectControl ctrl;
        private ElementHost elemHostMain;

        private void InitializeComponent()
        {
            this.elemHostMain = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elemHostMain
            // 
            this.elemHostMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elemHostMain.Location = new System.Drawing.Point(4, 4);
            this.elemHostMain.Name = "elemHostMain";
            this.elemHostMain.Size = new System.Drawing.Size(488, 344);
            this.elemHostMain.TabIndex = 0;
            this.elemHostMain.Text = "elementHost1";
            this.elemHostMain.Child = null;
            // 
            // OltGreenPonPanel
            // 
            this.Controls.Add(this.elemHostMain);
            this.Name = "OltGreenPonPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);

        }

        public OnuIpnCrossConnectPanel(OnuIpnCrossConnectTemplate template)
        {
            ctrl = new OnuIpnCrossConnectControl();
            ctrl.DataTemplate = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
            // InitializeComponent leaves Child null, so the control is attached only once the host
            // exists.
            elemHostMain.Child = ctrl;
        }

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
            get  { return ctrl.DataTemplate; }
            // A template of any other type becomes null through the cast.
            set  { ctrl.DataTemplate = value as OnuIpnCrossConnectTemplate; }
        }

        public override void RevertWidgets()
        {
            if ( Template == null )
                return;
            // Invoke blocks until Revert finishes on the thread that owns the panel's handle.
            Invoke(new System.Windows.Forms.MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            ctrl.Revert();

        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfDirty();
        }

    }
}
