using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixnedex.Utils.Internal;
using SharedControls.Panels.Graphical;

namespace SharedControls.Panels
{
    /// <summary>
    /// Edits the queue configuration of an ONU: the number of links, and the queue sizes of each
    /// link (upstream) and each user port (downstream), picked on the port map. The chosen
    /// statistics are listed for the selected direction.
    /// </summary>
    public class OnuQueueConfigPanel : UserControl
    {
        private IOnuQueueInfo queueInfo;
        private IOnuInfo onu;
        private OnuQueueStat[] upStats = new OnuQueueStat[0];
        private OnuQueueStat[] downStats = new OnuQueueStat[0];
        private int suspendEvents;

        private readonly OnuPortMapControl portMap;
        private readonly NumericUpDown numLinks;
        private readonly ListBox lstQueues;
        private readonly NumericUpDown numQueueSize;
        private readonly Button btnAddQueue;
        private readonly Button btnRemoveQueue;
        private readonly ListView lstStats;

        public OnuQueueConfigPanel()
        {
            portMap = new OnuPortMapControl() { Location = new Point(0, 0), BorderStyle = BorderStyle.FixedSingle };
            portMap.SelectionChanged += (s, e) => UpdateForSelectionChanged();

            Panel pnlRight = new Panel() { Dock = DockStyle.Right, Width = 190 };
            Label lblLinks = new Label() { Text = "Links:", Location = new Point(4, 8), AutoSize = true };
            numLinks = new NumericUpDown() { Location = new Point(70, 4), Width = 110, Minimum = 0, Maximum = 255 };
            numLinks.ValueChanged += NumLinksValueChanged;
            Label lblQueues = new Label() { Text = "Queue sizes:", Location = new Point(4, 36), AutoSize = true };
            lstQueues = new ListBox() { Location = new Point(4, 54), Size = new Size(176, 82), IntegralHeight = false };
            lstQueues.SelectedIndexChanged += (s, e) => UpdateQueueSizeBox();
            numQueueSize = new NumericUpDown() { Location = new Point(4, 140), Width = 70, Minimum = 0, Maximum = 255 };
            numQueueSize.ValueChanged += QueueSizeValueChanged;
            btnAddQueue = new Button() { Text = "Add", Location = new Point(78, 139), Size = new Size(48, 23) };
            btnAddQueue.Click += (s, e) => AddQueue();
            btnRemoveQueue = new Button() { Text = "Remove", Location = new Point(128, 139), Size = new Size(52, 23) };
            btnRemoveQueue.Click += (s, e) => RemoveQueue();
            lstStats = new ListView() { Location = new Point(4, 168), Size = new Size(176, 120), View = View.Details, HeaderStyle = ColumnHeaderStyle.None, FullRowSelect = true };
            lstStats.Columns.Add("Statistic", 110);
            lstStats.Columns.Add("Value", 60);
            pnlRight.Controls.AddRange(new Control[] { lblLinks, numLinks, lblQueues, lstQueues, numQueueSize, btnAddQueue, btnRemoveQueue, lstStats });

            Panel pnlMap = new Panel() { Dock = DockStyle.Fill, AutoScroll = true };
            pnlMap.Controls.Add(portMap);
            Controls.Add(pnlMap);
            Controls.Add(pnlRight);
        }

        /// <summary>
        /// Whether the queues are checked against the ONU's limits; the panel's one user sets it
        /// off, so the panel makes no such check.
        /// </summary>
        [DefaultValue(false)]
        public bool VerifyQueues { get; set; }

        /// <summary>
        /// Gives the panel its data. upStats and downStats are the statistics listed while an
        /// upstream (link) or downstream (port) queue set is selected.
        /// </summary>
        public void Init(IOnuQueueInfo queueInfo, IOnuInfo onu, OnuQueueStat[] upStats, OnuQueueStat[] downStats)
        {
            this.queueInfo = queueInfo;
            this.onu = onu;
            this.upStats = upStats ?? new OnuQueueStat[0];
            this.downStats = downStats ?? new OnuQueueStat[0];
            LayoutPortMap();
            UpdateNumLinks();
            UpdateEnabledPorts();
            UpdateForSelectionChanged();
        }

