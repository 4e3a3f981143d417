/*
 * Draws a queue fill gauge as a rounded outer box with a blue inner bar sized by RatioFull;
 * DrawSingle is empty because the two child rectangles do the drawing.
 */
using System.Drawing;

namespace SharedControls.Panels.Graphical.Glyph {
  public class QueueGlyph : Glyph {
    private readonly RectangleGlyph _outerBox;
    private readonly RectangleGlyph _innerBox;

    public float RatioFull;
    public bool Selected;

    public QueueGlyph(Glyph pParent)
      : base(pParent) {
      _outerBox = new RectangleGlyph(this);
      _innerBox = new RectangleGlyph(this);
      _outerBox.BgBrush = Brushes.LightGray;
      _outerBox.CornerRadius = 3;
      _innerBox.BgBrush = Brushes.Blue;
      _innerBox.BorderPen = Pens.Blue;

      Children.Add(_outerBox);
      Children.Add(_innerBox);
    }

    protected override void DrawSingle(Graphics pGraphics) {
    }

    /// <summary>
    /// RatioFull and Selected take effect only here, e.g. width 100 is inset to 96 and RatioFull
    /// 0.5 gives a 48-pixel bar.
    /// </summary>
    public override void Layout() {
      _outerBox.Bounds = new Rectangle(new Point(0, 0), Bounds.Size);
      _outerBox.BorderPen = Selected ? Pens.Green : Pens.Black;
      _outerBox.BgBrush = Selected ? Brushes.LightBlue : Brushes.LightGray;
      var innerRect = _outerBox.Bounds;
      innerRect.Inflate(-2, -2);
      innerRect.Width = (int) (innerRect.Width*RatioFull);
      _innerBox.Bounds = innerRect;
    }
  }
}
