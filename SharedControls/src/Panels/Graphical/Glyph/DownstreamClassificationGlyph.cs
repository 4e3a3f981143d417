/*
 * Draws a downstream classification diagram: an EPON port on the left, a split pointer fanning out
 * to one queue set per user port, and a pointer from each queue set to its user port on the right.
 * Layout rebuilds every user-port glyph, pointer and queue set from onuQueueInfo and positions
 * them, and every selection setter calls it. Mouse-down handlers on ports and queues update the
 * selection fields, RefreshSelectedness corrects them and marks the matching glyphs, and then
 * PortSelected or QueueSelected is raised. Hidden user ports are kept as indices in
 * invisiblePorts, which Layout reads when deciding what goes into Children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Ixnedex.Utils.Internal;

namespace SharedControls.Panels.Graphical.Glyph
{
	public class DownstreamClassificationGlyph : Glyph
	{
		#region Events
		public event EventHandler PortSelected;
		public event EventHandler QueueSelected;
		#endregion

		/// <summary>
		/// Layout widens the glyph to at least this width; height is derived from the queue sets.
		/// </summary>
		private const int MinWidth = 220;
		private const int GapOnEdge = 3; // vertical spacing between bounds upper/lower and queue set upper/lower
		private const int GapBetweenQSets = 6; // vertical spacing between queuesets
		private const int EponPointerLength = 30;
		private const int EponPointerBend = 6;
		private const int EponPointerSplit = 14;
		private const int UserPointerBend = 8;

		// Child Glyphs
		private PortGlyph eponPortGlyph;
		private SplitPointerGlyph eponPointer;
		private List<PortGlyph> userPortGlyphs = new List<PortGlyph>();
		private List<HorizontalLineGlyph> userPointers = new List<HorizontalLineGlyph>();
		/// <summary>
		/// Indices of hidden user ports; kept across Layout, which rebuilds the glyph lists but
		/// consults this list.
		/// </summary>
		private List<int> invisiblePorts = new List<int>();
		private List<QueueSetGlyph> queueSets = new List<QueueSetGlyph>();
		
		// Display data
		private IOnuQueueInfo onuQueueInfo;
		private IOnuRuleCollection rules;

		/// <summary>
		/// Key is the port type and Value the port number; -1 marks no selected port.
		/// </summary>
		private KeyValuePair<PortType, int> selectedPort = new KeyValuePair<PortType,int>(PortType.EPON, -1);
		public KeyValuePair<PortType, int> SelectedPort
		{
			get { return selectedPort; }
			// Assigning triggers a full Layout, whose RefreshSelectedness may then change the
			// queue set and queue selection.
			set { selectedPort = value; Layout(); }
		}
		private int selectedQueueSet = -1;
		public int SelectedQueueSet
		{
			get { return selectedQueueSet; }
			set { selectedQueueSet = value; Layout(); }
		}
		private int selectedQueue = -1;
		public int SelectedQueue
		{
			get { return selectedQueue; }
			set { selectedQueue = value; Layout(); }
		}

		public IOnuRuleCollection Rules
		{
			set { rules = value; }
		}

		public bool GetUserPortVisible(int pUserPort)
		{
			return !invisiblePorts.Contains(pUserPort);
		}
		/// <summary>
		/// Records the choice in invisiblePorts and, when glyphs already exist for the index, adds
		/// or removes the port, its pointer and its queue set from Children at once; the Contains
		/// checks prevent duplicates. Unlike Layout, showing a port here adds the pointer and queue
		/// set whatever their queue count.
		/// </summary>
		public void SetUserPortVisible(int pUserPort, bool pVisible)
		{
			// set visibility collections
			if (pVisible) {
				if (invisiblePorts.Contains(pUserPort)) {
					invisiblePorts.Remove(pUserPort);
				}
				if ((userPortGlyphs != null) && (pUserPort < userPortGlyphs.Count) && (!Children.Contains(userPortGlyphs[pUserPort]))) {
					Children.Add(userPortGlyphs[pUserPort]);
					Children.Add(userPointers[pUserPort]);
					Children.Add(queueSets[pUserPort]);
				}
			}
			else {
				if (!invisiblePorts.Contains(pUserPort)) {
					invisiblePorts.Add(pUserPort);
				}
				if ((userPortGlyphs != null) && (pUserPort < userPortGlyphs.Count) && (Children.Contains(userPortGlyphs[pUserPort]))) {
					Children.Remove(userPortGlyphs[pUserPort]);
					Children.Remove(userPointers[pUserPort]);
					Children.Remove(queueSets[pUserPort]);
				}
			}
		}

		/// <summary>
		/// Only the EPON port and its split pointer are created here; user-port glyphs appear on
		/// the first Layout.
		/// </summary>
		public DownstreamClassificationGlyph(IOnuQueueInfo onuQueueInfo)
			: base(null)
		{
			this.onuQueueInfo = onuQueueInfo;

			// Create children
			eponPortGlyph = new PortGlyph(this);
			eponPortGlyph.Bounds = new Rectangle(new Point(0, 0), PortGlyph.DefaultSize);
			eponPortGlyph.MouseDown += new GlyphMouseDownHandler(EponPort_MouseDown);

			eponPointer = new SplitPointerGlyph(this);
			eponPointer.CornerRadius = 4;
			eponPointer.BendPoint = EponPointerBend;
			eponPointer.SplitPoint = EponPointerSplit;
			eponPointer.ArrowAtSingle = false;
			eponPointer.ArrowAtMultis = true;

			invisiblePorts = new List<int>();
		}

		#region Glyph Methods
		protected override void DrawSingle(System.Drawing.Graphics pGraphics)
		{
		}
		#endregion

		#region Layout Method
		public override void Layout()
		{
			// Each call discards the previous user glyphs and attaches mouse handlers to freshly
			// created ones.
			Children.Clear();
			Children.Add(eponPortGlyph);
			Children.Add(eponPointer);
			
			userPortGlyphs = new List<PortGlyph>();
			userPointers = new List<HorizontalLineGlyph>();
			queueSets = new List<QueueSetGlyph>();
			for (int i = 0; i < onuQueueInfo.Ports.Count; i++) {
				PortGlyph port = new PortGlyph(this);
				port.PortType = PortType.Utopia;
				port.PortNumber = i;
				port.Bounds = new Rectangle(new Point(0, 0), PortGlyph.DefaultSize);
				port.MouseDown += new GlyphMouseDownHandler(UserPort_MouseDown);
				userPortGlyphs.Add(port);

				HorizontalLineGlyph pointer = new HorizontalLineGlyph(this);
				pointer.CornerRadius = 4;
				pointer.BendPoint = UserPointerBend;
				pointer.ArrowAtStart = false;
				pointer.ArrowAtEnd = true;

				userPointers.Add(pointer);

				QueueSetGlyph qset = new QueueSetGlyph(this);
				qset.LabelsOnRight = true;

				if (i < onuQueueInfo.Ports.Count) {
					qset.NumQueues = onuQueueInfo.Ports[i].Sizes.Count;
					for (int q = 0; q < qset.NumQueues; q++) {
						float size = (float)onuQueueInfo.Ports[i].Sizes[q];
						float maxSize = (float)onuQueueInfo.MaxUpQueueSize;
						// Fill ratio against the maximum queue size, e.g. 256 / 1024 gives 0.25.
						float fill = (size / maxSize);
						qset.GetQueue(q).RatioFull = fill;
						qset.GetQueue(q).MouseDown += new GlyphMouseDownHandler(Queue_MouseDown);
					}
				}
				else {
					qset.NumQueues = 0;
				}
				queueSets.Add(qset);

				// Hidden ports still get entries in all three lists so list indices match port
				// numbers; only Children membership changes. A visible port with no queues shows
				// the port but not its pointer or queue set.
				if (GetUserPortVisible(i)) {
					Children.Add(port);
				}
				if (GetUserPortVisible(i) && (onuQueueInfo.Ports[i].Sizes.Count > 0)) {
					Children.Add(pointer);
					Children.Add(qset);
				}
			}

			// Layout children
			// - first pass - determine sizes
			if (Bounds.Width < MinWidth) {
				Bounds = new Rectangle(Bounds.X, Bounds.Y, MinWidth, Bounds.Height);
			}

			// Epon port is standard width and placed on left
			int eponPortX = 3;
			// Epon Pointer bend point is (right edge of epon port)
			int eponPointerBendX = eponPortX + PortGlyph.DefaultSize.Width;
			// Epon Pointer split point is (left edge of queue sets)
			int eponPointerSplitX = eponPointerBendX + EponPointerLength;
			// User port pointer end is (right edge of queue sets) (extra code for exceptions)
			int userPointerEndX = eponPointerSplitX;
			// With no ports queueSets[0] throws and the empty catch leaves the pointer end at the
			// split X; otherwise the first set's width is used for every pointer.
			try {
				userPointerEndX += queueSets[0].ProvWidth;
			}
			catch { }
			// User ports are standard width and placed on right
			int userPortsX = Bounds.Width - GapOnEdge - PortGlyph.DefaultSize.Width;
			// Bounds.Height is maximum of height required for pointers (pointerMaxHeight) and queue sets (over all sets)
			int pointerMaxHeight = 2 * GapOnEdge + (queueSets.Count - 1) * GapBetweenQSets;
			foreach (QueueSetGlyph qset in queueSets) {
				pointerMaxHeight += qset.ProvHeight;
			}
			// The glyph grows to fit the sets but never shrinks below its current height.
			int endRequired = pointerMaxHeight;
			if (endRequired < Bounds.Height) {
				endRequired = Bounds.Height;
			}
			else {
				Bounds = new Rectangle(Bounds.X, Bounds.Y, Bounds.Width, endRequired);
			}

			// - second pass - position Epon port vertically centered
			eponPortGlyph.Bounds = new Rectangle(new Point(eponPortX, (endRequired - PortGlyph.DefaultSize.Height) / 2), PortGlyph.DefaultSize);
			eponPortGlyph.Layout();
			// - position queue sets over all bounds
			int qSetY = GapOnEdge;
			for (int i = 0; i < queueSets.Count; i++) {
				queueSets[i].Bounds = new Rectangle(eponPointerSplitX, qSetY, 0, 0);
				queueSets[i].Layout();
				qSetY += queueSets[i].ProvHeight + GapBetweenQSets;
			}

			// - position Epon pointer
			eponPointer.Bounds = new Rectangle(0, 0, 0, 0);
			eponPointer.SingleX = eponPointerBendX;
			eponPointer.SingleY = endRequired / 2; // vertically aligned with epon port
			eponPointer.MultiX = eponPointerSplitX;
			// Port 0 takes its fan-out targets from the rules, not from a fixed queue set.
			eponPointer.MultiY = GetLinkPointsForPort(0);
			eponPointer.Layout();

			// - position user ports
			// - and position user pointers
			int userPortDist = 0; // offset between each user port, to divide the remaining range GapOnEdge..(endRequired - GapOnEdge) by the number of gaps between user ports, which is list.count - 1
			if (userPortGlyphs.Count > 1) {
				// The free vertical space is shared between the gaps, for example height 200, 3
				// ports 20 high: 200 - 6 - 20 = 174, giving 87 per step.
				int totalDist = endRequired - 2 * GapOnEdge - PortGlyph.DefaultSize.Height;
				userPortDist = totalDist / (userPortGlyphs.Count - 1);
			}
			// Starts at 32 and grows by 4 per port, so each user pointer bends at a different X;
			// e.g. ports at X 197 and pointer ends at X 100 give bend offsets 65, 61, 57.
			int pointerHeight = 32;
			for (int i = 0; i < userPortGlyphs.Count; i++) {
				PortGlyph port = userPortGlyphs[i];
				HorizontalLineGlyph pointer = userPointers[i];
				port.Bounds = new Rectangle(new Point(userPortsX, GapOnEdge + i * userPortDist), PortGlyph.DefaultSize);
				port.Layout();
				pointer.Bounds = new Rectangle(0, 0, 0, 0);
				pointer.Start = new Point(userPointerEndX, queueSets[i].CenterY);
				pointer.End = new Point(userPortsX, GapOnEdge + port.Bounds.Y + port.Bounds.Height / 2);
				pointer.BendPoint = userPortsX - userPointerEndX - pointerHeight;
				pointer.Layout();
				pointerHeight += 4;
			}
			// Selection is recomputed because the queue sets it refers to were just rebuilt.
			RefreshSelectedness();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Returns Y positions of queue connect points for a pointer. A nonzero pPort is 1-based
		/// and maps to queueSets[pPort - 1], listing all its queues. Port 0 instead collects the
		/// queues named by its QueueDestination rules, without duplicates.
		/// </summary>
		private List<int> GetLinkPointsForPort(ushort pPort)
		{
			List<int> ys = new List<int>();
			if (pPort > 0) {
				if (pPort - 1 < queueSets.Count) {
					QueueSetGlyph set = queueSets[pPort - 1];
					for (int i = 0; i < set.NumQueues; i++) {
						ys.Add(set.Bounds.Y + set.GetQueueConnectPoint(i).Y);
					}
					return ys;
				}
				return new List<int>();
			}
			// else eponPointer zero
			List<int> links = new List<int>();
			// With no rules, or no entry for the port, the result is empty.
			if ((rules != null) && (rules.ContainsKey(pPort))) {
				foreach (IOnuRule rule in rules[pPort]) {
					if (OnuRuleCommon.GetRuleParameterType(rule.Action) == OnuRuleParameterTypes.QueueDestination) {
						// The parameter packs a 1-based port in the high byte and a queue in the
						// low byte: 0x0203 selects queueSets[1], queue 3.
						byte port = (byte)((rule.ActionParameter & 0xff00) >> 8);
						byte queue = (byte)(rule.ActionParameter & 0xff);
						if (port > 0 && port - 1 < queueSets.Count) {
							QueueSetGlyph qset = queueSets[port - 1];
							if (queue < qset.NumQueues) {
								links.Add(qset.Bounds.Y + qset.GetQueueConnectPoint(queue).Y);
							}
						}
					}
				}
			}
			foreach (int link in links) {
				if (!ys.Contains(link)) {
					ys.Add(link);
				}
			}
			return ys;
		}
		#endregion

		#region Event Handlers
		private void EponPort_MouseDown(Glyph pSender, bool pPrimaryButton)
		{
			DoPortSelected(pSender as PortGlyph);
		}

		private void UserPort_MouseDown(Glyph pSender, bool pPrimaryButton)
		{
			DoPortSelected(pSender as PortGlyph);
		}

		/// <summary>
		/// A null sender clears all selection without refreshing glyphs; reselecting the current
		/// port changes nothing. A new port selects the queue set with the same index as its port
		/// number, and queue 0, when that port has queues. PortSelected is raised in every case.
		/// </summary>
		private void DoPortSelected(PortGlyph pPort)
		{
			// Update epon port
			if (pPort == null) {
				selectedPort = new KeyValuePair<PortType, int>(PortType.EPON, -1);
				selectedQueueSet = -1;
				selectedQueue = -1;
			}
			else if ((selectedPort.Key != pPort.PortType) || (selectedPort.Value != pPort.PortNumber)) {
				selectedPort = new KeyValuePair<PortType, int>(pPort.PortType, pPort.PortNumber);
				selectedQueueSet = (onuQueueInfo.Ports[selectedPort.Value].Sizes.Count > 0) ? selectedPort.Value : -1;
				selectedQueue = (onuQueueInfo.Ports[selectedPort.Value].Sizes.Count > 0) ? 0 : -1;
				RefreshSelectedness();
			}
			OnPortSelected();
		}

		/// <summary>
		/// Finds the clicked queue by reference across all sets; if no set holds it, the previous
		/// selection stays and is only corrected by RefreshSelectedness.
		/// </summary>
		private void Queue_MouseDown(Glyph pSender, bool pPrimaryButton)
		{
			QueueGlyph pointed = pSender as QueueGlyph;
			if (pointed == null) {
				// no selection - something is odd
				selectedQueueSet = -1;
				selectedQueue = -1;
			}
			else {
				// find queue set index and queue index of queue
				// - because there could be different queue sets
				// - and (in theory) each could have different queue count
				for (int i = 0; i < queueSets.Count; i++) {
					for (int j = 0; j < queueSets[i].NumQueues; j++) {
						if (queueSets[i].GetQueue(j) == pointed) {
							selectedQueueSet = i;
							selectedQueue = j;
						}
					}
				}
			}
			// done
			RefreshSelectedness();
			OnQueueSelected();
		}

		/// <summary>
		/// A set is selectable only when its index is in range, its port is visible and the port
		/// has queues.
		/// </summary>
		private bool QueueSetSelectionValid(int pQueueSet)
		{
			return (pQueueSet >= 0) && (pQueueSet < queueSets.Count) && GetUserPortVisible(pQueueSet) && (onuQueueInfo.Ports[pQueueSet].Sizes.Count > 0);
		}

		/// <summary>
		/// Indexes queueSets with selectedQueueSet, so it is called only after that index passed
		/// QueueSetSelectionValid, which the else-if in RefreshSelectedness ensures.
		/// </summary>
		private bool QueueSelectionValid(int pQueue)
		{
			return (pQueue >= 0) && (pQueue < queueSets[selectedQueueSet].NumQueues);
		}

		/// <summary>
		/// An invalid set falls back to set 0 when port 0 has queues, else -1; the queue becomes 0
		/// whenever any port exists, even with no set. A valid set with an out-of-range queue falls
		/// back to queue 0. Every port and queue glyph is then marked selected or not and laid out
		/// again.
		/// </summary>
		private void RefreshSelectedness()
		{
			if (!QueueSetSelectionValid(selectedQueueSet)) {
				// Try to fix selected epon port queue 0
				selectedQueueSet = (onuQueueInfo.Ports.Count > 0) && (onuQueueInfo.Ports[0].Sizes.Count > 0) ? 0 : -1;
				selectedQueue = (onuQueueInfo.Ports.Count > 0) ? 0 : -1;
			}
			else if (!QueueSelectionValid(selectedQueue)) {
				selectedQueue = (onuQueueInfo.Ports[selectedQueueSet].Sizes.Count > 0) ? 0 : -1;
			}
			eponPortGlyph.Selected = ((eponPortGlyph.PortType == SelectedPort.Key) && (eponPortGlyph.PortNumber == SelectedPort.Value));
			eponPortGlyph.Layout();
			foreach (PortGlyph port in userPortGlyphs) {
				port.Selected = ((port.PortType == SelectedPort.Key) && (port.PortNumber == SelectedPort.Value));
				port.Layout();
			}
			for (int i = 0; i < queueSets.Count; i++) {
				for (int j = 0; j < queueSets[i].NumQueues; j++) {
					queueSets[i].GetQueue(j).Selected = ((i == SelectedQueueSet) && (j == SelectedQueue));
					queueSets[i].GetQueue(j).Layout();
				}
			}
		}

		/// <summary>
		/// Shows each user port whose queue set has queues and hides the rest, through
		/// SetUserPortVisible.
		/// </summary>
		private void HidePortsWithNoQueues()
		{
			for (int i = 0; i < queueSets.Count; i++) {
				SetUserPortVisible(i, queueSets[i].NumQueues > 0);
			}
		}
		#endregion

		#region Raise events
		/// <summary>
		/// Raised after every port mouse-down, with empty event arguments.
		/// </summary>
		private void OnPortSelected()
		{
			if (PortSelected != null) {
				PortSelected(this, EventArgs.Empty);
			}
		}

		private void OnQueueSelected()
		{
			if (QueueSelected != null) {
				QueueSelected(this, EventArgs.Empty);
			}
		}
		#endregion
	}
}
