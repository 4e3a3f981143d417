/*
 * Shows a vertical stack of labelled numeric spinners and rebuilds every row whenever the number
 * of values, the labels or the row layout changes. The Values and Labels setters fit the other
 * array to the new length and hand both arrays to Repopulate. Repopulate empties the control, then
 * creates one SpinnerWithUnits and one Label per entry and copies the shared settings held in this
 * class's fields onto each new spinner. Setters for range and display settings store the value in
 * their field and push it to the existing spinners without rebuilding. ValuesChanged is raised by
 * the Values setter, by the Labels setter when the row count changes, and by spinner edits made
 * outside a rebuild.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace SharedControls
{
    /// <summary>
    /// This is a control that displays multiple numeric spinners at once.
    /// </summary>
    [DefaultEvent("ValuesChanged")]
    public class MultiSpinnerControl : UserControl
    {
        #region Variables

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Parallel lists: index p in _spins and _lbls is the same row. Only Repopulate fills them,
        /// and it always adds to them in pairs.
        /// </summary>
        private List<SpinnerWithUnits> _spins = new List<SpinnerWithUnits>();
        private List<Label> _lbls = new List<Label>();
        /// <summary>
        /// Also the x offset at which every spinner starts, since labels occupy the column from 0
        /// to this width.
        /// </summary>
        private int _lblWidth = 50;
        private int _yGap = 2;
        private decimal _min = 0.0M;
        private decimal _max = 100.0M;
        private bool _thousands = false;
        private bool _hex = false;
        private decimal _multiplier = 1.0M;
        private string _units = "";
        private int _unitsWidth = 120;
        /// <summary>
        /// True only while Repopulate is building rows, so Spinner_ValueChanged ignores anything
        /// raised in that window.
        /// </summary>
        private bool _suspendEvents = false;

        #endregion // Variables
        #region Events

        /// <summary>
        /// Called whenever the value changes.
        /// </summary>
        [Description("Called whenever the value changes."), Category("Action")]
        public event EventHandler ValuesChanged;

        #endregion // Events
        #region Properties

        /// <summary>
        /// The current values of the spinners.
        /// </summary>
        [Description("The current values of the spinners."), Category("Data")]
        public decimal[] Values
        {
            get
            {
                // A new array is built on each read, so changing its elements does not change the
                // spinners.
                decimal[] r = new decimal[_spins.Count];
                for (int p = 0; p < _spins.Count; p++)
                {
                    r[p] = _spins[p].Value;
                }
                return r;
            }
            set
            {
                // Existing label text is kept for rows that survive. For example, with 3 labels,
                // setting 5 values keeps labels 0 to 2 and gives rows 3 and 4 empty labels, while
                // setting 2 values keeps the first two and drops the third.
                string[] labels = new string[value.Length];
                for (int q = 0; q < Math.Min(labels.Length, _lbls.Count); q++)
                {
                    labels[q] = _lbls[q].Text;
                }
                for (int q = _lbls.Count; q < labels.Length; q++)
                {
                    labels[q] = "";
                }

                Repopulate(value, labels);

                // Raised after every assignment, even if the new values equal the old ones.
                OnValuesChanged();
            }
        }
        /// <summary>
        /// The current labels of the spinners.
        /// </summary>
        [Description("The current labels of the spinners."), Category("Appearance")]
        public string[] Labels
        {
            get
            {
                string[] r = new string[_lbls.Count];
                for (int p = 0; p < _lbls.Count; p++)
                {
                    r[p] = _lbls[p].Text;
                }
                return r;
            }
            set
            {
                // Computed before Repopulate, because Repopulate replaces the contents of _lbls.
                bool size_change = value.Length != _lbls.Count;
                decimal[] vals = new decimal[value.Length];
                for (int q = 0; q < Math.Min(vals.Length, _spins.Count); q++)
                {
                    vals[q] = _spins[q].Value;
                }
                for (int q = _spins.Count; q < vals.Length; q++)
                {
                    // New rows start at the current Minimum. Going from 2 to 4 labels with Minimum
                    // 5 gives values [v0, v1, 5, 5].
                    vals[q] = _min;
                }

                Repopulate(vals, value);

                // A relabel that keeps the same count leaves every value unchanged, so no event is
                // raised for it.
                if (size_change)
                {
                    OnValuesChanged();
                }
            }
        }
        /// <summary>
        /// The width of all of the labels.
        /// </summary>
        [Description("The width of all of the labels."), Category("Appearance"), DefaultValue(50)]
        public int LabelWidth
        {
            get
            {
                return _lblWidth;
            }
            set
            {
                // Bounds are computed only in Repopulate, so a full rebuild is needed. Values and
                // Labels are read before the rebuild, which keeps the current rows, and no
                // ValuesChanged is raised.
                _lblWidth = value;
                Repopulate(this.Values, this.Labels);
            }
        }
        /// <summary>
        /// The vertical gap between each spinner/label.
        /// </summary>
        [Description("The vertical gap between each spinner/label."), Category("Appearance"), DefaultValue(2)]
        public int YGap
        {
            get
            {
                return _yGap;
            }
            set
            {
                // Row positions depend on the gap, so the rows are rebuilt with their current
                // values and labels, and no event is raised.
                _yGap = value;
                Repopulate(this.Values, this.Labels);
            }
        }
        /// <summary>
        /// Whether or not a thousands separator should be shown.
        /// </summary>
        [Description("Whether or not a thousands separator should be shown."), Category("Appearance"), DefaultValue(false)]
        public bool ThousandsSeparator
        {
            get
            {
                return _thousands;
            }
            set
            {
                // The field is kept so that rows created by a later Repopulate inherit the
                // setting. Existing spinners are updated in place.
                _thousands = value;
                foreach(SpinnerWithUnits swu in _spins)
                {
                    swu.ThousandsSeparator = value;
                }
            }
        }
        /// <summary>
        /// Whether or not the value should be in hexadecimal.
        /// </summary>
        [Description("Whether or not the value should be in hexadecimal."), Category("Appearance"), DefaultValue(false)]
        public bool Hexadecimal
        {
            get
            {
                return _hex;
            }
            set
            {
                _hex = value;
                foreach (SpinnerWithUnits swu in _spins)
                {
                    swu.Hexadecimal = value;
                }
            }
        }
        /// <summary>
        /// The minimum value of the spinner.
        /// </summary>
        [Description("The minimum value of the spinner."), Category("Data"), DefaultValue(0)]
        public decimal Minimum
        {
            get
            {
                return _min;
            }

            set
            {
                // Stored for future rows and pushed to each existing spinner. The rows are not
                // rebuilt.
                _min = value;
                foreach (SpinnerWithUnits swu in _spins)
                {
                    swu.Minimum = value;
                }
            }
        }
        /// <summary>
        /// The maximum value of the spinner.
        /// </summary>
        [Description("The maximum value of the spinner."), Category("Data"), DefaultValue(100)]
        public decimal Maximum
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
                foreach (SpinnerWithUnits swu in _spins)
                {
                    swu.Maximum = value;
                }
            }
        }
        /// <summary>
        /// The label for the control. If the string "$total:X" is present in this label, it is replaced with (this.Value * this.Multiplier) with X decimal places.
        /// </summary>
        [Description("The label for the control. If the string \"$total:X\" is present in this label, it is replaced with (this.Value * this.Multiplier) with X decimal places."),
        Category("Appearance"), DefaultValue("")]
        public string UnitsLabel
        {
            get
            {
                return _units;
            }
            set
            {
                // Each spinner receives the same units text, including any "$total:X" tag, and
                // formats it from its own value.
                _units = value;
                foreach (SpinnerWithUnits swu in _spins)
                {
                    swu.UnitsLabel = value;
                }
            }
        }
        /// <summary>
        /// The width of the units label.
        /// </summary>
        [Description("The width of the units label."), Category("Layout"), DefaultValue(120)]
        public int UnitsLabelWidth
        {
            get
            {
                return _unitsWidth;
            }
            set
            {
                _unitsWidth = value;
                foreach (SpinnerWithUnits swu in _spins)
                {
                    swu.UnitsLabelWidth = value;
                }
            }
        }
        /// <summary>
        /// The multiplier for when using the "$total:X" tag.
        /// </summary>
        [Description("The multiplier for when using the \"$total:X\" tag."), Category("Data"), DefaultValue(1)]
        public decimal Multiplier
        {
            get
            {
                return _multiplier;
            }
            set
            {
                _multiplier = value;
                foreach (SpinnerWithUnits swu in _spins)
                {
                    swu.Multiplier = value;
                }
            }
        }

        #endregion // Properties
        #region Public Methods

        /// <summary>
        /// Sizes the height of this control to fit its child controls.
        /// </summary>
        public void SizeToControls()
        {
            // Takes the lowest Bottom among all children, labels and spinners alike. With no rows
            // the height becomes 0. If three rows are each 20 high with a gap of 2, the bottoms
            // are 20, 42 and 64, so Height becomes 64.
            int h = 0;
            foreach (Control c in Controls)
            {
                if (c.Bottom > h)
                {
                    h = c.Bottom;
                }
            }
            Height = h;
        }

        #endregion // Public Methods
        #region Constructor/Dispose

        public MultiSpinnerControl()
        {
            // The control has no rows until Values or Labels is assigned.
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the components container is disposed here; base.Dispose handles the rest.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion // Constructor/Dispose
        #region Designer Code

        /// <summary>
        /// Sets the default name and a 128 by 256 size. Spinner rows are sized from Width at the
        /// time of each rebuild.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "MultiSpinnerControl";
            this.Size = new System.Drawing.Size(128, 256);
        }

        #endregion // Designer Code
        #region Private Methods

        private void Repopulate(decimal[] pValues, string[] pLabels)
        {
            // When called from another thread, the call is re-run synchronously on the control's
            // thread with the same arrays, and this call does nothing more.
            if (InvokeRequired)
            {
                Invoke(new RepopDelegate(Repopulate), new object[] { pValues, pLabels });
                return;
            }

            // Layout is suspended during the rebuild and resumed at the end, so the many
            // Controls.Add calls do not each trigger a layout pass.
            SuspendLayout();
            _suspendEvents = true;
            SharedControlCommon.SuperClear(this);
            _spins.Clear();
            _lbls.Clear();
            int y = 0;
            // The row count follows pValues. pLabels must be at least as long, and both setters
            // pass arrays of equal length.
            for (int pos = 0; pos < pValues.Length; pos++)
            {
                SpinnerWithUnits ns = new SpinnerWithUnits();
                // The spinner fills the width to the right of the label column and is 20 high. Its
                // right anchor lets it stretch when the control is resized, while labels keep a
                // fixed width.
                ns.Bounds = new Rectangle(LabelWidth, y, Width - LabelWidth, 20);
                ns.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                ns.ThousandsSeparator = this.ThousandsSeparator;
                ns.Hexadecimal = this.Hexadecimal;
                ns.Minimum = this.Minimum;
                ns.Maximum = this.Maximum;
                ns.Multiplier = this.Multiplier;
                ns.UnitsLabel = this.UnitsLabel;
                ns.UnitsLabelWidth = this.UnitsLabelWidth;
                // Value is assigned after the range and display settings have been copied, and the
                // handler is attached only after that.
                ns.Value = pValues[pos];
                ns.ValueChanged += new EventHandler(Spinner_ValueChanged);
                Label l = new Label();
                // The label's height is taken from the spinner after its bounds are set, so each
                // label lines up with its spinner.
                l.Bounds = new Rectangle(0, y, LabelWidth, ns.Height);
                l.Text = pLabels[pos];
                l.TextAlign = ContentAlignment.MiddleLeft;
                Controls.Add(ns);
                Controls.Add(l);
                _spins.Add(ns);
                _lbls.Add(l);
                // Rows stack downward. With a height of 20 and a gap of 2, rows start at y = 0,
                // 22, 44 and so on.
                y += ns.Height + YGap;
            }
            _suspendEvents = false;
            ResumeLayout();
        }
        /// <summary>
        /// Has the same signature as Repopulate so Invoke can re-dispatch it.
        /// </summary>
        private delegate void RepopDelegate(decimal[] pValues, string[] pLabels);
        private void OnValuesChanged()
        {
            // The null check lets the event be raised safely when nobody has subscribed.
            if (ValuesChanged != null)
            {
                ValuesChanged(this, EventArgs.Empty);
            }
        }
        private void Spinner_ValueChanged(object pSender, EventArgs e)
        {
            // Changes raised during a rebuild are dropped. The setter that called Repopulate
            // decides whether to raise ValuesChanged itself.
            if (_suspendEvents)
            {
                return;
            }
            OnValuesChanged();
        }

        #endregion // Private Methods
    }
}
