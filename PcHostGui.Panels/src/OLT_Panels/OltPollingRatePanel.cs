/*
 * Edits the eight per-level polling rates held in an OltDbaPollingRateTemplate through eight
 * spinners. Data flows both ways: RevertWidgets copies the template's Rates into the spinners on
 * the UI thread, and each spinner's ValueChanged handler writes its value straight back into the
 * matching Rates slot. The _suspendEvents flag keeps the two directions apart, so a refresh never
 * echoes back into the template. The Default button resets the template first and then refreshes
 * the spinners, and applying ends with a revert so the view matches the template.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Panels;
using PcHostGui.Templates.OLT_Templates;


namespace PcHostGui.Panels.OLT_Panels
{
    public class OltPollingRatePanel : TemplatedControl
    {
        IContainer components;
        Button ButtonDefault;
        Label Label0;
        SharedControls.SpinnerWithUnits Spinner0;
        Label Label2;
        SharedControls.SpinnerWithUnits Spinner2;
        Label Label1;
        SharedControls.SpinnerWithUnits Spinner1;
        Label Label3;
        SharedControls.SpinnerWithUnits Spinner3;
        Label Label4;
        SharedControls.SpinnerWithUnits Spinner4;
        Label Label5;
        SharedControls.SpinnerWithUnits Spinner5;
        Label Label6;
        SharedControls.SpinnerWithUnits Spinner6;
        Label Label7;
        SharedControls.SpinnerWithUnits Spinner7;

        #region Constructors

        /// <summary>
        /// Set only while RevertWidgetsGui writes the spinners; every ValueChanged handler returns
        /// early while it is true.
        /// </summary>
        bool _suspendEvents;
        /// <summary>
        /// The template is edited in place; the handlers and the Default button index its Rates
        /// array from 0 to 7, so it needs at least eight entries.
        /// </summary>
        OltDbaPollingRateTemplate _t;

        /// <summary>
        /// Builds the widgets at once but leaves the template unset until the Template property is
        /// assigned.
        /// </summary>
        public OltPollingRatePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This overload does not build the widgets; FinishConstruction must run before the panel
        /// is shown or reverted.
        /// </summary>
        public OltPollingRatePanel(OltDbaPollingRateTemplate pTemplate)
        {
            _t = pTemplate;
        }

        #endregion //Constructors


        #region Widget Setup

        /// <summary>
        /// Builds the widgets for an instance made with a template; it does not load the template,
        /// so the spinners keep their designer values until a revert.
        /// </summary>
        public override void FinishConstruction()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Releases designer components only on explicit disposal, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out eight label and spinner rows 23 pixels apart starting at y 8, so level 2 sits
        /// at 8 + 2 x 23 = 54; each spinner accepts whole steps from 0 to 65535, and its
        /// ValueChanged handler is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonDefault = new System.Windows.Forms.Button();
            this.Label0 = new System.Windows.Forms.Label();
            this.Spinner0 = new SharedControls.SpinnerWithUnits();
            this.Label2 = new System.Windows.Forms.Label();
            this.Spinner2 = new SharedControls.SpinnerWithUnits();
            this.Label1 = new System.Windows.Forms.Label();
            this.Spinner1 = new SharedControls.SpinnerWithUnits();
            this.Label3 = new System.Windows.Forms.Label();
            this.Spinner3 = new SharedControls.SpinnerWithUnits();
            this.Label4 = new System.Windows.Forms.Label();
            this.Spinner4 = new SharedControls.SpinnerWithUnits();
            this.Label5 = new System.Windows.Forms.Label();
            this.Spinner5 = new SharedControls.SpinnerWithUnits();
            this.Label6 = new System.Windows.Forms.Label();
            this.Spinner6 = new SharedControls.SpinnerWithUnits();
            this.Label7 = new System.Windows.Forms.Label();
            this.Spinner7 = new SharedControls.SpinnerWithUnits();
            this.SuspendLayout();
            // 
            // ButtonDefault
            // 
            this.ButtonDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonDefault.Location = new System.Drawing.Point(11, 322);
            this.ButtonDefault.Name = "ButtonDefault";
            this.ButtonDefault.Size = new System.Drawing.Size(104, 23);
            this.ButtonDefault.TabIndex = 8;
            this.ButtonDefault.Text = "Default";
            this.ButtonDefault.Click += new System.EventHandler(this.ButtonDefault_Click);
            // 
            // Label0
            // 
            this.Label0.Location = new System.Drawing.Point(8, 8);
            this.Label0.Name = "Label0";
            this.Label0.Size = new System.Drawing.Size(128, 20);
            this.Label0.TabIndex = 0;
            this.Label0.Text = "Polling Rate at Level 0:";
            this.Label0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Spinner0
            // 
            this.Spinner0.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Spinner0.Location = new System.Drawing.Point(136, 8);
            this.Spinner0.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Spinner0.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Spinner0.Multiplier = new decimal(new int[] {
            655,
            0,
            0,
            65536});
            this.Spinner0.Name = "Spinner0";
            this.Spinner0.Size = new System.Drawing.Size(288, 21);
            this.Spinner0.TabIndex = 0;
            this.Spinner0.UnitsLabel = " x 65.5us = $total:1 us";
            this.Spinner0.UnitsLabelWidth = 150;
            this.Spinner0.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.Spinner0.ValueChanged += new System.EventHandler(this.Spinner0_ValueChanged);
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(8, 54);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(128, 20);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Polling Rate at Level 2:";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Spinner2
            // 
            this.Spinner2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Spinner2.Location = new System.Drawing.Point(136, 54);
            this.Spinner2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Spinner2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Spinner2.Multiplier = new decimal(new int[] {
            655,
            0,
            0,
            65536});
            this.Spinner2.Name = "Spinner2";
            this.Spinner2.Size = new System.Drawing.Size(288, 21);
            this.Spinner2.TabIndex = 2;
            this.Spinner2.UnitsLabel = " x 65.5us = $total:1 us";
            this.Spinner2.UnitsLabelWidth = 150;
            this.Spinner2.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.Spinner2.ValueChanged += new System.EventHandler(this.Spinner2_ValueChanged);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(8, 31);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(128, 20);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Polling Rate at Level 1:";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Spinner1
            // 
            this.Spinner1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Spinner1.Location = new System.Drawing.Point(136, 31);
            this.Spinner1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Spinner1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Spinner1.Multiplier = new decimal(new int[] {
            655,
            0,
            0,
            65536});
            this.Spinner1.Name = "Spinner1";
            this.Spinner1.Size = new System.Drawing.Size(288, 21);
            this.Spinner1.TabIndex = 1;
            this.Spinner1.UnitsLabel = " x 65.5us = $total:1 us";
            this.Spinner1.UnitsLabelWidth = 150;
            this.Spinner1.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.Spinner1.ValueChanged += new System.EventHandler(this.Spinner1_ValueChanged);
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(8, 77);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(128, 20);
            this.Label3.TabIndex = 0;
            this.Label3.Text = "Polling Rate at Level 3:";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Spinner3
            // 
            this.Spinner3.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Spinner3.Location = new System.Drawing.Point(136, 77);
            this.Spinner3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Spinner3.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Spinner3.Multiplier = new decimal(new int[] {
            655,
            0,
            0,
            65536});
            this.Spinner3.Name = "Spinner3";
            this.Spinner3.Size = new System.Drawing.Size(288, 21);
            this.Spinner3.TabIndex = 3;
            this.Spinner3.UnitsLabel = " x 65.5us = $total:1 us";
            this.Spinner3.UnitsLabelWidth = 150;
            this.Spinner3.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Spinner3.ValueChanged += new System.EventHandler(this.Spinner3_ValueChanged);
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(8, 100);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(128, 20);
            this.Label4.TabIndex = 0;
            this.Label4.Text = "Polling Rate at Level 4:";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Spinner4
            // 
            this.Spinner4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Spinner4.Location = new System.Drawing.Point(136, 100);
            this.Spinner4.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Spinner4.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Spinner4.Multiplier = new decimal(new int[] {
            655,
            0,
            0,
            65536});
            this.Spinner4.Name = "Spinner4";
            this.Spinner4.Size = new System.Drawing.Size(288, 21);
            this.Spinner4.TabIndex = 4;
            this.Spinner4.UnitsLabel = " x 65.5us = $total:1 us";
            this.Spinner4.UnitsLabelWidth = 150;
            this.Spinner4.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Spinner4.ValueChanged += new System.EventHandler(this.Spinner4_ValueChanged);
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(8, 123);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(128, 20);
            this.Label5.TabIndex = 0;
            this.Label5.Text = "Polling Rate at Level 5:";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Spinner5
            // 
            this.Spinner5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Spinner5.Location = new System.Drawing.Point(136, 123);
            this.Spinner5.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Spinner5.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Spinner5.Multiplier = new decimal(new int[] {
            655,
            0,
            0,
            65536});
            this.Spinner5.Name = "Spinner5";
            this.Spinner5.Size = new System.Drawing.Size(288, 21);
            this.Spinner5.TabIndex = 5;
            this.Spinner5.UnitsLabel = " x 65.5us = $total:1 us";
            this.Spinner5.UnitsLabelWidth = 150;
            this.Spinner5.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Spinner5.ValueChanged += new System.EventHandler(this.Spinner5_ValueChanged);
            // 
            // Label6
            // 
            this.Label6.Location = new System.Drawing.Point(8, 146);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(128, 20);
            this.Label6.TabIndex = 0;
            this.Label6.Text = "Polling Rate at Level 6:";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Spinner6
            // 
            this.Spinner6.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Spinner6.Location = new System.Drawing.Point(136, 146);
            this.Spinner6.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Spinner6.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Spinner6.Multiplier = new decimal(new int[] {
            655,
            0,
            0,
            65536});
            this.Spinner6.Name = "Spinner6";
            this.Spinner6.Size = new System.Drawing.Size(288, 21);
            this.Spinner6.TabIndex = 6;
            this.Spinner6.UnitsLabel = " x 65.5us = $total:1 us";
            this.Spinner6.UnitsLabelWidth = 150;
            this.Spinner6.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Spinner6.ValueChanged += new System.EventHandler(this.Spinner6_ValueChanged);
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(8, 169);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(128, 20);
            this.Label7.TabIndex = 0;
            this.Label7.Text = "Polling Rate at Level 7:";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Spinner7
            // 
            this.Spinner7.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Spinner7.Location = new System.Drawing.Point(136, 169);
            this.Spinner7.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Spinner7.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Spinner7.Multiplier = new decimal(new int[] {
            655,
            0,
            0,
            65536});
            this.Spinner7.Name = "Spinner7";
            this.Spinner7.Size = new System.Drawing.Size(288, 21);
            this.Spinner7.TabIndex = 7;
            this.Spinner7.UnitsLabel = " x 65.5us = $total:1 us";
            this.Spinner7.UnitsLabelWidth = 150;
            this.Spinner7.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Spinner7.ValueChanged += new System.EventHandler(this.Spinner7_ValueChanged);
            // 
            // OltPollingRatePanel
            // 
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.Spinner7);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.Spinner6);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.Spinner5);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Spinner4);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Spinner3);
            this.Controls.Add(this.Label0);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Spinner2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Spinner1);
            this.Controls.Add(this.Spinner0);
            this.Controls.Add(this.ButtonDefault);
            this.Name = "OltPollingRatePanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);

        }
        #endregion //Widget Setup

        #region Properties and Templates

        /// <summary>
        /// Both CanApply and CanRevert are fixed at true, so this panel never disables apply or
        /// revert.
        /// </summary>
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
                return _t;
            }
            set
            {
                // A template of any other type leaves _t null, and RevertWidgets then does
                // nothing.
                _t = value as OltDbaPollingRateTemplate;
            }
        }

        #endregion //Properties and Templates

        #region IPanelAPI

        public override void RevertWidgets()
        {
            // With no template there is nothing to show, so the call returns before any Invoke.
            if (null == _t)
                return;

            // RevertWidgets may be called from a thread other than the UI thread, so the widget
            // writes are marshalled through Invoke.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }
        void RevertWidgetsGui()
        {
            // Setting Value raises ValueChanged; the flag keeps those events from writing the same
            // rates back into the template while the widgets are refreshed.
            _suspendEvents = true;
            // Rates entries are ushort, so each value already lies within the 0..65535 limits the
            // spinners were given.
            Spinner0.Value = _t.Rates[0];
            Spinner1.Value = _t.Rates[1];
            Spinner2.Value = _t.Rates[2];
            Spinner3.Value = _t.Rates[3];
            Spinner4.Value = _t.Rates[4];
            Spinner5.Value = _t.Rates[5];
            Spinner6.Value = _t.Rates[6];
            Spinner7.Value = _t.Rates[7];
            _suspendEvents = false;
        }

        /// <summary>
        /// Only a dirty template is reverted, so unchanged data is not reloaded each time the view
        /// opens.
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();

            //Revert our data
            if (null != _t)
                RevertIfDirty();
        }

        /// <summary>
        /// After the base apply, the widgets are refreshed from the template so they show what was
        /// applied.
        /// </summary>
        public override void DoApply()
        {
            base.DoApply();

            DoRevert();
        }

        #endregion //IPanelAPI


        #region Callbacks
        private void Spinner0_ValueChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            // Each edit lands in the template immediately; nothing is buffered until apply.
            _t.Rates[0] = (ushort)Spinner0.Value;
        }

        /// <summary>
        /// Each spinner is limited to 0..65535, so the cast to ushort always fits. The multiplier
        /// decimal has scale 1, so 655 reads as 65.5; the label then shows 15 x 65.5 = 982.5 us for
        /// the level 0 default.
        /// </summary>
        private void Spinner1_ValueChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            _t.Rates[1] = (ushort)Spinner1.Value;
        }

        private void Spinner2_ValueChanged(object pSender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            _t.Rates[2] = (ushort)Spinner2.Value;
        }

        private void Spinner3_ValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            _t.Rates[3] = (ushort)Spinner3.Value;
        }

        private void Spinner4_ValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            _t.Rates[4] = (ushort)Spinner4.Value;
        }

        private void Spinner5_ValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            _t.Rates[5] = (ushort)Spinner5.Value;
        }

        private void Spinner6_ValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            _t.Rates[6] = (ushort)Spinner6.Value;
        }

        private void Spinner7_ValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
                return;

            _t.Rates[7] = (ushort)Spinner7.Value;
        }

        /// <summary>
        /// The defaults go straight into the template, then RevertWidgets copies them into the
        /// spinners with events suspended. These values match the designer defaults for each level.
        /// </summary>
        private void ButtonDefault_Click(object pSender, EventArgs e)
        {
            // Writing the array raises no spinner events, so the widgets show the old rates until
            // the refresh below; level 1's default of 30 then shows as 30 x 65.5 = 1965 us.
            _t.Rates[0] = 15;
            _t.Rates[1] = 30;
            _t.Rates[2] = 60;
            _t.Rates[3] = 0;
            _t.Rates[4] = 0;
            _t.Rates[5] = 0;
            _t.Rates[6] = 0;
            _t.Rates[7] = 0;

            RevertWidgets();
        }
        #endregion 
    }
}
