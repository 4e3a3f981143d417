/*
 * Stacks queue-set glyphs vertically, each with an "L" text label on its left, and joins them on
 * the left edge with a split-pointer glyph that fans out to each label's vertical centre. Setting
 * NumQueueSets rebuilds all children, including the splitter, and Layout must then be called to
 * position them. Layout and CenterY use the splitter, so NumQueueSets has to be set before either.
 */
using System.Collections.Generic;
using SharedControls.Panels.Graphical.Glyph;
using System.Drawing;

namespace SharedControls.Panels.Graphical.Glyph
{
    /// <summary>
    /// Draws a set of queue sets.
    /// </summary>
    public class LinkSetGlyph : Glyph
    {
        public int NumQueueSets 
        {
            get { return _queueSets.Count; }
            // Any assignment, even of the current count, discards and recreates every child.
            set { Repopulate(value); }
        }

        private List<QueueSetGlyph> _queueSets = new List<QueueSetGlyph>();
        private List<TextGlyph> _labels = new List<TextGlyph>();
        /// <summary>
        /// Vertical spacing between consecutive queue sets, used by both Layout and ProvHeight.
        /// </summary>
        public int YGap = 6;

        private const int GAP_BETWEEN_Q_SET_AND_LBL = 2;
        private const int LBL_WIDTH = 11;
        private const int GAP_BETWEEN_LBL_AND_SPLITTER = 2;
        private const int SPLITTER_SPLIT_POINT = 1;
        private const int SPLITTER_WIDTH = 6;
        private const int SPLITTER_CORNER_RADIUS = 2;
        private SplitPointerGlyph _splitter;
        public int CenterY { get { return Bounds.Y + _splitter.CenterY; } }

        public LinkSetGlyph(Glyph pParent)
            : base(pParent)
        {
        }

        public QueueSetGlyph GetQueueSet(int pLinkNum)
        {
            return _queueSets[pLinkNum];
        }

        protected override void DrawSingle(Graphics pGraphics)
        {
        }

        public int ProvWidth
        {
            get 
            { 
                // The first queue set's width stands for all sets; with no queue sets the index
                // throws and the catch returns 0.
                try { return _queueSets[0].ProvWidth + GAP_BETWEEN_Q_SET_AND_LBL + LBL_WIDTH + GAP_BETWEEN_LBL_AND_SPLITTER + SPLITTER_WIDTH; }
                catch { return 0; }
            }
        }
        public int ProvHeight 
        { 
            get 
            {
                int retVal = 0;
                foreach (QueueSetGlyph glyph in _queueSets)
                    retVal += glyph.ProvHeight;
                // Example: three sets of height 20 give 60 + 6 * 2 = 72.
                return retVal + YGap * (NumQueueSets - 1);
            } 
        }
        public override void Layout()
        {
            int upperLeftX = 0;
            int upperLeftY = 0;
            // Left to right: the splitter spans x 0 to 6, then a gap of 2, the label at x = 8 with
            // width 11, another gap of 2, and the queue sets at x = 21.
            int labelX = upperLeftX + SPLITTER_WIDTH + GAP_BETWEEN_LBL_AND_SPLITTER;
            int queueSetX = labelX + LBL_WIDTH + GAP_BETWEEN_Q_SET_AND_LBL;
            int yPos = 0;

            List<int> labelCenters = new List<int>();

            for (int i = 0; i < NumQueueSets; i++)
            {
                // Each queue set starts with zero size and sizes itself in Layout. The label then
                // takes that height, so centring it vertically lines it up beside its set.
                _queueSets[i].Bounds = new Rectangle(queueSetX, yPos, 0, 0);
                _queueSets[i].Layout();

                _labels[i].Bounds = new Rectangle(labelX, yPos, LBL_WIDTH, _queueSets[i].Bounds.Height);
                _labels[i].VerticalAlignment = StringAlignment.Center;
                _labels[i].Layout();

                labelCenters.Add(_labels[i].Bounds.Y + (_labels[i].Bounds.Height / 2));

                yPos += _queueSets[i].Bounds.Height + YGap;
            }

            // The origin is kept and only the size is recomputed from the provisional sums.
            Bounds = new Rectangle(Bounds.X, Bounds.Y, ProvWidth, ProvHeight);

            _splitter.Bounds = new Rectangle(upperLeftX, 0, SPLITTER_WIDTH, Bounds.Height);
            // The multi ends sit one pixel left of the labels, at each label centre, and the
            // single end sits at x = 0.
            _splitter.MultiX = labelX - 1;
            _splitter.MultiY = labelCenters;
            _splitter.SingleX = 0;
            _splitter.SingleY = (_splitter.CenterY);
            _splitter.Layout();
        }

        private void Repopulate(int pNumQueues)
        {
            // Clearing Children removes the old splitter, sets and labels, so they are no longer
            // drawn or hit-tested.
            Children.Clear();

            _splitter = new SplitPointerGlyph(this);
            _splitter.ArrowAtMultis = false;
            _splitter.ArrowAtSingle = false;
            _splitter.SplitPoint = SPLITTER_SPLIT_POINT;
            _splitter.CornerRadius = SPLITTER_CORNER_RADIUS;

            Children.Add(_splitter);

            _queueSets.Clear();
            _labels.Clear();
            for (int i = 0; i < pNumQueues; i++)
            {
                QueueSetGlyph glyph = new QueueSetGlyph(this);
                glyph.LabelsOnRight = false;
                // Queue counts cycle 1, 2, 3, 1, and so on; for example, set 4 gets 4 % 3 + 1 = 2
                // queues.
                glyph.NumQueues = i % 3 + 1;
                Children.Add(glyph);
                _queueSets.Add(glyph);

                TextGlyph label = new TextGlyph(this);
                label.Text = "L" + i.ToString();
                label.Font = QueueSetGlyph.SmallFont;
                Children.Add(label);
                _labels.Add(label);
            }
        }
    }
}
