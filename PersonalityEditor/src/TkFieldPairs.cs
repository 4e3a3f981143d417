/*
 * A Windows Forms control that edits a list of rows, each pairing a free-text option with a number
 * shown in hexadecimal, in two columns that scroll together. The constructor builds the fixed
 * layout and then adds one row per input pair. Add appends a row and Remove drops the last one;
 * both resize the inner panel so the auto-scrolling wrapper can reach every row. The two box lists
 * stay the same length and in row order, which Options and Values depend on, and any edit,
 * addition or removal raises ValueChanged.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utilities;

namespace PersonalityEditor
{
    public class TkFieldPairs : UserControl
    {
        private Container components = null;
        private Button ButtonAdd;
        private Button ButtonRemove;
        private Label LabelMain;
        private Panel PanelRightWrapper;
        private Panel PanelRight;
        private Panel PanelLeft;
        private Panel PanelOptions;
        private Panel PanelValues;
        private Splitter SplitterMain;
        private Label LabelOptions;
        private Label LabelValues;
        private ArrayList _optionBoxes;
        private ArrayList _valueBoxes;
        /// <summary>
        /// Top of the next row to add: it starts at the bottom of the column headers and moves by
        /// 19 pixels for each row added or removed.
        /// </summary>
        private int _currentY;

        public event ValueChangedHandler ValueChanged;

        public string[] Options
        {
            get
            {
                string[] options = new string[_optionBoxes.Count];
                for (int x = 0; x < _optionBoxes.Count; x++)
                {
                    options[x] = ((TextBox)_optionBoxes[x]).Text;
                }
                return options;
            }
        }

        public ulong[] Values
        {
            get
            {
                ulong[] values = new ulong[_valueBoxes.Count];
                for (int x = 0; x < _valueBoxes.Count; x++)
                {
                    // Index x here lines up with Options[x], because rows are always added and
                    // removed in pairs.
                    values[x] = util.Parse(((TextBox)_valueBoxes[x]).Text, true);
                }
                return values;
            }
        }

        public bool ReadOnly
        {
            get
            {
                // Only ButtonAdd is read back, since the setter always changes both buttons and
                // the whole right panel together.
                return !this.ButtonAdd.Enabled;
            }
            set
            {
                this.ButtonAdd.Enabled = !value;
                this.ButtonRemove.Enabled = !value;
                this.PanelRight.Enabled = !value;
            }
        }

        public TkFieldPairs(
            string pMessage,
            int pLabelWidth,
            string[] pOptions,
            ulong[] pValues)
        {
            InitializeComponent();

            this.LabelMain.Text = pMessage;
            this.PanelLeft.Width = pLabelWidth;

            // Initialize our arraylists.
            _optionBoxes = new ArrayList();
            _valueBoxes = new ArrayList();

            _currentY = this.LabelOptions.Bottom;

            // Add the new boxes.
            for (int x = 0; x < pOptions.Length; x++)
            {
                // pValues needs at least as many entries as pOptions, or indexing it throws.
                this.AddNewEntry(pOptions[x], pValues[x]);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LabelMain = new System.Windows.Forms.Label();
            this.ButtonAdd = new System.Windows.Forms.Button();
            this.ButtonRemove = new System.Windows.Forms.Button();
            this.PanelRightWrapper = new System.Windows.Forms.Panel();
            this.PanelRight = new System.Windows.Forms.Panel();
            this.SplitterMain = new System.Windows.Forms.Splitter();
            this.PanelOptions = new System.Windows.Forms.Panel();
            this.LabelOptions = new System.Windows.Forms.Label();
            this.PanelValues = new System.Windows.Forms.Panel();
            this.LabelValues = new System.Windows.Forms.Label();
            this.PanelLeft = new System.Windows.Forms.Panel();
            this.PanelRightWrapper.SuspendLayout();
            this.PanelRight.SuspendLayout();
            this.PanelOptions.SuspendLayout();
            this.PanelValues.SuspendLayout();
            this.PanelLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelMain
            // 
            this.LabelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelMain.Location = new System.Drawing.Point(0, 0);
            this.LabelMain.Name = "LabelMain";
            this.LabelMain.Size = new System.Drawing.Size(128, 21);
            this.LabelMain.TabIndex = 2;
            this.LabelMain.Text = "SelectionName:";
            this.LabelMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelMain.Click += new System.EventHandler(this.LabelMain_Click);
            // 
            // ButtonAdd
            // 
            this.ButtonAdd.Location = new System.Drawing.Point(0, 24);
            this.ButtonAdd.Name = "ButtonAdd";
            this.ButtonAdd.Size = new System.Drawing.Size(64, 24);
            this.ButtonAdd.TabIndex = 0;
            this.ButtonAdd.Text = "Add";
            this.ButtonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // ButtonRemove
            // 
            this.ButtonRemove.Location = new System.Drawing.Point(64, 24);
            this.ButtonRemove.Name = "ButtonRemove";
            this.ButtonRemove.Size = new System.Drawing.Size(64, 24);
            this.ButtonRemove.TabIndex = 1;
            this.ButtonRemove.Text = "Remove";
            this.ButtonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
            // 
            // PanelRightWrapper
            // 
            this.PanelRightWrapper.AutoScroll = true;
            this.PanelRightWrapper.Controls.Add(this.PanelRight);
            this.PanelRightWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelRightWrapper.Location = new System.Drawing.Point(128, 0);
            this.PanelRightWrapper.Name = "PanelRightWrapper";
            this.PanelRightWrapper.Size = new System.Drawing.Size(304, 80);
            this.PanelRightWrapper.TabIndex = 5;
            // 
            // PanelRight
            // 
            this.PanelRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelRight.Controls.Add(this.SplitterMain);
            this.PanelRight.Controls.Add(this.PanelOptions);
            this.PanelRight.Controls.Add(this.PanelValues);
            this.PanelRight.Location = new System.Drawing.Point(0, 0);
            this.PanelRight.Name = "PanelRight";
            this.PanelRight.Size = new System.Drawing.Size(304, 80);
            this.PanelRight.TabIndex = 3;
            // 
            // SplitterMain
            // 
            this.SplitterMain.Dock = System.Windows.Forms.DockStyle.Right;
            this.SplitterMain.Location = new System.Drawing.Point(126, 0);
            this.SplitterMain.Name = "SplitterMain";
            this.SplitterMain.Size = new System.Drawing.Size(2, 80);
            this.SplitterMain.TabIndex = 2;
            this.SplitterMain.TabStop = false;
            // 
            // PanelOptions
            // 
            this.PanelOptions.Controls.Add(this.LabelOptions);
            this.PanelOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelOptions.Location = new System.Drawing.Point(0, 0);
            this.PanelOptions.Name = "PanelOptions";
            this.PanelOptions.Size = new System.Drawing.Size(128, 80);
            this.PanelOptions.TabIndex = 0;
            // 
            // LabelOptions
            // 
            this.LabelOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelOptions.Location = new System.Drawing.Point(0, 0);
            this.LabelOptions.Name = "LabelOptions";
            this.LabelOptions.Size = new System.Drawing.Size(128, 16);
            this.LabelOptions.TabIndex = 3;
            this.LabelOptions.Text = "Options";
            this.LabelOptions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelValues
            // 
            this.PanelValues.Controls.Add(this.LabelValues);
            this.PanelValues.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelValues.Location = new System.Drawing.Point(128, 0);
            this.PanelValues.Name = "PanelValues";
            this.PanelValues.Size = new System.Drawing.Size(176, 80);
            this.PanelValues.TabIndex = 1;
            // 
            // LabelValues
            // 
            this.LabelValues.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelValues.Location = new System.Drawing.Point(0, 0);
            this.LabelValues.Name = "LabelValues";
            this.LabelValues.Size = new System.Drawing.Size(176, 16);
            this.LabelValues.TabIndex = 4;
            this.LabelValues.Text = "Values (in hex)";
            this.LabelValues.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelLeft
            // 
            this.PanelLeft.Controls.Add(this.LabelMain);
            this.PanelLeft.Controls.Add(this.ButtonRemove);
            this.PanelLeft.Controls.Add(this.ButtonAdd);
            this.PanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelLeft.Location = new System.Drawing.Point(0, 0);
            this.PanelLeft.Name = "PanelLeft";
            this.PanelLeft.Size = new System.Drawing.Size(128, 80);
            this.PanelLeft.TabIndex = 4;
            // 
            // TkFieldPairs
            // 
            this.Controls.Add(this.PanelRightWrapper);
            this.Controls.Add(this.PanelLeft);
            this.Name = "TkFieldPairs";
            this.Size = new System.Drawing.Size(432, 80);
            this.PanelRightWrapper.ResumeLayout(false);
            this.PanelRight.ResumeLayout(false);
            this.PanelOptions.ResumeLayout(false);
            this.PanelValues.ResumeLayout(false);
            this.PanelLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void OnValueChanged()
        {
            if (this.ValueChanged != null)
                this.ValueChanged(this);
        }

        /// <summary>
        /// Adds one row with the same top in both columns, then grows PanelRight when the rows pass
        /// its bottom edge.
        /// </summary>
        private void AddNewEntry(string Option, ulong Value)
        {
            TextBox optionBox = this.CreateOptionBox();
            optionBox.Top = _currentY;
            optionBox.Text = Option;
            // The handler is attached after Text is set, so filling a new row raises no
            // ValueChanged by itself.
            optionBox.TextChanged += new EventHandler(this.OptionBox_TextChanged);
            _optionBoxes.Add(optionBox);

            TextBox valueBox = this.CreateValueBox();
            valueBox.Top = _currentY;
            // Writes uppercase hex with no prefix; for example, 255 becomes "FF".
            valueBox.Text = Value.ToString("X");
            valueBox.TextChanged += new EventHandler(this.ValueBox_TextChanged);
            _valueBoxes.Add(valueBox);

            this.PanelOptions.Controls.Add(optionBox);
            this.PanelValues.Controls.Add(valueBox);

            _currentY += 19;
            // With the first row at 16, _currentY goes 35, 54, 73, 92; the fourth row needs height
            // 93 > 80, so the panel grows and the wrapper shows a scrollbar.
            if ((this._currentY + 1) > this.PanelRight.Height)
            {
                this.PanelRight.Height = this._currentY + 1;
            }
        }

        private void LabelMain_Click(object pSender, EventArgs e)
        {
            this.PanelOptions.Focus();
        }

        private void ButtonAdd_Click(object pSender, EventArgs e)
        {
            this.AddNewEntry("New Option", 0);

            this.OnValueChanged();

        }

        private void ButtonRemove_Click(object pSender, EventArgs e)
        {
            // At least one row is always kept; with a single row the click does nothing and raises
            // no event.
            if (this._optionBoxes.Count > 1)
            {
                this.PanelOptions.Controls.Remove((TextBox)this._optionBoxes[(this._optionBoxes.Count - 1)]);
                this.PanelValues.Controls.Remove((TextBox)this._valueBoxes[(this._valueBoxes.Count - 1)]);

                this._optionBoxes.RemoveAt(this._optionBoxes.Count - 1);
                this._valueBoxes.RemoveAt(this._valueBoxes.Count - 1);


                this._currentY -= 19;
                // This may shrink the panel below its designed 80 pixels; for example, going from
                // two rows to one leaves _currentY at 35 and height 36.
                if (this.PanelRight.Height > (this._currentY + 1))
                {
                    this.PanelRight.Height = this._currentY + 1;
                }

                this.OnValueChanged();
            }
        }

        private TextBox CreateOptionBox()
        {
            return new TextBox()
                {
                    BorderStyle = BorderStyle.FixedSingle,
                    Width = this.PanelOptions.Width - this.SplitterMain.Width,
                    Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top // multi-anchor asignment
                };
        }

        private TextBox CreateValueBox()
        {
            return new ValidatedTextBox(true, 64)
            {
                BorderStyle = BorderStyle.FixedSingle,
                Width = this.PanelValues.Width,
                Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top // multi-anchor asignment
            };
        }

        /// <summary>
        /// Fires on every keystroke, so listeners see each intermediate text.
        /// </summary>
        private void ValueBox_TextChanged(object sender, EventArgs e)
        {
            this.OnValueChanged();
        }

        private void OptionBox_TextChanged(object sender, EventArgs e)
        {
            this.OnValueChanged();
        }
    }
}