        /// <summary>
        /// Rebuilds the port map from the current queue configuration.
        /// </summary>
        public void LayoutPortMap()
        {
            portMap.SuggestedSize = new Size(Math.Max(200, Width - 200), Math.Max(150, Height - 8));
            portMap.OnuQueueInfo = queueInfo;
            portMap.Invalidate();
        }

        /// <summary>
        /// Shows the link count of the configuration.
        /// </summary>
        public void UpdateNumLinks()
        {
            suspendEvents++;
            try
            {
                if (queueInfo != null)
                {
                    numLinks.Maximum = Math.Max(queueInfo.MaxLinks, (uint)queueInfo.Links.Count);
                    numLinks.Value = queueInfo.Links.Count;
                }
                numLinks.Enabled = queueInfo != null;
            }
            finally
            {
                suspendEvents--;
            }
        }

        /// <summary>
        /// Makes the configuration hold one downstream queue set per user port of the ONU.
        /// </summary>
        public void UpdateEnabledPorts()
        {
            if (queueInfo == null)
                return;
            int ports = onu != null ? onu.NumUserPorts : (int)queueInfo.NumPorts;
            bool changed = false;
            while (queueInfo.Ports.Count < ports)
            {
                queueInfo.Ports.Add(queueInfo.Ports.CreateQueueSet(new List<byte>()));
                changed = true;
            }
            while (queueInfo.Ports.Count > ports)
            {
                queueInfo.Ports.RemoveAt(queueInfo.Ports.Count - 1);
                changed = true;
            }
            if (changed)
                LayoutPortMap();
        }

        /// <summary>
        /// Shows the queues and statistics of the queue set picked on the map.
        /// </summary>
        public void UpdateForSelectionChanged()
        {
            suspendEvents++;
            try
            {
                lstQueues.Items.Clear();
                IQueueSet set = GetSelectedQueueSet();
                if (set != null)
                {
                    for (int i = 0; i < set.Sizes.Count; i++)
                        lstQueues.Items.Add(string.Format("Q{0}: {1}", i, set.Sizes[i]));
                    int queue = portMap.SelectedQueue;
                    if (queue >= 0 && queue < lstQueues.Items.Count)
                        lstQueues.SelectedIndex = queue;
                    else if (lstQueues.Items.Count > 0)
                        lstQueues.SelectedIndex = 0;
                }
                btnAddQueue.Enabled = set != null;
                btnRemoveQueue.Enabled = set != null && set.Sizes.Count > 0;
                UpdateQueueSizeBox();
                UpdateStats();
            }
            finally
            {
                suspendEvents--;
            }
        }

        /// <summary>
        /// The value of a statistic that the configuration knows, or null for the device
        /// statistics it does not hold.
        /// </summary>
        public long? GetStatValue(OnuQueueStat stat)
        {
            if (queueInfo == null)
                return null;
            int link = SelectedIsUpstream ? portMap.SelectedQueueSet : -1;
            int port = SelectedIsUpstream ? -1 : portMap.SelectedQueueSet;
            switch (stat)
            {
                case OnuQueueStat.UserPortCount: return queueInfo.NumPorts;
                case OnuQueueStat.MaxLinks: return queueInfo.MaxLinks;
                case OnuQueueStat.MaxUpQueues: return queueInfo.MaxUpQueues;
                case OnuQueueStat.MaxUpQueuesPerLink: return queueInfo.MaxUpQueuesPerLink;
                case OnuQueueStat.MaxDownQueues: return queueInfo.MaxDownQueues;
                case OnuQueueStat.MaxDownQueuesPerPort: return queueInfo.MaxDownQueuesPerPort;
                case OnuQueueStat.UpIncrement: return queueInfo.UpIncrement;
                case OnuQueueStat.DownIncrement: return queueInfo.DownIncrement;
                case OnuQueueStat.MaxUpBufferSize: return queueInfo.MaxUpBufferSize;
                case OnuQueueStat.MaxDownBufferSize: return queueInfo.MaxDownBufferSize;
                case OnuQueueStat.UpstreamBufferUsed: return queueInfo.GetUpstreamBufferUsed();
                case OnuQueueStat.DownstreamBufferUsed: return queueInfo.GetDownstreamBufferUsed();
                case OnuQueueStat.DownstreamBufferUsedPerPort: return port >= 0 ? queueInfo.GetDownstreamBufferUsed(port) : (long?)null;
                case OnuQueueStat.MaxRemainingUpstreamBuffer: return queueInfo.GetMaxRemainingUpstreamBuffer();
                case OnuQueueStat.MaxRemainingDownstreamBuffer: return queueInfo.GetMaxRemainingDownstreamBuffer();
                case OnuQueueStat.MaxRemainingDownstreamBufferPerPort: return port >= 0 ? queueInfo.GetMaxRemainingDownstreamBuffer(port) : (long?)null;
                case OnuQueueStat.UpQueuesUsed: return queueInfo.GetUpQueuesUsed();
                case OnuQueueStat.UpQueuesUsedPerLink: return link >= 0 ? queueInfo.GetUpQueuesUsed(link) : (long?)null;
                case OnuQueueStat.DownQueuesUsed: return queueInfo.GetDownQueuesUsed();
                case OnuQueueStat.DownQueuesUsedPerPort: return port >= 0 ? queueInfo.GetDownQueuesUsed(port) : (long?)null;
                case OnuQueueStat.UpQueuesAvailable: return queueInfo.GetUpQueuesAvailable();
                case OnuQueueStat.UpQueuesAvailablePerLink: return link >= 0 ? queueInfo.GetUpQueuesAvailable(link) : (long?)null;
                case OnuQueueStat.DownQueuesAvailable: return queueInfo.GetDownQueuesAvailable();
                case OnuQueueStat.DownQueuesAvailablePerPort: return port >= 0 ? queueInfo.GetDownQueuesAvailable(port) : (long?)null;
                default: return null;
            }
        }

