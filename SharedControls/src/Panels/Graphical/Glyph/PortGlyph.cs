/*
 * Draws a network port as a bordered box with a centred text label. The label reads "EPON-n" for
 * EPON ports and "UNI-n" for any other type. The box and the text are child glyphs, and this glyph
 * draws nothing itself.
 */
using System.Drawing;
using Ixnedex.Utils.Internal;
using Rectangle = System.Drawing.Rectangle;

namespace SharedControls.Panels.Graphical.Glyph
{
    public class PortGlyph : Glyph
    {
        RectangleGlyph _box;
        TextGlyph _txt;

        public static readonly Size DefaultSize = new Size(45, 22);
        private int _portNum;
        private PortType _portType;

        public bool Selected;

        public int PortNumber
        {
            get { return _portNum; }
            set { _portNum = value; UpdateText(); }
        }
        public PortType PortType
        {
            get { return _portType; }
            set { _portType = value; UpdateText(); }
        }

        public PortGlyph(Glyph pParent)
            : base(pParent)
        {
            _box = new RectangleGlyph(this);
            _txt = new TextGlyph(this) { HorizontalAlignment = StringAlignment.Center, VerticalAlignment = StringAlignment.Center };

            Children.Add(_box);
            Children.Add(_txt);

            // These are set after the children are created because each setter calls UpdateText,
            // which writes to _txt.
            PortNumber = 0;
            PortType = PortType.Epon;
        }

        protected override void DrawSingle(Graphics pGraphics)
        {
        }

        public override void Layout()
        {
            // Selected is read only here, so a change to it shows after the next Layout call.
            _box.BorderPen = Selected ? new Pen(Color.Blue, 2) : Pens.Black;
            // The box starts at (0,0) and takes this glyph's size, and the text gets the same
            // bounds so that centring places it in the middle of the box.
            _box.Bounds = new Rectangle(new Point(0, 0), Bounds.Size);
            _txt.Bounds = _box.Bounds;
            
        }

        private void UpdateText()
        {
            // Port 3 of type Epon gives "EPON-3".
            _txt.Text = _portType == PortType.Epon ? string.Format("EPON-{0}", _portNum) : string.Format("UNI-{0}", _portNum);
        }
    }
}
