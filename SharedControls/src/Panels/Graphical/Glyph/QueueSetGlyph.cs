/*
 * Lays out, but does not draw, a column of queue glyphs, each paired with a "Q<n>" label, plus one
 * split pointer that joins every queue row to a single point. Setting NumQueues rebuilds all child
 * glyphs, and Layout positions them. LabelsOnRight chooses the left-to-right order: queue, label,
 * splitter, or the mirror of that. Layout and CenterY use the splitter, which exists only after
 * NumQueues has been set at least once.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SharedControls.Panels.Graphical.Glyph
{
    public class QueueSetGlyph : Glyph
    {
        /// <summary>
        /// Shared by every label this class creates.
        /// </summary>
        public static readonly Font SmallFont = new Font(FontFamily.GenericSansSerif, 7.0f);
        private int GAP_BETWEEN_Q_AND_LBL = 2;
        private int LBL_WIDTH = 11;
        private int GAP_BETWEEN_LBL_AND_SPLITTER = 2;

        private int SPLITTER_SPLIT_POINT = 1;
        private int SPLITTER_WIDTH = 6;
        private int SPLITTER_CORNER_RADIUS = 2;

        private List<QueueGlyph> _queues = new List<QueueGlyph>();
        private List<TextGlyph> _labels = new List<TextGlyph>();
        
        private SplitPointerGlyph _splitter;
        /// <summary>
        /// Read at Layout time, so a change takes effect at the next Layout call.
        /// </summary>
        public Size EachQueueSize = new Size(35, 7);
        public int YGap = 3;

        public bool LabelsOnRight = false;

        public int NumQueues
        {
            get
            {
                return _queues.Count;
            }
            set
            {
                // Any assignment, even of the current count, discards and recreates all children.
                // Mouse handlers attached to the old queue glyphs are lost with them.
                Repopulate(value);
            }
        }

        public int CenterY
        {
            get
            {
                // The splitter's CenterY is in this glyph's coordinates. Adding Bounds.Y converts
                // it to the parent's coordinates.
                return Bounds.Y + _splitter.CenterY;
            }
        }

        public int ProvWidth
        {
            get
            {
                // With the default sizes this is 35 + 2 + 11 + 2 + 6 = 56.
                return EachQueueSize.Width + GAP_BETWEEN_Q_AND_LBL + LBL_WIDTH + GAP_BETWEEN_LBL_AND_SPLITTER + SPLITTER_WIDTH;
            }
        }

        public int ProvHeight
        {
            get
            {
                // For 3 queues of height 7 with YGap 3, this is 21 + 6 = 27.
                return (EachQueueSize.Height * NumQueues) + (YGap * (NumQueues - 1));
            }
        }

        public QueueSetGlyph(Glyph pParent) : base(pParent)
        {
        }

        public QueueGlyph GetQueue(int pQueueNum)
        {
            return _queues[pQueueNum];
        }

        public Point GetQueueConnectPoint(int pQueueNum)
        {
            QueueGlyph queue = _queues[pQueueNum];
            // Connects on the queue's outer edge, away from the splitter: the left edge when
            // labels are on the right, otherwise the right edge. The point sits at the row's
            // vertical middle, in this glyph's coordinates.
            return new Point(LabelsOnRight ? queue.Bounds.Left : queue.Bounds.Right, queue.Bounds.Y + (queue.Bounds.Height / 2));
        }

        protected override void DrawSingle(Graphics pGraphics)
        {

        }

        public override void Layout()
        {
            int Q_X;
            int LBL_X;
            int SPLIT_X;
            // With default sizes, labels on the right put the queue at x 0, the label at 37 and
            // the splitter at 50. Otherwise the splitter is at 0, the label at 8 and the queue at
            // 21.
            if (LabelsOnRight)
            {
                Q_X = 0;
                LBL_X = Q_X + EachQueueSize.Width + GAP_BETWEEN_Q_AND_LBL;
                SPLIT_X = LBL_X + LBL_WIDTH + GAP_BETWEEN_LBL_AND_SPLITTER;
            }
            else
            {
                SPLIT_X = 0;
                LBL_X = SPLIT_X + SPLITTER_WIDTH + GAP_BETWEEN_LBL_AND_SPLITTER;
                Q_X = LBL_X + LBL_WIDTH + GAP_BETWEEN_Q_AND_LBL;
            }

            int ourLastY = 0;
            List<int> queueYs = new List<int>();
            for (int i = 0; i < NumQueues; ++i )
            {
                _queues[i].Bounds = new Rectangle(Q_X, ourLastY, EachQueueSize.Width, EachQueueSize.Height);
                _queues[i].Layout();
                _labels[i].Bounds = new Rectangle(LBL_X, ourLastY, LBL_WIDTH, EachQueueSize.Height);
                _labels[i].VerticalAlignment = StringAlignment.Center;
                _labels[i].Layout();
                // Records each row's middle; for a row at y 10 with height 7 this is 13. The
                // splitter's multi ends use these values.
                queueYs.Add(_labels[i].Bounds.Y + (_labels[i].Bounds.Height / 2));
                ourLastY += (EachQueueSize.Height + YGap);
            }

            // Resizes to the provisional size but keeps the current position.
            Bounds = new Rectangle(Bounds.X, Bounds.Y, ProvWidth, ProvHeight);

            _splitter.Bounds = new Rectangle(SPLIT_X, 0, SPLITTER_WIDTH, Bounds.Height);
            // The multi ends sit next to the labels, and the single end is on the splitter's far
            // side: x 6 when labels are on the right, 0 otherwise.
            _splitter.MultiX = LabelsOnRight ? 1 : LBL_X-1;
            _splitter.MultiY = queueYs;
            _splitter.SingleX = LabelsOnRight ? SPLITTER_WIDTH : 0;
            _splitter.SingleY = _splitter.CenterY;
            _splitter.Layout();
        }

        private void Repopulate(int pNumQueues)
        {
            // Removes the old splitter as well, so a new one is created and added first.
            Children.Clear();

            _splitter = new SplitPointerGlyph(this);
            _splitter.ArrowAtMultis = false;
            _splitter.ArrowAtSingle = false;
            _splitter.SplitPoint = SPLITTER_SPLIT_POINT;
            _splitter.CornerRadius = SPLITTER_CORNER_RADIUS;
            Children.Add(_splitter);
            
            _queues.Clear();
            _labels.Clear();
            for (int i = 0; i < pNumQueues; ++i)
            {
                QueueGlyph queueGlyph = new QueueGlyph(this);
                _queues.Add(queueGlyph);
                Children.Add(queueGlyph);

                TextGlyph labelGlyph = new TextGlyph(this);
                // Labels are numbered from zero: Q0 to Q(n-1).
                labelGlyph.Text = "Q" + i.ToString();
                labelGlyph.Font = SmallFont;
                labelGlyph.HorizontalAlignment = StringAlignment.Center;

                _labels.Add(labelGlyph);
                Children.Add(labelGlyph);
            }
        }
    }
}
