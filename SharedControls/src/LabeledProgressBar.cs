/*
 * Draws a horizontal progress bar with a left-to-right gradient fill, a centered text label and a
 * border, all painted by hand in OnPaint. Every property setter stores its value and calls
 * SafeRefresh, which repaints only once a window handle exists and the control has not been
 * disposed, and marshals the repaint onto the UI thread when needed. The range setters keep Min <=
 * Current <= Max by ignoring any value that would break that order. LocalizableValues exposes the
 * label so it can be swapped for translated text.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace SharedControls
{
    [DefaultProperty("Label")]
    public class LabeledProgressBar : UserControl, ILocalizable
    {
        [Description("The color at the far left of the progress bar.")]
        [Category("Appearance")]
        public Color ForeColorLeft
        {
            get { return _foreColorLeft; }
            set 
            { 
                _foreColorLeft = value;
                SafeRefresh();
            }
        }

        [Description("The color at the far right of the progress bar.")]
        [Category("Appearance")] 
        public Color ForeColorRight
        {
            get { return _foreColorRight; }
            set 
            { 
                _foreColorRight = value;
                SafeRefresh();
            }
        }

        [Category("Appearance")]
        [Description("The color of the border.")]
        public Color BorderColor 
        {
            get { return _borderColor; } 
            set 
            { 
                _borderColor = value;
                SafeRefresh();
            }
        }

        [Description("The width of the border.")]
        [DefaultValue(1)]
        [Category("Appearance")]
        public float BorderWidth
        {
            get { return _borderWidth; }
            set 
            { 
                _borderWidth = value;
                SafeRefresh();
            }
        }

        [Category("Data")]
        [Description("The minimum value of the progress bar.")]
        [DefaultValue(0)]
        public int Min
        {
            get { return _min; }
            set
            {
                // Out-of-order values are dropped silently, so raising the whole range (say from
                // 0..100 to 200..300) works only if Max is set first, then Current, then Min.
                if (value > _current || value > _max) return;
                _min = value;
                SafeRefresh();
            }
        }

        [Category("Data")]
        [DefaultValue(100)]
        [Description("The maximum value of the progress bar.")]
        public int Max
        {
            get { return _max; }
            set
            {
                // Example: with Min 0 and Current 50, setting Max to 40 is ignored and Max keeps
                // its old value.
                if (value < _current || value < _min) return;
                _max = value;
                SafeRefresh();
            }
        }

        [Category("Data")]
        [Description("The current value of the progress bar.")]
        [DefaultValue(0)]
        public int Current
        {
            get { return _current; }
            set
            {
                // The value must lie within [Min, Max] inclusive or it is ignored, with no
                // exception and no repaint.
                if (value < _min || value > _max) return;
                _current = value;
                SafeRefresh();
            }
        }

        [Category("Appearance")]
        [DefaultValue("")]
        [Description("The text label in the progress bar.")]
        public string Label
        {
            get { return _text; }
            set 
            {
                _text = value;
                SafeRefresh();
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] LocalizableValues
        {
            get
            {
                // The label is the only localizable value, so the array always has exactly one
                // element.
                return new string[] { Label };
            }
            set
            {
                // Arrays of any other length are ignored.
                if (value.Length == 1) Label = value[0];
            }
        }

        private Color _foreColorLeft = Color.Blue;
        private Color _foreColorRight = Color.Blue;
        private Color _borderColor = Color.Black;
        private float _borderWidth = 1;
        private int _min = 0;
        private int _max = 100;
        private int _current = 0;
        private string _text;
        private System.ComponentModel.Container components = null;
        public LabeledProgressBar()
        {
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together let OnPaint draw every
            // pixel into an off-screen buffer, which avoids flicker; ResizeRedraw repaints the
            // whole control whenever it is resized.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | 
                ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
        }

        protected override void Dispose(bool pDisposing)
        {
            if (pDisposing && (components != null)) components.Dispose();
            base.Dispose(pDisposing);
        }

        private void InitializeComponent()
        {
            Name = "LabeledProgressBar";
            Size = new System.Drawing.Size(248, 16);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle clientRect = ClientRectangle;
            RectangleF mainRect = new RectangleF(clientRect.X, clientRect.Y, 
                clientRect.Width, clientRect.Height);

            e.Graphics.FillRectangle(new SolidBrush(BackColor), mainRect);

            Brush progressBrush;
            float progressRatio;
            RectangleF progressRect;
            // Nothing is filled when Current equals Min. This also keeps the division below from
            // running when Max equals Min, because Current is then equal to both.
            if (Current > Min && Current <= Max)
            {
                progressBrush = new LinearGradientBrush(mainRect, ForeColorLeft, ForeColorRight, 0f);
                // Example: Min 0, Max 100 and Current 25 give a ratio of 0.25, so a 248-pixel-wide
                // control fills 62 pixels from the left.
                progressRatio = (float)(Current - Min) / (float)(Max - Min);
                progressRect = new RectangleF(mainRect.X,
                    mainRect.Y,
                    mainRect.X + (progressRatio * mainRect.Width),
                    mainRect.Height);
                e.Graphics.FillRectangle(progressBrush, progressRect);
            }
            SizeF textSize = e.Graphics.MeasureString(Label, Font);
            // The label is centered on both axes from its measured size; text wider than the
            // control gets a negative offset and is clipped on both sides.
            PointF textPoint = new PointF(mainRect.X + ((mainRect.Width - textSize.Width) / 2),
                mainRect.Y + ((mainRect.Height - textSize.Height) / 2));
            e.Graphics.DrawString(Label, Font, new SolidBrush(ForeColor), textPoint); //Can't cache font brush b/c ForeColor will change

            // The outline is one pixel narrower and shorter than the client area so that its right
            // and bottom edges stay inside the visible region.
            e.Graphics.DrawRectangle(new Pen(BorderColor, BorderWidth), mainRect.X, mainRect.Y, mainRect.Width - 1, mainRect.Height - 1);
        }

        private void SafeRefresh()
        {
            // Setters may run before the handle exists (during designer setup or before the
            // control is shown) or after disposal; refreshing is skipped in those cases, and the
            // next paint picks up the stored values.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                if (InvokeRequired)
                {
                    // Invoke blocks the calling thread until the UI thread has finished the
                    // repaint.
                    Invoke((MethodInvoker)Refresh);
                }
                else
                {
                    Refresh();
                }
            }
        }
        
    }
}
