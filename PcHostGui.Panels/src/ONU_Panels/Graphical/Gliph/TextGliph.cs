/*
 * Draws one string inside the gliph's bounds, aligned separately on each axis. DrawSingle turns
 * Bounds into an absolute rectangle through GetRealUpperLeft, measures the text in the current
 * font, picks its top-left corner from the two alignments, then draws it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PcHostGui.Panels.ONU_Panels.Graphical.Gliph
{
    public class TextGliph : Gliph
    {
        public string Text = "";

        public Font Font = Control.DefaultFont;
        public Brush Brush = Brushes.Black;

        /// <summary>
        /// Both alignments default to Near, so by default the text starts at the top-left corner.
        /// </summary>
        public StringAlignment VerticalAlignment;
        public StringAlignment HorizontalAlignment;

        public TextGliph(Gliph pParent)
            : base(pParent)
        { 
        }

        protected override void DrawSingle(Graphics pGraphics)
        {
            Point upperLeft = GetRealUpperLeft();
            Rectangle bounds = new Rectangle(upperLeft.X, upperLeft.Y, Bounds.Width, Bounds.Height);
            // ToSize truncates the measured SizeF, so centring can be off by up to one pixel.
            Size textSize = pGraphics.MeasureString(Text, this.Font).ToSize();
            int textTop = 0, textLeft = 0;
            switch(VerticalAlignment)
            {
                case StringAlignment.Near:
                    textTop = bounds.Top;
                    break;
                case StringAlignment.Center:
                    // Example: a height of 40 and a text height of 14 give Top + 13; text taller
                    // than the bounds gives a negative offset and overflows above Top.
                    textTop = bounds.Top + ((bounds.Height - textSize.Height) / 2);
                    break;
                case StringAlignment.Far:
                    textTop = bounds.Bottom - textSize.Height;
                    break;
            }

            switch(HorizontalAlignment)
            {
                case StringAlignment.Near:
                    textLeft = bounds.Left;
                    break;
                case StringAlignment.Center:
                    textLeft = bounds.Left + ((bounds.Width - textSize.Width) / 2);
                    break;
                case StringAlignment.Far:
                    textLeft = bounds.Right - textSize.Width;
                    break;
            }
            pGraphics.DrawString(Text, Font, Brush, textLeft, textTop);
        }

        /// <summary>
        /// Leaves Bounds unchanged; the drawn text is not clipped to them.
        /// </summary>
        public override void Layout()
        {
            
        }
    }
}
