/*
 * Shows the seven drop-down weight levels of an OLT device template in spinners and writes each
 * edit straight into the template's Weights array. The template comes from the constructor or the
 * Template setter, and FinishConstruction must run before any revert, since RevertWidgetsGui reads
 * spinner fields that InitializeComponent creates. A revert fills the spinners on the UI thread
 * with suspendEvents raised, and afterwards each spinner's ValueChanged handler copies its value
 * into its own slot. The Default button swaps in the template's default weights and then reverts
 * the widgets.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using PcHostGui.Templates.OLT_Templates;
using SharedControls;

namespace PcHostGui.Panels.OLT_Panels
{
    /// <summary>
    /// Panel for the seven drop-down weight levels of one OLT template; each spinner maps to one
    /// index of template.Weights, Level 1 to index 0.
    /// </summary>
    public class OltDropDownWeightsPanel : TemplatedControl
    {
        private GroupBox grpMain;
        private SpinnerWithUnits spinDd7;
        private SpinnerWithUnits spinDd6;
        private SpinnerWithUnits spinDd5;
        private SpinnerWithUnits spinDd4;
        private SpinnerWithUnits spinDd3;
        private SpinnerWithUnits spinDd2;
        private Button btnDefault;
        private SpinnerWithUnits spinDd1;

        /// <summary>
        /// Shared by the Template property, the revert path and the ValueChanged handlers, which
        /// change it in place before any apply.
        /// </summary>
        private OltDropDownWeightsTemplate template;
        /// <summary>
        /// Set while widgets are filled from the template so the ValueChanged handlers do not write
        /// those same values back and mark it changed.
        /// </summary>
        private bool suspendEvents;
        private IContainer components;

        /// <summary>
        /// Only stores the template; the spinner fields stay null until FinishConstruction builds
        /// the controls.
        /// </summary>
        public OltDropDownWeightsPanel( OltDropDownWeightsTemplate template )
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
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

        public override Templates.DeviceTemplate Template
        {
            get
            {
                return template;
            }
            set
            {
                // The as-cast leaves the field null for any other template type, and RevertWidgets
                // and UserViewStarted then do nothing.
                template = value as OltDropDownWeightsTemplate;
            }
        }

        public override void RevertWidgets()
        {
            // Invoke blocks the caller until RevertWidgetsGui has filled the spinners on the
            // thread that owns the panel's handle.
            if( template != null )
                this.Invoke( new MethodInvoker( RevertWidgetsGui ) );
        }

        /// <summary>
        /// Runs on the UI thread through Invoke; the template must hold at least seven weights or
        /// indexing throws.
        /// </summary>
        private void RevertWidgetsGui()
        {
            // Setting a spinner's Value raises ValueChanged, so the flag must be up before the
            // first assignment and cleared only after the last.
            suspendEvents = true;

            spinDd1.Value = template.Weights[0];
            spinDd2.Value = template.Weights[1];
            spinDd3.Value = template.Weights[2];
            spinDd4.Value = template.Weights[3];
            spinDd5.Value = template.Weights[4];
            spinDd6.Value = template.Weights[5];
            spinDd7.Value = template.Weights[6];

            suspendEvents = false;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            // Reload from the device when the template is dirty or never read, else show it.
            if( template != null )
                RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();
            // Reread the device after applying so the spinners show what it accepted.
            DoRevert();
        }

        /// <summary>
        /// Writes into the template's own array rather than a local copy, so the template holds the
        /// edit as soon as the value changes.
        /// </summary>
        private void spinDd1_ValueChanged( object sender, EventArgs e )
        {
            if( suspendEvents )
                return;

            // Spinners are limited to 0..16383, so the cast to ushort cannot overflow.
            template.Weights[0] = (ushort)spinDd1.Value;
        }

        /// <summary>
        /// Levels 2 to 7 follow the Level 1 pattern, each with its own index; spinDd2, for example,
        /// writes Weights[1].
        /// </summary>
        private void spinDd2_ValueChanged( object sender, EventArgs e )
        {
            if( suspendEvents )
                return;

            template.Weights[1] = (ushort)spinDd2.Value;
        }

        private void spinDd3_ValueChanged( object sender, EventArgs e )
        {
            if( suspendEvents )
                return;

            template.Weights[2] = (ushort)spinDd3.Value;
        }

        private void spinDd4_ValueChanged( object sender, EventArgs e )
        {
            if( suspendEvents )
                return;

            template.Weights[3] = (ushort)spinDd4.Value;
        }

        private void spinDd5_ValueChanged( object sender, EventArgs e )
        {
            if( suspendEvents )
                return;

            template.Weights[4] = (ushort)spinDd5.Value;
        }

        private void spinDd6_ValueChanged( object sender, EventArgs e )
        {
            if( suspendEvents )
                return;

            template.Weights[5] = (ushort)spinDd6.Value;
        }

        private void spinDd7_ValueChanged( object sender, EventArgs e )
        {
            if( suspendEvents )
                return;

            template.Weights[6] = (ushort)spinDd7.Value;
        }

        private void btnDefault_Click( object sender, EventArgs e )
        {
            // Assigns the default array itself, not a copy, so later spinner edits write into
            // whatever DefaultWeights returned.
            template.Weights = template.DefaultWeights;
            // Goes through RevertWidgets so the spinners update with events suspended.
            RevertWidgets();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Each spinner allows 0 to 16383 in steps of 1, and the labels are locals, so only the
        /// spinners and the button stay reachable. Tab order runs from Level 1 at index 0 down to
        /// Level 7 at index 6, with Default at 7.
        /// </summary>
        private void InitializeComponent()
        {
            grpMain = new System.Windows.Forms.GroupBox();
            spinDd7 = new SharedControls.SpinnerWithUnits();
            spinDd6 = new SharedControls.SpinnerWithUnits();
            spinDd5 = new SharedControls.SpinnerWithUnits();
            spinDd4 = new SharedControls.SpinnerWithUnits();
            spinDd3 = new SharedControls.SpinnerWithUnits();
            spinDd2 = new SharedControls.SpinnerWithUnits();
            btnDefault = new System.Windows.Forms.Button();
            spinDd1 = new SharedControls.SpinnerWithUnits();
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            grpMain.SuspendLayout();
            SuspendLayout();
            // 
            // grpMain
            // 
            grpMain.Controls.Add(label);
            grpMain.Controls.Add(spinDd7);
            grpMain.Controls.Add(label2);
            grpMain.Controls.Add(spinDd6);
            grpMain.Controls.Add(label3);
            grpMain.Controls.Add(spinDd5);
            grpMain.Controls.Add(label4);
            grpMain.Controls.Add(spinDd4);
            grpMain.Controls.Add(label5);
            grpMain.Controls.Add(spinDd3);
            grpMain.Controls.Add(label6);
            grpMain.Controls.Add(spinDd2);
            grpMain.Controls.Add(btnDefault);
            grpMain.Controls.Add(label7);
            grpMain.Controls.Add(spinDd1);
            grpMain.Location = new System.Drawing.Point(7, 7);
            grpMain.Name = "grpMain";
            grpMain.Size = new System.Drawing.Size(232, 222);
            grpMain.TabIndex = 0;
            grpMain.TabStop = false;
            grpMain.Text = "Drop-Down Weights";
            // 
            // label
            // 
            label.Location = new System.Drawing.Point(8, 162);
            label.Name = "lblDd7";
            label.Size = new System.Drawing.Size(88, 20);
            label.TabIndex = 0;
            label.Text = "Level 7:";
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinDd7
            // 
            spinDd7.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            spinDd7.Location = new System.Drawing.Point(96, 162);
            spinDd7.Maximum = new decimal(new int[] { 16383, 0, 0, 0 });
            spinDd7.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            spinDd7.Multiplier = new decimal(new int[] { 10, 0, 0, 65536 });
            spinDd7.Name = "spinDd7";
            spinDd7.Size = new System.Drawing.Size(120, 21);
            spinDd7.TabIndex = 6;
            spinDd7.UnitsLabelWidth = 0;
            spinDd7.Value = new decimal(new int[] { 0, 0, 0, 0 });
            spinDd7.ValueChanged += new System.EventHandler(spinDd7_ValueChanged);
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(8, 139);
            label2.Name = "lblDd6";
            label2.Size = new System.Drawing.Size(88, 20);
            label2.TabIndex = 0;
            label2.Text = "Level 6:";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinDd6
            // 
            spinDd6.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            spinDd6.Location = new System.Drawing.Point(96, 139);
            spinDd6.Maximum = new decimal(new int[] { 16383, 0, 0, 0 });
            spinDd6.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            spinDd6.Multiplier = new decimal(new int[] { 10, 0, 0, 65536 });
            spinDd6.Name = "spinDd6";
            spinDd6.Size = new System.Drawing.Size(120, 21);
            spinDd6.TabIndex = 5;
            spinDd6.UnitsLabelWidth = 0;
            spinDd6.Value = new decimal(new int[] { 0, 0, 0, 0 });
            spinDd6.ValueChanged += new System.EventHandler(spinDd6_ValueChanged);
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(8, 116);
            label3.Name = "lblDd5";
            label3.Size = new System.Drawing.Size(88, 20);
            label3.TabIndex = 0;
            label3.Text = "Level 5:";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinDd5
            // 
            spinDd5.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            spinDd5.Location = new System.Drawing.Point(96, 116);
            spinDd5.Maximum = new decimal(new int[] { 16383, 0, 0, 0 });
            spinDd5.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            spinDd5.Multiplier = new decimal(new int[] { 10, 0, 0, 65536 });
            spinDd5.Name = "spinDd5";
            spinDd5.Size = new System.Drawing.Size(120, 21);
            spinDd5.TabIndex = 4;
            spinDd5.UnitsLabelWidth = 0;
            spinDd5.Value = new decimal(new int[] { 0, 0, 0, 0 });
            spinDd5.ValueChanged += new System.EventHandler(spinDd5_ValueChanged);
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(8, 93);
            label4.Name = "lblDd4";
            label4.Size = new System.Drawing.Size(88, 20);
            label4.TabIndex = 0;
            label4.Text = "Level 4:";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinDd4
            // 
            spinDd4.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            spinDd4.Location = new System.Drawing.Point(96, 93);
            spinDd4.Maximum = new decimal(new int[] { 16383, 0, 0, 0 });
            spinDd4.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            spinDd4.Multiplier = new decimal(new int[] { 10, 0, 0, 65536 });
            spinDd4.Name = "spinDd4";
            spinDd4.Size = new System.Drawing.Size(120, 21);
            spinDd4.TabIndex = 3;
            spinDd4.UnitsLabelWidth = 0;
            spinDd4.Value = new decimal(new int[] { 0, 0, 0, 0 });
            spinDd4.ValueChanged += new System.EventHandler(spinDd4_ValueChanged);
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(8, 70);
            label5.Name = "lblDd3";
            label5.Size = new System.Drawing.Size(88, 20);
            label5.TabIndex = 0;
            label5.Text = "Level 3:";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinDd3
            // 
            spinDd3.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            spinDd3.Location = new System.Drawing.Point(96, 70);
            spinDd3.Maximum = new decimal(new int[] { 16383, 0, 0, 0 });
            spinDd3.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            spinDd3.Multiplier = new decimal(new int[] { 10, 0, 0, 65536 });
            spinDd3.Name = "spinDd3";
            spinDd3.Size = new System.Drawing.Size(120, 21);
            spinDd3.TabIndex = 2;
            spinDd3.UnitsLabelWidth = 0;
            spinDd3.Value = new decimal(new int[] { 0, 0, 0, 0 });
            spinDd3.ValueChanged += new System.EventHandler(spinDd3_ValueChanged);
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(8, 47);
            label6.Name = "lblDd2";
            label6.Size = new System.Drawing.Size(88, 20);
            label6.TabIndex = 0;
            label6.Text = "Level 2:";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinDd2
            // 
            spinDd2.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            spinDd2.Location = new System.Drawing.Point(96, 47);
            spinDd2.Maximum = new decimal(new int[] { 16383, 0, 0, 0 });
            spinDd2.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            spinDd2.Multiplier = new decimal(new int[] { 10, 0, 0, 65536 });
            spinDd2.Name = "spinDd2";
            spinDd2.Size = new System.Drawing.Size(120, 21);
            spinDd2.TabIndex = 1;
            spinDd2.UnitsLabelWidth = 0;
            spinDd2.Value = new decimal(new int[] { 0, 0, 0, 0 });
            spinDd2.ValueChanged += new System.EventHandler(spinDd2_ValueChanged);
            // 
            // btnDefault
            // 
            btnDefault.Location = new System.Drawing.Point(11, 188);
            btnDefault.Name = "btnDefault";
            btnDefault.Size = new System.Drawing.Size(104, 23);
            btnDefault.TabIndex = 7;
            btnDefault.Text = "Default";
            btnDefault.Click += new System.EventHandler(btnDefault_Click);
            // 
            // label7
            // 
            label7.Location = new System.Drawing.Point(8, 24);
            label7.Name = "lblDd1";
            label7.Size = new System.Drawing.Size(88, 20);
            label7.TabIndex = 0;
            label7.Text = "Level 1:";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinDd1
            // 
            spinDd1.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            spinDd1.Location = new System.Drawing.Point(96, 24);
            spinDd1.Maximum = new decimal(new int[] { 16383, 0, 0, 0 });
            spinDd1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            spinDd1.Multiplier = new decimal(new int[] { 10, 0, 0, 65536 });
            spinDd1.Name = "spinDd1";
            spinDd1.Size = new System.Drawing.Size(120, 21);
            spinDd1.TabIndex = 0;
            spinDd1.UnitsLabelWidth = 0;
            spinDd1.Value = new decimal(new int[] { 0, 0, 0, 0 });
            spinDd1.ValueChanged += new System.EventHandler(spinDd1_ValueChanged);
            // 
            // OltDropDownWeightsPanel
            // 
            Controls.Add(grpMain);
            Name = "OltDropDownWeightsPanel";
            Padding = new System.Windows.Forms.Padding(4);
            Size = new System.Drawing.Size(496, 352);
            grpMain.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
