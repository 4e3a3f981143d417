using System.Drawing;

namespace SharedControls.Panels.Graphical.Glyph
{
    /// <summary>
    /// Draws a line of text inside its bounds, aligned as HorizontalAlignment and
    /// VerticalAlignment say.
    /// </summary>
    public class TextGlyph : Glyph
    {
        public string Text = "";
        public Font Font = SystemFonts.DefaultFont;
        public Brush TextBrush = Brushes.Black;
        public StringAlignment HorizontalAlignment = StringAlignment.Near;
        public StringAlignment VerticalAlignment = StringAlignment.Near;

        public TextGlyph(Glyph pParent)
            : base(pParent)
        {
        }

        protected override void DrawSingle(Graphics pGraphics)
        {
            if (string.IsNullOrEmpty(Text))
                return;
            Rectangle bounds = new Rectangle(GetRealUpperLeft(), Bounds.Size);
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = HorizontalAlignment;
                format.LineAlignment = VerticalAlignment;
                format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                pGraphics.DrawString(Text, Font, TextBrush, bounds, format);
            }
        }

        public override void Layout()
        {
            // The owner sets Bounds; the text is placed when drawn.
        }
    }
}
