/*
 * A labelled single-line editor for one floating-point field. It shows a label beside a
 * FloatingPointInputBox and raises ValueChanged on every text change. The value can be read or set
 * as a float, or as a ulong through GenFunctions conversions. That ulong form is what the
 * constructor loads from the node's Default or Value array.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PersonalityEditor
{
    public class TkFieldFloatingPoint : UserControl
    {
        #region Variables
        public event Utilities.ValueChangedHandler ValueChanged;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelMain;
        private SharedControls.FloatingPointInputBox txtMain;
        #endregion

        #region Properties
        /// <summary>
        /// Converts through ValueAsFloat, so the box always holds the float and the ulong form is
        /// computed on each access.
        /// </summary>
        public ulong ValueAsUlong
        {
            get
            {
                return GenFunctions.FloatToUlong(ValueAsFloat);
            }
            set
            {
                ValueAsFloat = GenFunctions.UlongToFloat(value);
            }
        }

        public float ValueAsFloat
        {
            get
            {
                return txtMain.Value;
            }
            set
            {
                txtMain.Value = value;
            }
        }

        /// <summary>
        /// Read-only is expressed by disabling the input box, so the getter reports the inverse of
        /// its Enabled state.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return !txtMain.Enabled;
            }
            set
            {
                txtMain.Enabled = !value;
            }
        }
        #endregion

        #region Constructor

        public TkFieldFloatingPoint(PersNodeField pNode, int pLabelWidth)
            : this(pNode, pLabelWidth, false)
        {
        }

        /// <summary>
        /// Stores the node in Tag, so handlers can find which field changed.
        /// </summary>
        public TkFieldFloatingPoint(PersNodeField pNode, int pLabelWidth, bool pEditDefault)
        {
            InitializeComponent();

            this.Tag = pNode;
            LabelMain.Text = pNode.Name;

            LabelMain.Width = pLabelWidth;
            // The label starts at x=0, so its right edge equals its width. With pLabelWidth 150
            // and the designer width of 280, the box spans x=150 to 280, 130 pixels wide.
            txtMain.Left = LabelMain.Right;
            txtMain.Width = this.Width - txtMain.Left;

            // Only the first element of Default or Value is shown.
            if (pEditDefault)
            {
                ValueAsUlong = pNode.Default[0];
            }
            else
            {
                ValueAsUlong = pNode.Value[0];
            }
        }

        /// <summary>
        /// Lays out the same way but sets no Tag and no value, leaving the box at its initial
        /// state.
        /// </summary>
        public TkFieldFloatingPoint(String pMessage, int pLabelWidth)
        {
            InitializeComponent();

            LabelMain.Text = pMessage;

            LabelMain.Width = pLabelWidth;
            txtMain.Left = LabelMain.Right;
            txtMain.Width = this.Width - txtMain.Left;
        }
        #endregion

        #region Events
        /// <summary>
        /// Passes the control itself, not the node, as the sender argument.
        /// </summary>
        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this);
            }
        }

        private void LabelMain_Click(Object pSender, EventArgs e)
        {
            txtMain.Focus();
        }

        /// <summary>
        /// Fires on each text edit, not only on committed values, so listeners see intermediate
        /// input.
        /// </summary>
        private void txtMain_TextChanged(object sender, EventArgs e)
        {
            OnValueChanged();
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.LabelMain = new System.Windows.Forms.Label();
            this.txtMain = new SharedControls.FloatingPointInputBox();
            this.SuspendLayout();
            // 
            // LabelMain
            // 
            this.LabelMain.Location = new System.Drawing.Point(0, 0);
            this.LabelMain.Name = "LabelMain";
            this.LabelMain.Size = new System.Drawing.Size(104, 21);
            this.LabelMain.TabIndex = 5;
            this.LabelMain.Text = "SelectionName:";
            this.LabelMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelMain.Click += new System.EventHandler(this.LabelMain_Click);
            // 
            // txtMain
            // 
            this.txtMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMain.Location = new System.Drawing.Point(104, 0);
            this.txtMain.Name = "txtMain";
            this.txtMain.Size = new System.Drawing.Size(176, 20);
            this.txtMain.TabIndex = 0;
            this.txtMain.TextChanged += new System.EventHandler(this.txtMain_TextChanged);
            // 
            // TkFieldFloatingPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.txtMain);
            this.Controls.Add(this.LabelMain);
            this.Name = "TkFieldFloatingPoint";
            this.Size = new System.Drawing.Size(280, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
