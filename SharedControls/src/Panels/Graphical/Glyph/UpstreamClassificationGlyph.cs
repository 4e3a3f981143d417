/*
 * Builds a diagram with an EPON port on the left and a pointer from it to a set of per-link queue
 * columns. Each queue's fill comes from onuQueueInfo. User ports sit on the right, each with a
 * split pointer fanning out to the queues that its queue-destination rules target. Layout discards
 * and recreates every child glyph from onuQueueInfo, and each public selection setter calls it.
 * Mouse handlers on ports and queues update the selection fields, refresh the highlights and raise
 * PortSelected or QueueSelected. Hidden user ports are tracked by index, so hiding persists across
 * rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Ixnedex.Utils.Internal;

namespace SharedControls.Panels.Graphical.Glyph
{
    public class UpstreamClassificationGlyph : Glyph
    {
        /// <summary>
        /// Layout widens narrower bounds to this, but never narrows wider ones.
        /// </summary>
        private const int MinWidth = 220;
        private const int GapOnEdge = 3;

        /// <summary>
        /// Horizontal gap between the EPON port and the link set. It is also the first split point
        /// for user pointers, which then step by EponPointerBend.
        /// </summary>
        private const int EponPointerLength = 16;
        private const int EponPointerBend = 10;

        private PortGlyph eponPortGlyph;
        private HorizontalLineGlyph eponPointer;

        private List<PortGlyph> userPortGlyphs = new List<PortGlyph>();
        private List<SplitPointerGlyph> userPointers = new List<SplitPointerGlyph>();

        /// <summary>
        /// Indices of hidden user ports. Indices beyond the current port count are kept and applied
        /// when Layout creates that many ports.
        /// </summary>
        private List<int> invisiblePorts = new List<int>();

        private LinkSetGlyph linkSet;

        public event EventHandler PortSelected;
        public event EventHandler QueueSelected;

        /// <summary>
        /// DoPortSelected restores this value when the clicked sender is not a port glyph.
        /// </summary>
        KeyValuePair<PortType, int> selectedPort = new KeyValuePair<PortType, int>(PortType.EponPonPort, -1);
        public KeyValuePair<PortType, int> SelectedPort
        {
            get { return selectedPort; }
            // Each setter triggers a full Layout. The mouse handlers write the backing fields
            // directly and call RefreshSelectedness instead.
            set
            {
                selectedPort = value;
                Layout();
            }
        }

        int selectedLink = -1;
        public int SelectedLink
        {
            get { return selectedLink; }
            set
            {
                selectedLink = value;
                Layout();
            }
        }

        int selectedQueue = -1;
        public int SelectedQueue
        {
            get { return selectedQueue; }
            set
            {
                selectedQueue = value;
                Layout();
            }
        }

        private IOnuQueueInfo onuQueueInfo;

        private IOnuRuleCollection rules;
        /// <summary>
        /// Write-only. The rules are read by GetLinkPointsForPort during the next Layout, and
        /// setting them does not lay out again.
        /// </summary>
        public IOnuRuleCollection Rules
        {
            set { rules = value; }
        }

        public bool GetPortVisible(int pUserPort)
        {
            return !invisiblePorts.Contains(pUserPort);
        }

        /// <summary>
        /// Updates the hidden list without duplicates and, if the port glyph already exists, adds
        /// or removes it and its pointer at once without calling Layout.
        /// </summary>
        public void SetPortVisible(int pUserPort, bool pVisible)
        {
            if (pVisible)
            {
                if (invisiblePorts.Contains(pUserPort))
                {
                    invisiblePorts.Remove(pUserPort);
                }

                if (userPortGlyphs != null)
                {
                    if (pUserPort < userPortGlyphs.Count)
                    {
                        // The Contains check keeps the glyph and pointer from being added to
                        // Children twice.
                        if (!Children.Contains(userPortGlyphs[pUserPort]))
                        {
                            Children.Add(userPortGlyphs[pUserPort]);
                            Children.Add(userPointers[pUserPort]);
                        }
                    }
                }
            }
            else
            {
                if (!invisiblePorts.Contains(pUserPort))
                {
                    invisiblePorts.Add(pUserPort);
                }

                if (userPortGlyphs != null)
                {
                    if (pUserPort < userPortGlyphs.Count)
                    {
                        if (Children.Contains(userPortGlyphs[pUserPort]))
                        {
                            Children.Remove(userPortGlyphs[pUserPort]);
                            Children.Remove(userPointers[pUserPort]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Has no parent glyph. Links, Ports and MaxUpQueueSize are read again at every Layout, so
        /// changes in onuQueueInfo appear on the next Layout.
        /// </summary>
        public UpstreamClassificationGlyph(IOnuQueueInfo onuQueueInfo)
            : base(null)
        {
            this.onuQueueInfo = onuQueueInfo;

            eponPortGlyph = new PortGlyph(this);
            eponPortGlyph.Bounds = new Rectangle(new Point(0, 0), PortGlyph.DefaultSize);
            eponPortGlyph.MouseDown += EponPort_MouseDown;

            eponPointer = new HorizontalLineGlyph(this);
            eponPointer.CornerRadius = 4;
            eponPointer.BendPoint = EponPointerBend;
            eponPointer.ArrowAtStart = true;
            eponPointer.ArrowAtEnd = false;

            invisiblePorts = new List<int>();

            linkSet = new LinkSetGlyph(this);
        }

        protected override void DrawSingle(System.Drawing.Graphics pGraphics)
        {
        }

        public override void Layout()
        {
            // Clearing and re-adding rebuilds the children, and the loop below re-adds only the
            // user ports that are not in the hidden list.
            Children.Clear();

            Children.Add(eponPortGlyph);
            // The EPON pointer is shown only when at least one link exists.
            if (onuQueueInfo.Links.Count > 0)
            {
                Children.Add(eponPointer);
            }
            Children.Add(linkSet);

            // Create user glyphs
            userPortGlyphs.Clear();
            userPointers.Clear();
            for (int i = 0; i < onuQueueInfo.Ports.Count; ++i)
            {
                PortGlyph portGlyph = new PortGlyph(this);
                portGlyph.PortType = PortType.LlidPort;
                portGlyph.PortNumber = i;
                portGlyph.Bounds = new Rectangle(new Point(0, 0), PortGlyph.DefaultSize);
                // New port glyphs are created on every Layout, so handlers are attached afresh
                // each time.
                portGlyph.MouseDown += UserPort_MouseDown;

                userPortGlyphs.Add(portGlyph);

                SplitPointerGlyph portPointer = new SplitPointerGlyph(this);
                portPointer.CornerRadius = 4;
                portPointer.BendPoint = 8;
                portPointer.ArrowAtMultis = true;
                portPointer.ArrowAtSingle = false;

                userPointers.Add(portPointer);

                if (!invisiblePorts.Contains(i))
                {
                    Children.Add(portGlyph);
                    Children.Add(portPointer);
                }
            }

            linkSet.NumQueueSets = onuQueueInfo.Links.Count;
            for (int i = 0; i < onuQueueInfo.Links.Count; ++i )
            {
                // Setting NumQueues recreates that queue set's glyphs, which is why the handler
                // below is attached on every Layout.
                linkSet.GetQueueSet(i).NumQueues = onuQueueInfo.Links[i].Sizes.Count;

                for (int j = 0; j < onuQueueInfo.Links[i].Sizes.Count; ++j)
                {
                    float currSize = onuQueueInfo.Links[i].Sizes[j];
                    float maxSize = onuQueueInfo.MaxUpQueueSize;
                    // Float division: a size of 512 with a maximum of 2048 gives 0.25. A zero
                    // maximum yields infinity or NaN rather than an exception.
                    float ratio = currSize / maxSize;
                    linkSet.GetQueueSet(i).GetQueue(j).RatioFull = ratio;
                    linkSet.GetQueueSet(i).GetQueue(j).MouseDown += Queue_MouseDown;
                }
            }

            if (Bounds.Width < MinWidth)
            {
                Bounds = new Rectangle(Bounds.X, Bounds.Y, MinWidth, Bounds.Height);
            }

            // Coordinates run left to right. With port width W, the EPON port spans 3 to 3+W, and
            // the link set starts 16 further on.
            int ourLeft = 0 + 3;
            int eponRight = ourLeft + PortGlyph.DefaultSize.Width;
            int linkLeft = eponRight + EponPointerLength;
            int linkRight = linkLeft + linkSet.ProvWidth;

            // Left edge of the user-port column, keeping a 3 pixel margin on the right.
            int ownRight = Bounds.Width - 3 - PortGlyph.DefaultSize.Width;

            // Adds a 3 pixel margin above and below the link set. Height grows to fit but never
            // shrinks, and minHeight ends as the height actually used.
            int minHeight = linkSet.ProvHeight + 6;

            if (minHeight < Bounds.Height)
            {
                minHeight = Bounds.Height;
            }
            else
            {
                Bounds = new Rectangle(Bounds.X, Bounds.Y, Bounds.Width, minHeight);
            }

            eponPortGlyph.Bounds = new Rectangle(new Point(ourLeft, (minHeight - PortGlyph.DefaultSize.Height) / 2), PortGlyph.DefaultSize);
            eponPortGlyph.Layout();
            
            // Placed 3 pixels down. Only its position is given here; its width and height are left
            // at zero.
            linkSet.Bounds = new Rectangle(linkLeft, 3, 0, 0);
            linkSet.Layout();

            eponPointer.Bounds = new Rectangle(0, 0, 0, 0);
            // Runs from the middle of the EPON port's right edge to the link set's centre row.
            eponPointer.Start = new Point(eponRight, minHeight / 2);
            eponPointer.End = new Point(linkLeft, linkSet.CenterY);
            eponPointer.Layout();

            int userPortGap = 0;
            if (userPortGlyphs.Count > 1)
            {
                // Spreads the user ports over the height. With height 100, a 20 pixel port and 3
                // ports: (100 - 6 - 20) / 2 = 37 pixels per step. A tall port list can make the
                // ports overlap.
                int userPortTotalHeight = minHeight - 3 - 3 - PortGlyph.DefaultSize.Height;
                userPortGap = userPortTotalHeight / (userPortGlyphs.Count - 1);
            }

            int ourBend = EponPointerBend;
            int ourCorner = EponPointerLength;

            // Runs from the last port upward so offsets grow as it goes. With 3 ports, port 2 gets
            // bend 10 and split 16, port 1 gets 20 and 26, and port 0 gets 30 and 36.
            for (int i = userPortGlyphs.Count - 1; i >= 0; --i)
            {
                PortGlyph ourPortGlyph = userPortGlyphs[i];
                SplitPointerGlyph ourPointer = userPointers[i];

                ourPortGlyph.Bounds = new Rectangle(new Point(ownRight, 3 + (i * userPortGap)), PortGlyph.DefaultSize);
                ourPortGlyph.Layout();

                ourPointer.Bounds = new Rectangle(0, 0, 0, 0);
                ourPointer.MultiX = linkRight;
                ourPointer.SingleX = ownRight;
                // The port's vertical middle plus 3; a port at y 40 with height 20 gives 53.
                ourPointer.SingleY = 3 + ourPortGlyph.Bounds.Y + (ourPortGlyph.Bounds.Height / 2);
                // Rules are looked up by port index plus one, so user port 0 uses rule key 1.
                ourPointer.MultiY = GetLinkPointsForPort((ushort)(i + 1));
                ourPointer.BendPoint = ourBend;
                ourPointer.SplitPoint = ourCorner;
                ourPointer.Layout();

                ourBend += EponPointerBend;
                ourCorner += EponPointerBend;
            }

            RefreshSelectedness();
        }

        /// <summary>
        /// Returns the y positions, in this glyph's coordinates, of the queues targeted by the
        /// port's queue-destination rules. It reads the bounds of the laid-out link set, so it must
        /// run after linkSet.Layout. The list is empty when no rules are set or the port has none.
        /// </summary>
        private List<int> GetLinkPointsForPort(ushort pUserPort)
        {
            List<int> linkCenters = new List<int>();

            if (rules != null)
            {
                if (rules.ContainsKey(pUserPort))
                {
                    foreach (IOnuRule rule in rules[pUserPort])
                    {
                        if (OnuRuleCommon.GetRuleParameterType(rule.Action) == OnuRuleParameterTypes.QueueDestination)
                        {
                            // High byte is the link, low byte the queue: a parameter of 0x0203
                            // means link 2, queue 3. Out-of-range pairs are skipped below.
                            byte linkId = (byte)((rule.ActionParameter & 0xFF00) >> 8);
                            byte queueId = (byte)((rule.ActionParameter & 0xFF));

                            if (linkId < linkSet.NumQueueSets)
                            {
                                QueueSetGlyph queueSet = linkSet.GetQueueSet(linkId);

                                if (queueId < queueSet.NumQueues)
                                {
                                    linkCenters.Add(linkSet.Bounds.Y + queueSet.Bounds.Y + queueSet.GetQueueConnectPoint(queueId).Y);
                                }
                            }
                        }
                    }
                }
            }
            // Removes repeats but keeps first-seen order, so two rules aimed at one queue draw a
            // single arrow.
            List<int> linkCentersNoDupes = new List<int>();
            foreach (int i in linkCenters)
            {
                if (!linkCentersNoDupes.Contains(i))
                {
                    linkCentersNoDupes.Add(i);
                }
            }
            return linkCentersNoDupes;
        }

        private void EponPort_MouseDown(Glyph pSender, bool pPrimaryButton)
        {
            DoPortSelected(pSender as PortGlyph);
        }

        private void UserPort_MouseDown(Glyph pSender, bool pPrimaryButton)
        {
            DoPortSelected(pSender as PortGlyph);
        }

        private void DoPortSelected(PortGlyph pPort)
        {
            // Sender was not a port glyph. The setter runs Layout, whose RefreshSelectedness turns
            // the -1 link and queue back into 0 when links exist.
            if (pPort == null)
            {
                SelectedPort = new KeyValuePair<PortType, int>(PortType.EponPonPort, -1);
                selectedLink = -1;
                selectedQueue = -1;
            }
            else
            {
                // Clicking the already-selected port changes nothing, but PortSelected is still
                // raised.
                if (SelectedPort.Key != pPort.PortType || SelectedPort.Value != pPort.PortNumber)
                {
                    // The setter lays out once. The link and queue are then reset to the first
                    // queue of the first link, and the highlights are refreshed again.
                    SelectedPort = new KeyValuePair<PortType, int>(pPort.PortType, pPort.PortNumber);
                    selectedLink = (onuQueueInfo.Links.Count > 0) ? 0 : -1;
                    selectedQueue = (onuQueueInfo.Links.Count > 0) ? 0 : -1;
                    RefreshSelectedness();
                }
            }
            OnPortSelected();
        }

        private void Queue_MouseDown(Glyph pSender, bool pPrimaryButton)
        {
            QueueGlyph queue = pSender as QueueGlyph;
            if (queue == null)
            {
                selectedLink = -1;
                selectedQueue = -1;
            }
            else
            {
                // Finds the clicked glyph by reference. If it matches no queue, the previous
                // selection stays.
                for (int i = 0; i < onuQueueInfo.Links.Count; ++i)
                {
                    for (int j = 0; j < onuQueueInfo.Links[i].Sizes.Count; ++j)
                    {
                        if (linkSet.GetQueueSet(i).GetQueue(j) == queue)
                        {
                            selectedLink = i;
                            selectedQueue = j;
                        }
                    }
                }
            }
            RefreshSelectedness();
            OnQueueSelected();
        }

        private bool LinkSelectionValid(int pLink)
        {
            return (pLink >= 0 && pLink < linkSet.NumQueueSets);
        }

        private bool QueueSelectionValid(int pQueue)
        {
            // Indexes with selectedLink, so it is only meaningful after LinkSelectionValid has
            // accepted that link.
            return (pQueue >= 0 && pQueue < linkSet.GetQueueSet(selectedLink).NumQueues);
        }

        private void RefreshSelectedness()
        {
            // An invalid link resets both indices, and an invalid queue resets only the queue.
            // Each falls back to 0 when links exist, otherwise to -1.
            if (!LinkSelectionValid(selectedLink))
            {
                selectedLink = (onuQueueInfo.Links.Count > 0) ? 0 : -1;
                selectedQueue = (onuQueueInfo.Links.Count > 0) ? 0 : -1;
            }
            else if (!QueueSelectionValid(selectedQueue))
            {
                selectedQueue = (onuQueueInfo.Links.Count > 0) ? 0 : -1;
            }

            // A port is highlighted only when both its type and its number match SelectedPort.
            eponPortGlyph.Selected = (eponPortGlyph.PortType == SelectedPort.Key && eponPortGlyph.PortNumber == SelectedPort.Value);
            eponPortGlyph.Layout();

            foreach (PortGlyph portGlyph in userPortGlyphs)
            {
                portGlyph.Selected = (portGlyph.PortType == SelectedPort.Key && portGlyph.PortNumber == SelectedPort.Value);
                portGlyph.Layout();
            }

            for (int i = 0; i < onuQueueInfo.Links.Count; ++i)
            {
                for (int j = 0; j < onuQueueInfo.Links[i].Sizes.Count; ++j)
                {
                    // Exactly one queue is highlighted when the selection is valid, and none when
                    // there are no links.
                    linkSet.GetQueueSet(i).GetQueue(j).Selected = ((i == SelectedLink) && (j == SelectedQueue));
                    linkSet.GetQueueSet(i).GetQueue(j).Layout();
                }
            }
        }

        private void OnPortSelected()
        {
            // Subscribers get EventArgs.Empty and read SelectedPort, SelectedLink and
            // SelectedQueue for details.
            if (PortSelected != null)
            {
                PortSelected(this, EventArgs.Empty);
            }
        }

        private void OnQueueSelected()
        {
            if (QueueSelected != null)
            {
                QueueSelected(this, EventArgs.Empty);
            }
        }
    }
}