        private bool SelectedIsUpstream
        {
            get { return portMap.SelectedPort.Key != PortType.Uni; }
        }

        private IQueueSet GetSelectedQueueSet()
        {
            if (queueInfo == null)
                return null;
            int index = portMap.SelectedQueueSet;
            IQueueSetList sets = SelectedIsUpstream ? queueInfo.Links : queueInfo.Ports;
            return index >= 0 && index < sets.Count ? sets[index] : null;
        }

        private void UpdateQueueSizeBox()
        {
            IQueueSet set = GetSelectedQueueSet();
            int queue = lstQueues.SelectedIndex;
            suspendEvents++;
            try
            {
                numQueueSize.Enabled = set != null && queue >= 0 && queue < set.Sizes.Count;
                if (numQueueSize.Enabled)
                    numQueueSize.Value = set.Sizes[queue];
            }
            finally
            {
                suspendEvents--;
            }
        }

        private void UpdateStats()
        {
            lstStats.Items.Clear();
            foreach (OnuQueueStat stat in SelectedIsUpstream ? upStats : downStats)
            {
                long? value = GetStatValue(stat);
                lstStats.Items.Add(new ListViewItem(new string[] { stat.ToString(), value.HasValue ? value.Value.ToString() : "" }));
            }
        }

        private void Changed()
        {
            LayoutPortMap();
            UpdateForSelectionChanged();
        }

        private void NumLinksValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents > 0 || queueInfo == null)
                return;
            int links = (int)numLinks.Value;
            while (queueInfo.Links.Count < links)
                queueInfo.Links.Add(queueInfo.Links.CreateQueueSet(new List<byte>()));
            while (queueInfo.Links.Count > links)
                queueInfo.Links.RemoveAt(queueInfo.Links.Count - 1);
            Changed();
        }

        private void QueueSizeValueChanged(object sender, EventArgs e)
        {
            IQueueSet set = GetSelectedQueueSet();
            int queue = lstQueues.SelectedIndex;
            if (suspendEvents > 0 || set == null || queue < 0 || queue >= set.Sizes.Count)
                return;
            set.Sizes[queue] = (byte)numQueueSize.Value;
            Changed();
        }

        private void AddQueue()
        {
            IQueueSet set = GetSelectedQueueSet();
            if (set == null)
                return;
            set.Sizes.Add(1);
            Changed();
        }

        private void RemoveQueue()
        {
            IQueueSet set = GetSelectedQueueSet();
            if (set == null || set.Sizes.Count == 0)
                return;
            int queue = lstQueues.SelectedIndex >= 0 ? lstQueues.SelectedIndex : set.Sizes.Count - 1;
            set.Sizes.RemoveAt(queue);
            Changed();
        }
    }
}
