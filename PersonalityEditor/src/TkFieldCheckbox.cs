/*
 * Shows a label next to a checkbox and maps the checked state to one of two ulong values. The
 * string constructor uses 1 and 0. The node constructors take the pair from the node's selector,
 * or from its linked node's selector if there is one, and then seed the state from the node's
 * first current or default value. Every checked-state change raises ValueChanged with the control
 * as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace PersonalityEditor
{
    public class TkFieldCheckbox : UserControl
    {
        private System.Windows.Forms.CheckBox CheckBoxMain;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Returned by Value when checked.
        /// </summary>
        private ulong _on;
        private ulong _off;
        private System.Windows.Forms.Label LabelMain;

        public event Utilities.ValueChangedHandler ValueChanged;

        public bool Checked
        {
            get
            {
                return CheckBoxMain.Checked;
            }
            set
            {
                CheckBoxMain.Checked = value;
            }
        }

        /// <summary>
        /// Depending on check state, returns the proper value.
        /// </summary>
        public ulong Value
        {
            get
            {
                return Checked ? _on : _off;
            }
            set
            {
                // Any value other than _on unchecks the box, so with on 1 and off 0, setting 5
                // reads back as 0.
                CheckBoxMain.Checked = (value == _on);
            }
        }

        public bool ReadOnly
        {
            get
            {
                // Read-only is the inverse of the checkbox's Enabled flag.
                return !CheckBoxMain.Enabled;
            }
            set
            {
                CheckBoxMain.Enabled = !value;
            }
        }

        public TkFieldCheckbox(string pMessage, int pLabelWidth):base()
        {
            this.InitializeComponent();
            this.LabelMain.Text = pMessage;
            this.LabelMain.Width = pLabelWidth;
            // The label docks left at pLabelWidth, so the checkbox starts right where the label
            // ends.
            this.CheckBoxMain.Left = pLabelWidth;
            _on = 1;
            _off = 0;
        }

        public TkFieldCheckbox(PersNodeField pNode, int pLabelWidth):this(pNode, pLabelWidth, false)
        {
        }

        /// <summary>
        /// pEditDefault picks whether the initial state comes from the node's Default or its
        /// current Value.
        /// </summary>
        public TkFieldCheckbox(PersNodeField pNode, int pLabelWidth, bool pEditDefault)
            : base()
        {
            SelectorCheckbox sel;
            PersNodeField linkedNode;

            this.InitializeComponent();
            this.Tag = pNode;

            //Take the on/off values from the linked node's selector when there is one
            linkedNode = pNode.LinkedNode;
            // The selector must be a SelectorCheckbox, or the cast throws.
            if (linkedNode != null)
                sel = (SelectorCheckbox)linkedNode.Selector;
            else
                sel = (SelectorCheckbox)pNode.Selector;

            this.LabelMain.Text = pNode.Name;
            this.LabelMain.Width = pLabelWidth;
            this.CheckBoxMain.Left = pLabelWidth;

            // These must be set before Value is assigned below, because the Value setter compares
            // against _on.
            _on = sel.OnValue;
            _off = sel.OffValue;

            if (pEditDefault)
            {
                // Only the first element of the array is used.
                this.Value = pNode.Default[0];
            }
            else
            {
                this.Value = pNode.Value[0];
            }
        }
        protected override void Dispose(bool pDisposing)
        {
            if (pDisposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(pDisposing);
        }

        private void InitializeComponent()
        {
            this.CheckBoxMain = new System.Windows.Forms.CheckBox();
            this.LabelMain = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // CheckBoxMain
            // 
            this.CheckBoxMain.Location = new System.Drawing.Point(134, 0);
            this.CheckBoxMain.Name = "CheckBoxMain";
            this.CheckBoxMain.Size = new System.Drawing.Size(16, 21);
            this.CheckBoxMain.TabIndex = 0;
            this.CheckBoxMain.CheckedChanged += new System.EventHandler(this.CheckBoxMain_CheckedChanged);
            // 
            // LabelMain
            // 
            this.LabelMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabelMain.Location = new System.Drawing.Point(0, 0);
            this.LabelMain.Name = "LabelMain";
            this.LabelMain.Size = new System.Drawing.Size(128, 21);
            this.LabelMain.TabIndex = 1;
            this.LabelMain.Text = "SelectionName:";
            this.LabelMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelMain.Click += new System.EventHandler(this.LabelMain_Click);
            // 
            // TkFieldCheckbox
            // 
            this.Controls.Add(this.LabelMain);
            this.Controls.Add(this.CheckBoxMain);
            this.Name = "TkFieldCheckbox";
            this.Size = new System.Drawing.Size(150, 21);
            this.ResumeLayout(false);
        }

        #region Event handling

        private void OnValueChanged()
        {
            // Skips raising when no handler is attached.
            if (ValueChanged != null)
                ValueChanged(this);
        }

        private void LabelMain_Click(object pSender, EventArgs e)
        {
            // Clicking the label focuses the checkbox without toggling it.
            this.CheckBoxMain.Focus();
        }
        private void CheckBoxMain_CheckedChanged(object pSender, EventArgs e)
        {
            this.OnValueChanged();
        }

        #endregion
    }

}
