/*
 * Keeps a hex byte-string box and the template's option 82 byte list in step, one direction at a
 * time. A revert runs on the control's UI thread and copies the template's bytes into the box,
 * with suspendEvents raised so the text change it causes is ignored. User edits go the other way
 * through byteBox_TextChanged, which rewrites the whole list from the box. Applying runs the base
 * apply and then reverts, so the box is rebuilt from the template afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.Dest_Templates;

namespace PcHostGui.Panels.Dest_Panels
{
    /// <summary>
    /// Edits the DHCP relay option 82 bytes of one destination, entered as hexadecimal text.
    /// </summary>
    public class DestDhcpV4RelayAgentParamsPanel : TemplatedControl
    {
        private IContainer components = null;
        private Label lblStatus;
        private Label lblStatusSpecifier;
        private Label lblTop;
        private SharedControls.ByteStringBox byteBox;

        private DestDhcpV4RelayAgentParamsTemplate template;
        /// <summary>
        /// While above zero, text changes from a revert are not copied back into the template.
        /// </summary>
        private int suspendEvents;

        public DestDhcpV4RelayAgentParamsPanel(DestDhcpV4RelayAgentParamsTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        // ---------------------------------------------------------------------
        // TemplatedControl overrides
        // ---------------------------------------------------------------------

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
            // A template of any other type makes the cast give null, and RevertWidgets then
            // returns without touching the box.
            set { template = value as DestDhcpV4RelayAgentParamsTemplate; }
        }

        public override void RevertWidgets()
        {
            if (template == null)
                return;

            // Invoke blocks the calling thread until RevertWidgetsGui has run on the thread that
            // owns this control.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            suspendEvents++;

            // A copy is handed to the box so edits in the widget never alias the template's list.
            byteBox.Value = template.Opt82Data.ToArray();

            suspendEvents--;
        }

        // ---------------------------------------------------------------------
        // Event handling
        // ---------------------------------------------------------------------

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            RevertIfDirty();
        }

        public override void DoApply()
        {
            // After the base apply the widgets are reloaded, so the box shows what the template
            // holds afterwards.
            base.DoApply();

            DoRevert();
        }

        private void byteBox_TextChanged ( object sender, EventArgs e )
        {
            // Any positive count suppresses the write, so the text set during RevertWidgetsGui
            // never feeds back into the list it came from.
            if ( suspendEvents > 0 )
                return;

            // The whole list is replaced on every text change, so an empty box leaves Opt82Data
            // empty.
            template.Opt82Data.Clear();
            template.Opt82Data.AddRange( byteBox.Value );
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// This runs from FinishConstruction and not from the constructor, so byteBox is null until
        /// then and a revert before that point would fail on it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblStatusSpecifier = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.byteBox = new SharedControls.ByteStringBox();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(216, 61);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(56, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Disabled";
            // 
            // lblStatusSpecifier
            // 
            this.lblStatusSpecifier.AutoSize = true;
            this.lblStatusSpecifier.Location = new System.Drawing.Point(7, 61);
            this.lblStatusSpecifier.Margin = new System.Windows.Forms.Padding(3);
            this.lblStatusSpecifier.Name = "lblStatusSpecifier";
            this.lblStatusSpecifier.Size = new System.Drawing.Size(203, 13);
            this.lblStatusSpecifier.TabIndex = 0;
            this.lblStatusSpecifier.Text = "Relay Agent Feature (for this Destination):";
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Location = new System.Drawing.Point(7, 7);
            this.lblTop.Margin = new System.Windows.Forms.Padding(3);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(272, 13);
            this.lblTop.TabIndex = 0;
            this.lblTop.Text = "DHCP Relay Agent Sub-Option 82 Value (Hexadecimal):";
            // 
            // byteBox
            // 
            this.byteBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.byteBox.Location = new System.Drawing.Point(7, 26);
            this.byteBox.MaximumLength = -1;
            this.byteBox.Name = "byteBox";
            this.byteBox.Size = new System.Drawing.Size(482, 20);
            this.byteBox.TabIndex = 0;
            this.byteBox.TextChanged += new System.EventHandler(this.byteBox_TextChanged);
            // 
            // DestDhcpV4RelayAgentParamsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblStatusSpecifier);
            this.Controls.Add(this.lblTop);
            this.Controls.Add(this.byteBox);
            this.Name = "DestDhcpV4RelayAgentParamsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
