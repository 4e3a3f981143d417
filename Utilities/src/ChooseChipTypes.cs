/*
 * A user control that edits an enum value as a set of bit flags. Each nonzero enum value gets a
 * check box tagged with that value. Ticking or clearing a box sets or clears its bits in the
 * current value, then every box is re-synced from that value. FlagsChanged is raised on every
 * re-sync, including after EnumValue is set in code. EnumChanged is raised only when a box is
 * toggled.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Utilities
{
    public class ChooseChipTypes : UserControl
    {
        /// <summary>
        /// Enum used until another type is given; it has no zero member, so the starting value is a
        /// bare 0.
        /// </summary>
        public enum DefaultEnumForChooser
        {
            Off = 1,
            On = 2
        }
        System.ComponentModel.Container components = null;

        public ChooseChipTypes()
        {
            InitializeComponent();

            this.myEnumType = typeof(DefaultEnumForChooser);
            // Enum.Parse accepts a numeric string, so the value starts at 0 (no flags) even when
            // the enum defines no 0 member.
            currentV = Enum.Parse(myEnumType, "0");
          SetupForm();
        }

        public ChooseChipTypes(Type enumType)
        {
            InitializeComponent();

            this.myEnumType = enumType;
            currentV = Enum.Parse(myEnumType, "0");
            SetupForm();
        }

        /// <summary>
        /// Drops the old boxes before the new enum's boxes are built, and resets the value to 0
        /// without raising either event.
        /// </summary>
        public void SetEnumType(Type enumType)
        {
            this.checks.Clear();
            grpAll.Controls.Clear();
            
            this.myEnumType = enumType;
            currentV = Enum.Parse(myEnumType, "0");
            SetupForm();
        }

        /// <summary>
        /// Values that convert to 0 get no box, since they have no bits to toggle. Enum values must
        /// fit in an Int32 for Convert.ToInt32 to succeed here and in the handlers.
        /// </summary>
        void SetupForm()
        {
            CheckBox temp;
            foreach (object e in Enum.GetValues(myEnumType))
            {
                if (Convert.ToInt32(e) != 0)
                {
                    temp = new CheckBox();
                    temp.Text = e.ToString();
                    temp.Checked = false;
                    temp.Width = this.Width;
                    temp.Tag = e;
                    temp.CheckedChanged += new EventHandler(this.cx_CheckedChanged);
                    checks.Add(temp);
                    this.grpAll.Controls.Add(temp);
                }
            }

            ArrangeBoxes();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        System.Type myEnumType;
        #region Comoponent Designer generated code
		private System.Windows.Forms.GroupBox grpAll;
        
		#endregion

        private void InitializeComponent()
        {
            this.grpAll = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // grpAll
            // 
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Location = new System.Drawing.Point(0, 0);
            this.grpAll.Name = "grpAll";
            this.grpAll.Size = new System.Drawing.Size(240, 150);
            this.grpAll.TabIndex = 0;
            this.grpAll.TabStop = false;
            this.grpAll.Text = "Group Text";
            // 
            // ChooseChipTypes
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.grpAll);
            this.Name = "ChooseChipTypes";
            this.Size = new System.Drawing.Size(240, 150);
            this.Load += new System.EventHandler(this.ChooseChipTypes_Load);
            this.Resize += new System.EventHandler(this.ChooseChipTypes_Resize);
            this.ResumeLayout(false);

        }
        public event EventHandler FlagsChanged;
        private void ChooseChipTypes_Load(object sender, EventArgs e)
        {
        }

        object currentV;
        ArrayList checks = new ArrayList();
        /// <summary>
        /// The setter stores the value without checking its type and refreshes the boxes, which
        /// raises FlagsChanged but not EnumChanged.
        /// </summary>
        public object EnumValue
        {
            get { return currentV; } 
            set {
                currentV = value;    
                CurrentVToChecks();
                }
        }
       public event System.EventHandler EnumChanged;
        /// <summary>
        /// The control's Text is the group box caption.
        /// </summary>
        public override string Text
        {
            get { return grpAll.Text; }
            set { grpAll.Text = value; }
        }

        /// <summary>
        /// Lays the boxes out in columns 16 pixels apart, starting a new column 145 pixels to the
        /// right when the next box would pass the group's bottom. At the designed height of 150,
        /// eight boxes fit per column: after the eighth box the next row starts at 143, and 143 +
        /// 16 &gt; 150.
        /// </summary>
        private void ArrangeBoxes()
        {
            int count = 15;
            int column = 5;
            foreach (CheckBox c in checks)
            {
                c.Left = column;
                c.Height = 16;
                c.Width = 140;
                c.Top = count;
                count += c.Height;
                if (count + c.Height > this.grpAll.Height)
                {
                    count = 15;
                    column += 5 + c.Width;
                }
            }
        }


        /// <summary>
        /// The handler is detached while each box's state is set, so setting CheckState does not
        /// re-enter cx_CheckedChanged. A box is Checked when all its tag bits are in the value, and
        /// Indeterminate when only some are: with tag 3 and value 1 the box is Indeterminate.
        /// </summary>
        private void CurrentVToChecks()
        {
            object tag;
            foreach (CheckBox c in checks)
            {
                tag = c.Tag;
                c.CheckedChanged -= new EventHandler(cx_CheckedChanged);
                   if ((Convert.ToInt32(tag) & Convert.ToInt32(currentV)) == Convert.ToInt32(tag))
                       c.CheckState = CheckState.Checked;
                   else if ((Convert.ToInt32(tag) & Convert.ToInt32(currentV)) != 0)
                       c.CheckState = CheckState.Indeterminate;
                   else c.CheckState = CheckState.Unchecked;
                c.CheckedChanged += new EventHandler(cx_CheckedChanged);
            }

           if (FlagsChanged != null)
                FlagsChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Ors in or masks out the toggled box's bits, then re-syncs all boxes, because boxes whose
        /// tags share bits (such as combined flags) change as well.
        /// </summary>
        private void cx_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cx = (CheckBox)sender;
            if (cx.Checked)
                currentV = Enum.Parse(myEnumType, (Convert.ToInt32(currentV) | Convert.ToInt32(cx.Tag)).ToString());
            else
                currentV = Enum.Parse(myEnumType, (Convert.ToInt32(currentV) & ~Convert.ToInt32(cx.Tag)).ToString());
            
               CurrentVToChecks();
            if (this.EnumChanged != null) EnumChanged(this, new EventArgs());
        }

        /// <summary>
        /// The group box fills the control, so a resize changes the height ArrangeBoxes wraps
        /// against.
        /// </summary>
        private void ChooseChipTypes_Resize(object sender, EventArgs e)
        {
            ArrangeBoxes();
        }
    }
}
