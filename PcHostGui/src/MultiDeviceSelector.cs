/*
 * Shows OLTs, their ONUs and their links as a tree in which the user can select several devices,
 * and reports selection changes through SelectionChanged. The caller fills Olts and sets the two
 * filters, then calls BuildList. BuildList rebuilds the tree, and DisableAndTrim then removes or
 * grays nodes using those filters. Grayed text is the only marker of an unselectable node:
 * BeforeSelect, SelectAll and the link-range menu all test for it. The bulk selection methods set
 * suspendEvents so that AfterSelect stays quiet, then raise SelectionChanged once at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.Link_Templates;

namespace PcHostGui
{
    public partial class MultiDeviceSelector : UserControl
    {
        /// <summary>
        /// Number of link indices the link-range menu offers, so indices run from 0 to 4.
        /// </summary>
        private const int MaxLinkRange = 5;

        /// <summary>
        /// Set during bulk selection changes so that treeViewMain_AfterSelect does not raise
        /// SelectionChanged for each node.
        /// </summary>
        private bool suspendEvents;

        #region Constructor

        /// <summary>
        /// Read by BuildList, which copies the list before sorting it, so the caller's order is not
        /// changed. Changes appear only after BuildList runs again.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<OltTemplate> Olts { get; set; }

        /// <summary>
        /// Checks whether any node in the list should appear in the tree
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Predicate<FirstClassDeviceTemplate> ShownDeviceFilter { get; set; }

        /// <summary>
        /// Checks whether any node in this list should be selectable
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Predicate<FirstClassDeviceTemplate> SelectableDeviceFilter { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public MultiDeviceSelector()
        {
            Olts = new List<OltTemplate>();

            InitializeComponent();

            // Must run after InitializeComponent, because it adds items to mnuSelLinksPerOnu,
            // which InitializeComponent creates.
            BuildMenu();
        }

        /// <summary>
        /// Builds the context menu
        /// </summary>
        private void BuildMenu()
        {
            // A non-clickable heading placed above the first-index items.
            mnuSelLinksPerOnu.DropDownItems.Add(new ToolStripLabel { Text = "First Link Index", Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold), ForeColor = Color.DarkGreen, AutoSize = false, Width = 160 });

            for (int i = 0; i < MaxLinkRange; i++)
            {
                ToolStripMenuItem item1 = new ToolStripMenuItem(i.ToString()) { Tag = i };

                item1.DropDownItems.Add(new ToolStripLabel { Text = "Final Link Index", Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold), ForeColor = Color.DarkGreen, AutoSize = false, Width = 160 });
                
                // The final index starts at i, so the range's minimum is never above its maximum.
                // For example, first index 3 offers only 3 and 4.
                for (int j = i; j < MaxLinkRange; j++)
                {
                    ToolStripMenuItem item2 = new ToolStripMenuItem(j.ToString()) { Tag = j };

                    item2.Click += LinkRangeItemClicked;
                    item1.DropDownItems.Add(item2);
                }

                mnuSelLinksPerOnu.DropDownItems.Add(item1);
            }
        }

        private void LinkRangeItemClicked(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem) sender;
            // The clicked item sits in the drop-down of a first-index item, so OwnerItem is that
            // item, and its Tag holds the range minimum.
            ToolStripMenuItem parent = (ToolStripMenuItem)item.OwnerItem;

            int minIdx = (int) parent.Tag;
            int maxIdx = (int) item.Tag;

            suspendEvents = true;

            // Check for links which fall in this range
            TreeNodeEnumerator en = new TreeNodeEnumerator(treeViewMain);

            while (en.MoveNext())
            {
                // Nodes that are not links, and unassociated links, are always deselected.
                if (en.Current.Tag is LinkTemplate && !((LinkTemplate) en.Current.Tag).Unassociated)
                {
                    // The index is the link's position in the list returned by its ONU's
                    // GetAllLinks, not its place in the tree, which is sorted by Mac. If IndexOf
                    // returns -1, the link falls outside every range and is deselected.
                    int nodeIdx = ((LinkTemplate) en.Current.Tag).Onu.GetAllLinks().IndexOf((LinkTemplate) en.Current.Tag);

                    // Grayed links keep whatever selection state they already had.
                    if (en.Current.ForeColor != SystemColors.GrayText)
                    {
                        if (nodeIdx >= minIdx && nodeIdx <= maxIdx)
                        {
                            treeViewMain.SetSelected(en.Current, true);
                        }
                        else
                        {
                            treeViewMain.SetSelected(en.Current, false);
                        }
                    }
                }
                else
                {
                    treeViewMain.SetSelected(en.Current, false);
                }
            }

            suspendEvents = false;

            // A single notification is raised for the whole range change.
            OnSelectionChanged(EventArgs.Empty);
        }

        #endregion

        #region Events

        /// <summary>
        /// Fired whenever selection in the list changes
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// Raised after user clicks and after each bulk selection method.
        /// </summary>
        protected void OnSelectionChanged(EventArgs e)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, e);
            }
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Populates the list of objects shown
        /// </summary>
        public void BuildList()
        {
            treeViewMain.BeginUpdate();
            treeViewMain.Nodes.Clear();

            // A copy, so that sorting by Mac leaves the caller's Olts untouched.
            List<OltTemplate> olts = new List<OltTemplate>(Olts);

            olts.Sort((o1, o2) => o1.Mac.CompareTo(o2.Mac));

            foreach (OltTemplate o in olts)
            {
                TreeNode nOlt = CreateNode(o);
                List<OnuTemplate> onus = o.GetAllOnus();

                onus.Sort((o1, o2) => o1.Mac.CompareTo(o2.Mac));

                // ONUs are grouped by EPON port from 0 to NumEponPorts - 1. An ONU whose port is
                // outside that range gets no node.
                for (int ponIdx = 0; ponIdx < o.Info.NumEponPorts; ponIdx++)
                {
                    var onusOnPort = onus.FindAll(o1 => o1.Info.Info.EponPort == ponIdx );

                    for (int i = 0; i < onusOnPort.Count; i++)
                    {
                        OnuTemplate onu = onusOnPort[i];

                        TreeNode nOnu = CreateNode(onu);

                        if (Settings.Current.EnumerateDevices)
                        {
                            // The number counts within each port and restarts on the next one. For
                            // example, two ONUs on port 0 and one on port 1 get the prefixes 0, 1
                            // and 0.
                            nOnu.Text = String.Format("{0}: {1}", i, nOnu.Text);
                        }

                        List<LinkTemplate> links = onu.GetAllLinks();

                        links.Sort((l1, l2) => l1.Mac.CompareTo(l2.Mac));

                        foreach (LinkTemplate l in links)
                        {
                            TreeNode nLink = CreateNode(l);

                            nOnu.Nodes.Add(nLink);
                        }

                        nOlt.Nodes.Add(nOnu);
                    }
                }

                // This node has no Tag, so the filters treat it as a non-device. It is removed
                // unless one of its links stays visible, and it is grayed if it is kept.
                TreeNode n = new TreeNode(@"Unassociated Links", 3, 3);

                List<LinkTemplate> links2 = o.GetUnassociatedLinks();

                links2.Sort((l1, l2) => l1.Mac.CompareTo(l2.Mac));

                foreach (LinkTemplate l2 in links2)
                {
                    TreeNode n2 = CreateNode(l2);
                    n.Nodes.Add(n2);
                }

                nOlt.Nodes.Add(n);

                // After all OLTs are added, DisableAndTrim runs on the full tree and everything is
                // expanded, all inside BeginUpdate/EndUpdate.
                treeViewMain.Nodes.Add(nOlt);
            }

            // Trim filtered IDs
            DisableAndTrim(treeViewMain.Nodes);

            // Expand all
            treeViewMain.ExpandAll();

            treeViewMain.EndUpdate();
        }

        /// <summary>
        /// Recursively disables and removes nodes that should be neither displayed or selectable
        /// </summary>
        private void DisableAndTrim(TreeNodeCollection collection)
        {
            // Children are processed first, so a node's subtree is already trimmed and grayed
            // before the node itself is judged.
            for (int i = 0; i < collection.Count; i++)
            {
                DisableAndTrim(collection[i].Nodes);

                if (ShouldHide(collection[i]))
                {
                    collection.RemoveAt(i);
                    // Steps back after removing a node, so the node that moved into slot i is not
                    // skipped.
                    --i;
                }
                else if (ShouldDisable(collection[i]))
                {
                    collection[i].ForeColor = SystemColors.GrayText;
                }
            }
        }

        /// <summary>
        /// True when the node has no FirstClassDeviceTemplate tag or fails ShownDeviceFilter. A
        /// null filter shows every device.
        /// </summary>
        private bool ShouldHideSingle(TreeNode node)
        {
            FirstClassDeviceTemplate device = node.Tag as FirstClassDeviceTemplate;

            if (device == null)
            {
                return true;
            }

            return ShownDeviceFilter != null && !ShownDeviceFilter(device);
        }

        /// <summary>
        /// True when the node has no device tag or fails SelectableDeviceFilter. A null filter lets
        /// every device be selected.
        /// </summary>
        private bool ShouldDisableSingle(TreeNode node)
        {
            FirstClassDeviceTemplate device = node.Tag as FirstClassDeviceTemplate;

            if (device == null)
            {
                return true;
            }

            return SelectableDeviceFilter != null && !SelectableDeviceFilter(device);
        }

        /// <summary>
        /// A node is hidden only if it and all of its descendants fail the shown test. One visible
        /// link keeps its ONU and OLT in the tree.
        /// </summary>
        private bool ShouldHide(TreeNode node)
        {
            if (!ShouldHideSingle(node))
            {
                return false;
            }

            foreach (TreeNode n in node.Nodes)
            {
                if (!ShouldHide(n))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Grays a node that fails the selectable test.
        /// </summary>
        private bool ShouldDisable(TreeNode node)
        {
            if (ShouldDisableSingle(node))
            {
                return true;
            }

            // Also grays a node that is kept only because a descendant is shown, so that node
            // cannot be selected.
            if (ShouldHideSingle(node) && !ShouldHide(node))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The image indices 0 to 3 match the order of the keys in imgListMain: olt, onu, link,
        /// info.
        /// </summary>
        private TreeNode CreateNode(FirstClassDeviceTemplate device)
        {
            TreeNode node = new TreeNode(device.GetLabelString());

            int idx;

            if (device is OltTemplate)
            {
                idx = 0;
            }
            else if (device is OnuTemplate)
            {
                idx = 1;
            }
            else if (device is LinkTemplate)
            {
                idx = 2;
            }
            else
            {
                idx = 3;
            }

            node.ImageIndex = idx;
            node.SelectedImageIndex = idx;

            node.Tag = device;

            return node;
        }

        public List<FirstClassDeviceTemplate> GetSelected()
        {
            // The cast assumes every selected node carries a device tag. Nodes without one are
            // grayed by DisableAndTrim.
            return treeViewMain.GetSelectedNodes().ConvertAll(n => (FirstClassDeviceTemplate) n.Tag);
        }

        public void SelectAll()
        {
            suspendEvents = true;

            TreeNodeEnumerator en = new TreeNodeEnumerator(treeViewMain);

            while (en.MoveNext())
            {
                // Grayed nodes are explicitly deselected rather than skipped.
                if (en.Current.ForeColor != SystemColors.GrayText)
                {
                    treeViewMain.SetSelected(en.Current, true);
                }
                else
                {
                    treeViewMain.SetSelected(en.Current, false);
                }
            }

            suspendEvents = false;

            OnSelectionChanged(EventArgs.Empty);
        }

        public void SelectNone()
        {
            suspendEvents = true;

            // One SelectionChanged is raised after the clear, however many nodes were selected.
            treeViewMain.ClearSelection();

            suspendEvents = false;

            OnSelectionChanged(EventArgs.Empty);
        }


        #endregion

        #region Event Handlers

        private void mnuSelAll_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        private void mnuSelNone_Click(object sender, EventArgs e)
        {
            SelectNone();
        }

        private void treeViewMain_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Stops the user from selecting a node that DisableAndTrim grayed.
            if (e.Node.ForeColor == SystemColors.GrayText)
            {
                e.Cancel = true;
            }
        }

        private void treeViewMain_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Ignored while a bulk operation is running; that operation raises SelectionChanged
            // itself when it ends.
            if (suspendEvents)
            {
                return;
            }

            OnSelectionChanged(EventArgs.Empty);
        }

        #endregion
    }
}
