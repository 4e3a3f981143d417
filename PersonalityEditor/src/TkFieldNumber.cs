/*
 * Shows a label and a numeric spinner that edit one number: either a PersNodeField's value or
 * default, or a range supplied by the caller. Both constructors set the spinner's range, increment
 * and hex display before any value, then place the spinner between the label and the Hex check
 * box. Value carries the number as a ulong, whose bits are read as a long in signed mode. Every
 * spinner change is passed on through the ValueChanged event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Utilities;

namespace PersonalityEditor
{
    public class TkFieldNumber : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label LabelMain;
        private System.ComponentModel.Container components;
        private System.Windows.Forms.CheckBox CheckBoxHex;
        private bool _hex;
        private bool _signed;
        private NumericSpinner NumMain;
        private ValueChangedHandler _valueChanged;
        public event ValueChangedHandler ValueChanged
        {
            // Synchronized makes add and remove lock the instance, so concurrent subscriptions
            // don't lose handlers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _valueChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _valueChanged -= value;
            }
        }


        public ulong Value
        {
            get
            {
                // Signed values round-trip through long, so -1 comes back as 0xFFFFFFFFFFFFFFFF;
                // unsigned values convert directly.
                return _signed ? (ulong)(long)NumMain.Value : (ulong)NumMain.Value;
            }
            set
            {
                // Reverses the getter, so in signed mode 0xFFFFFFFFFFFFFFFF becomes -1.
                // Out-of-range results are clamped rather than rejected: with a Maximum of 255, a
                // value of 300 is stored as 255.
                decimal v = _signed ? (decimal)(long)value : (decimal)value;
                if (v < NumMain.Minimum)
                {
                    v = NumMain.Minimum;
                }
                if (v > NumMain.Maximum)
                {
                    v = NumMain.Maximum;
                }
                NumMain.Value = v;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return !NumMain.Enabled;
            }
            set
            {
                NumMain.Enabled = !value;
            }
        }
        public TkFieldNumber(PersNodeField pNode, int pLabelWidth)
            : this(pNode, pLabelWidth, false)
        {
        }

        public TkFieldNumber(PersNodeField pNode, int pLabelWidth, bool pEditDefault)
        {
            this.InitializeComponent();
            this.Tag = pNode;
            PersNodeField lined = pNode.LinkedNode;
            // A linked node's selector takes precedence over the node's own.
            Selector sel = lined == null ? pNode.Selector : lined.Selector;

            // Any selector that isn't a SelectorSignedNumber must be a SelectorNumber, or the cast
            // below throws.
            _signed = sel is SelectorSignedNumber;
            if (_signed)
            {
                _hex = false;
                this.NumMain.Minimum = ((SelectorSignedNumber)sel).Min;
                this.NumMain.Maximum = ((SelectorSignedNumber)sel).Max;
                this.NumMain.Increment = ((SelectorSignedNumber)sel).Increment;
            }
            else
            {
                _hex = ((SelectorNumber)sel).Hexadecimal;
                this.NumMain.Minimum = ((SelectorNumber)sel).Min;
                // Unsigned maxima are also capped by util.MaxValueForBits for the field's NumBits;
                // the signed branch has no such cap.
                this.NumMain.Maximum = Math.Min(((SelectorNumber)sel).Max, util.MaxValueForBits(pNode.NumBits));
                this.NumMain.Increment = ((SelectorNumber)sel).Increment;
            }

            this.NumMain.Hexadecimal = _hex;
            this.CheckBoxHex.Checked = _hex;
            this.CheckBoxHex.Visible = !_signed;
            this.LabelMain.Text = pNode.Name;
            this.LabelMain.Width = pLabelWidth;

            this.NumMain.Left = this.LabelMain.Right;
            // Without the hex box, the spinner runs to the control's right edge. With the designer
            // width of 280 and a label width of 104, a signed spinner is 176 wide, and an unsigned
            // one is 133 wide and ends at the box's left edge of 237.
            this.NumMain.Width = _signed ? this.Width - this.NumMain.Left : this.CheckBoxHex.Left - this.NumMain.Left;

            // Runs after the range is set, so the value is clamped to it. No handler is subscribed
            // yet, so the ValueChanged this triggers reaches no one.
            if (pEditDefault)
            {
                Value = pNode.Default[0]; //numbers are 1-dimensional
            }
            else
            {
                Value = pNode.Value[0]; //numbers are 1-dimensional
            }
        }

        public TkFieldNumber(string pMessage, int pLabelWidth, ulong pMin, ulong pMax, ulong pInc, bool pHex, bool pSigned)
        {
            this.InitializeComponent();
            _hex = pHex;
            _signed = pSigned;
            if (_signed)
            {
                // Signed ranges reinterpret the bits of the ulong arguments as long, so a pMin of
                // 0xFFFFFFFFFFFFFF80 becomes -128.
                this.NumMain.Minimum = (decimal)(long)pMin;
                this.NumMain.Maximum = (decimal)(long)pMax;
                this.NumMain.Increment = (decimal)(long)pInc;
            }
            else
            {
                this.NumMain.Minimum = (decimal)pMin;
                this.NumMain.Maximum = (decimal)pMax;
                this.NumMain.Increment = (decimal)pInc;
            }

            this.NumMain.Hexadecimal = _hex;
            this.CheckBoxHex.Checked = _hex;
            this.CheckBoxHex.Visible = !_signed;            
            this.LabelMain.Text = pMessage;
            this.LabelMain.Width = pLabelWidth;
            
            this.NumMain.Left = this.LabelMain.Right;
            this.NumMain.Width = _signed ? this.Width - this.NumMain.Left : this.CheckBoxHex.Left - this.NumMain.Left;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool pDisposing)
        {
            if (pDisposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(pDisposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelMain = new System.Windows.Forms.Label();
            this.CheckBoxHex = new System.Windows.Forms.CheckBox();
            this.NumMain = new Utilities.NumericSpinner();
            ((System.ComponentModel.ISupportInitialize)(this.NumMain)).BeginInit();
            this.SuspendLayout();

            //LabelMain
            this.LabelMain.Location = new System.Drawing.Point(0, 0);
            this.LabelMain.Name = "LabelMain";
            this.LabelMain.Size = new System.Drawing.Size(104, 21);
            this.LabelMain.TabIndex = 0;
            this.LabelMain.Text = "SelectionName:";
            this.LabelMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelMain.Click += new EventHandler(LabelMain_Click);

            //CheckBoxHex
            this.CheckBoxHex.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.CheckBoxHex.CheckAlign = ContentAlignment.MiddleRight;
            this.CheckBoxHex.Location = new System.Drawing.Point(237, 0);
            this.CheckBoxHex.Name = "CheckBoxHex";
            this.CheckBoxHex.Size = new System.Drawing.Size(43, 21);
            this.CheckBoxHex.TabIndex = 3;
            this.CheckBoxHex.Text = "Hex";
            this.CheckBoxHex.TextAlign = ContentAlignment.MiddleCenter;
            this.CheckBoxHex.CheckedChanged += new EventHandler(CheckBoxHex_CheckedChanged);

            //NumMain
            this.NumMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.NumMain.Location = new System.Drawing.Point(104, 0);
            this.NumMain.Name = "NumMain";
            this.NumMain.Size = new System.Drawing.Size(128, 20);
            this.NumMain.TabIndex = 4;
            this.NumMain.ValueChanged += new EventHandler(NumMain_ValueChanged);

            this.Controls.Add(this.NumMain);
            this.Controls.Add(this.CheckBoxHex);
            this.Controls.Add(this.LabelMain);
            this.Name = "TkFieldNumber";
            this.Size = new System.Drawing.Size(280, 21);
            ((System.ComponentModel.ISupportInitialize)(this.NumMain)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void OnValueChanged()
        {
            if (_valueChanged != null)
            {
                // Passes the control itself, so handlers can read its Value.
                _valueChanged(this);
            }
            
        }

        private void LabelMain_Click(object pSender, EventArgs e)
        {
            //focus passes to main numeric
            NumMain.Focus();
        }

        private void CheckBoxHex_CheckedChanged(object pSender, EventArgs e)
        {
            // Only the display base changes; _hex keeps its constructor value and Value is
            // unaffected.
            NumMain.Hexadecimal = CheckBoxHex.Checked;
        }

        private void NumMain_ValueChanged(object pSender, EventArgs e)
        {
            OnValueChanged();
        }
    } // TkFieldNumber
}
