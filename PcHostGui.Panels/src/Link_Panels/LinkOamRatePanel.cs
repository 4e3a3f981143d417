/*
 * Edits a link template's minimum and maximum OAM rate through two spinners. The constructor
 * stores the template and FinishConstruction builds the controls. Reverting copies the template's
 * rates into the spinners while suspendEvents is set, and user edits flow back through the
 * ValueChanged handlers as byte rates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using SharedControls;
using PcHostGui.Templates.Link_Templates;


namespace PcHostGui.Panels.Link_Panels
{
    public class LinkOamRatePanel : TemplatedControl
    {
        #region Variables

        /// <summary>
        /// Becomes null when the Template setter receives an object of another type, so
        /// RevertWidgets and UserViewStarted check for null before using it.
        /// </summary>
        LinkOamRateTemplate template;

        /// <summary>
        /// Set only while RevertWidgetsGui assigns spinner values, so that the ValueChanged
        /// handlers ignore changes that come from code.
        /// </summary>
        private bool suspendEvents = false;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private SpinnerWithUnits spinMin;
        private Label lblMin;
        private Label lblMax;
        private SpinnerWithUnits spinMax;
        #endregion
        #region Constructors
        public LinkOamRatePanel(LinkOamRateTemplate template)
        {
            this.template = template;
        }
        #endregion
        #region Override Methods
        /// <summary>
        /// Creates the spinners, so it must run before RevertWidgets or the handlers touch them.
        /// </summary>
        public override void  FinishConstruction()
        {
            InitializeComponent();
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
                return this.template;
            }
            set
            {
                this.template = value as LinkOamRateTemplate;
            }
        }
        /// <summary>
        /// Called when the user selects Revert because the template has indicated it has been changed.
        /// </summary>
        public override void RevertWidgets()
        {
            if (this.template == null)
                return;

            // Invoke runs RevertWidgetsGui synchronously on the thread that owns the control's
            // handle, because the spinners may only be changed from that thread.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        void RevertWidgetsGui()
        {
            suspendEvents = true;

            this.spinMin.Value = this.template.MinRate;

            this.spinMax.Value = this.template.MaxRate;

            suspendEvents = false;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            //The template has been changed. 
            //Show the updated values. 
            if (this.template != null)
            {
                //Ask the Panel class to do most of the work.
                //It will update the status and call our RevertWidgets override.
                RevertIfDirty();  
            }
        }

        /// <summary>
        /// Called when the user wants to write MACed values to the firmware.
        /// </summary>
        public override void DoApply()
        {
            base.DoApply();
            this.DoRevert(); //This has the effect of simply updating the status bar
        }
        #endregion

        #region Gui Event Handlers

        private void spinMin_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
                return;

            // The spinner's 0 to 255 range keeps the byte cast from overflowing.
            this.template.MinRate = (byte)spinMin.Value;
        }

        private void spinMax_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
                return;

            this.template.MaxRate = (byte)spinMax.Value;
        }




        #endregion

        #region Designer Stuff

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each Multiplier decimal has scale 1 in its flags word, so it equals 10.0, the factor
        /// from PDUs per 100 ms to PDUs per second; for example, 5 becomes 50.
        /// </summary>
        private void InitializeComponent()
        {
            this.spinMin = new SharedControls.SpinnerWithUnits();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.spinMax = new SharedControls.SpinnerWithUnits();
            this.SuspendLayout();
            // 
            // spinMin
            // 
            this.spinMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMin.Location = new System.Drawing.Point(169, 3);
            this.spinMin.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinMin.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMin.Multiplier = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.spinMin.Name = "spinMin";
            this.spinMin.Size = new System.Drawing.Size(316, 21);
            this.spinMin.TabIndex = 0;
            this.spinMin.UnitsLabel = " PDUs / 100ms = $total:1 PDUs / sec";
            this.spinMin.UnitsLabelWidth = 240;
            this.spinMin.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMin.ValueChanged += new System.EventHandler(this.spinMin_ValueChanged);
            // 
            // lblMin
            // 
            this.lblMin.Location = new System.Drawing.Point(3, 3);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(160, 21);
            this.lblMin.TabIndex = 0;
            this.lblMin.Text = "Mininimum OAM Rate:";
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMax
            // 
            this.lblMax.Location = new System.Drawing.Point(3, 30);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(160, 21);
            this.lblMax.TabIndex = 0;
            this.lblMax.Text = "Maxinimum OAM Rate:";
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinMax
            // 
            this.spinMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMax.Location = new System.Drawing.Point(169, 30);
            this.spinMax.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinMax.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMax.Multiplier = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.spinMax.Name = "spinMax";
            this.spinMax.Size = new System.Drawing.Size(316, 21);
            this.spinMax.TabIndex = 1;
            this.spinMax.UnitsLabel = " PDUs / 100ms = $total:1 PDUs / sec";
            this.spinMax.UnitsLabelWidth = 240;
            this.spinMax.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMax.ValueChanged += new System.EventHandler(this.spinMax_ValueChanged);
            // 
            // LinkOamRatePanel
            // 
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.spinMax);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.spinMin);
            this.Name = "LinkOamRatePanel";
            this.Size = new System.Drawing.Size(488, 326);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
