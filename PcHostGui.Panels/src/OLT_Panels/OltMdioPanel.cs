/*
 * Reads and writes a single MDIO register on an OLT PHY port through a hardware template. The
 * template-taking constructor only stores the template. FinishConstruction then builds the
 * controls and hands the port selector the template's Olt, so it must run before Apply or Revert
 * touch the controls. Apply writes the spinner values and, on success, refreshes through Revert.
 * Revert reads the selected register into the value spinner.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates;
using Ixnedex.Utils.Internal;


namespace PcHostGui.Panels.OLT_Panels
{
    public class OltMdioPanel : TemplatedControl
    {
        private IContainer components = null;
        private Label lblValHex;
        private SharedControls.SpinnerWithUnits spinVal;
        private Label lblVal;
        private SharedControls.SpinnerWithUnits spinReg;
        private Label lblReg;
        private Label lblPort;
        private OltPortSelector portSelectorMain;

        /// <summary>
        /// Set by the constructor or the Template setter; while it is null, DoApply and DoRevert do
        /// nothing.
        /// </summary>
        private OltIxnedexHardwareTemplate template;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The register spinner is capped at 0–31 and the value spinner shows hex from 0 to 0xFFFF,
        /// so a value of 4660 appears as 1234.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblValHex = new System.Windows.Forms.Label();
            this.spinVal = new SharedControls.SpinnerWithUnits();
            this.lblVal = new System.Windows.Forms.Label();
            this.spinReg = new SharedControls.SpinnerWithUnits();
            this.lblReg = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.portSelectorMain = new PcHostGui.Panels.OltPortSelector();
            this.SuspendLayout();
            // 
            // lblValHex
            // 
            this.lblValHex.Location = new System.Drawing.Point(45, 57);
            this.lblValHex.Name = "lblValHex";
            this.lblValHex.Size = new System.Drawing.Size(16, 20);
            this.lblValHex.TabIndex = 0;
            this.lblValHex.Text = "0x";
            this.lblValHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinVal
            // 
            this.spinVal.Hexadecimal = true;
            this.spinVal.Location = new System.Drawing.Point(61, 57);
            this.spinVal.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinVal.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinVal.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinVal.Name = "spinVal";
            this.spinVal.Size = new System.Drawing.Size(188, 20);
            this.spinVal.TabIndex = 2;
            this.spinVal.ThousandsSeparator = true;
            this.spinVal.UnitsLabelWidth = 0;
            this.spinVal.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblVal
            // 
            this.lblVal.Location = new System.Drawing.Point(5, 57);
            this.lblVal.Name = "lblVal";
            this.lblVal.Size = new System.Drawing.Size(40, 20);
            this.lblVal.TabIndex = 0;
            this.lblVal.Text = "Value:";
            this.lblVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinReg
            // 
            this.spinReg.Location = new System.Drawing.Point(61, 31);
            this.spinReg.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.spinReg.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinReg.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinReg.Name = "spinReg";
            this.spinReg.Size = new System.Drawing.Size(188, 20);
            this.spinReg.TabIndex = 1;
            this.spinReg.ThousandsSeparator = true;
            this.spinReg.UnitsLabelWidth = 0;
            this.spinReg.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblReg
            // 
            this.lblReg.Location = new System.Drawing.Point(5, 31);
            this.lblReg.Name = "lblReg";
            this.lblReg.Size = new System.Drawing.Size(54, 20);
            this.lblReg.TabIndex = 0;
            this.lblReg.Text = "Register:";
            this.lblReg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(5, 3);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(54, 20);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "Port:";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // portSelectorMain
            // 
            this.portSelectorMain.Location = new System.Drawing.Point(61, 5);
            this.portSelectorMain.Name = "portSelectorMain";
            this.portSelectorMain.PortNumber = 0;
            this.portSelectorMain.PortType = Ixnedex.Utils.Internal.PortType.PhyOlt;
            this.portSelectorMain.Size = new System.Drawing.Size(188, 20);
            this.portSelectorMain.TabIndex = 3;
            // 
            // OltMdioPanel
            // 
            this.Controls.Add(this.portSelectorMain);
            this.Controls.Add(this.lblValHex);
            this.Controls.Add(this.spinVal);
            this.Controls.Add(this.lblVal);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.spinReg);
            this.Controls.Add(this.lblReg);
            this.Name = "OltMdioPanel";
            this.Size = new System.Drawing.Size(488, 326);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The controls are built at once, but the template stays null until Template is assigned,
        /// so Apply and Revert have no effect before then.
        /// </summary>
        public OltMdioPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This constructor leaves the child controls uncreated until FinishConstruction runs
        /// InitializeComponent.
        /// </summary>
        public OltMdioPanel(OltIxnedexHardwareTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();


            portSelectorMain.Olt = ((OltSettingsTemplate)template).Olt;
            // This must follow InitializeComponent, which sets PortType to PhyOlt; assigning it
            // here replaces that designer value.
            portSelectorMain.PortType = PortType.PhyOlt;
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
            get
            {
                return null;
            }
            // The as-cast stores null for any template of another type, which turns Apply and
            // Revert into no-ops.
            set
            {
                template = value as OltIxnedexHardwareTemplate;
            }
        }

        public override void DoApply()
        {
            // With no template or no connection, Apply does nothing.
            if (template != null && template.IsConnected)
            {
                // The spinner limits (register 0–31, value 0–0xFFFF) keep both casts within ushort
                // range.
                if (template.SetMdioRegister(portSelectorMain.PortType, portSelectorMain.PortNumber, 
                    (ushort)spinReg.Value, (ushort)spinVal.Value))
                {
                    // After a successful write, the register is read back so spinVal shows what
                    // the device now holds.
                    DoRevert();
                }
            }
        }
        public override void DoRevert()
        {
            // DoRevert writes to spinVal, so calls from other threads are re-run on the UI thread
            // and the original call returns.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(DoRevert));
                return;
            }
            if (template != null && template.IsConnected)
            {
                ushort val;
                // If the read fails, spinVal keeps its previous value.
                if (template.GetMdioRegister(portSelectorMain.PortType, portSelectorMain.PortNumber, 
                    (ushort)spinReg.Value, out val))
                {
                    // The ushort read back always fits the value spinner's 0–0xFFFF range.
                    spinVal.Value = val;
                }
            }
        }
    }
}
