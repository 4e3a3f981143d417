/*
 * Lists the OLT's multicast queue SLA entries in a sortable list, filtered by radio button into
 * queues used as link flooding queues, queues on domain flooding paths, queues on IPMC paths, or
 * queues none of these refer to. RevertWidgets rebuilds the list on the UI thread from the
 * template's entries, looking up for each queue which links and domains reference it. "Apply
 * SLA..." edits the parameters of the selected entries through a dialog seeded from the first one,
 * and "Delete SLAs" marks the selected entries for deletion. Both rebuild the list at once but
 * only change the template. FinishConstruction must run before any refresh, because it creates the
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;
using PcHostGui.Panels.Common_Controls;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Panels.ONU_Panels;
using PcHostGui.Templates;
using PcHostGui.Templates.Domain_Templates;
using System.Windows.Forms.Integration;
using Ixnedex.Host.Messages;
using System.Collections;

namespace PcHostGui.Panels.OLT_Panels
{
    public class OltMulticastSlasPanel : TemplatedControl
    {
        /// <summary>
        /// Set by the constructor or by the Template setter; the setter casts with "as", so a
        /// template of any other type leaves this null and RevertWidgets then does nothing.
        /// </summary>
        private OltMulticastSlasTemplate template;

        private System.ComponentModel.IContainer components = null;
        private SortableWinformsListView lstMain;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ColumnHeader colLnkOrDomain;
        private System.Windows.Forms.ColumnHeader colQueueID;
        private System.Windows.Forms.ColumnHeader colMinBW;
        private System.Windows.Forms.ColumnHeader colMaxBW;
        private System.Windows.Forms.RadioButton radioFloodingLink;
        private System.Windows.Forms.RadioButton radioIpmcDomain;
        private System.Windows.Forms.Label lblBottom;
        private System.Windows.Forms.RadioButton radioOther;
        private System.Windows.Forms.RadioButton radioFloodingDomain;

        public OltMulticastSlasPanel(OltMulticastSlasTemplate template)
        {
            this.template = template;
        }

        /// <summary>
        /// The controls are created here rather than in the constructor, so UpdateColumnText and
        /// RevertWidgetsGui cannot run before this. UpdateColumnText matches the header to the
        /// radio button that starts checked.
        /// </summary>
        public override void FinishConstruction()
        {
            InitializeComponent();

            UpdateColumnText();
        }

        public override bool CanApply
        {
            get
            {
                return true;
            }
        }

        public override bool CanRevert
        {
            get
            {
                return true;
            }
        }

        public override DeviceTemplate Template
        {
            get
            {
                return template;
            }
            set
            {
                template = value as OltMulticastSlasTemplate;
            }
        }

        /// <summary>
        /// Invoke runs the rebuild synchronously on the UI thread, so a caller on another thread
        /// blocks until the list is filled.
        /// </summary>
        public override void RevertWidgets()
        {
            if (template == null)
            {
                return;
            }

            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            lstMain.BeginUpdate();
            lstMain.Items.Clear();

            // All three reference lookups run for every entry whatever the mode, because the
            // "Other" branch needs all three counts.
            foreach (OltMulticastSlasTemplate.Entry entry in template.Entries)
            {
                List<MacAddress> linkMacs = GetFloodingLinkMacs(entry.QueueLabel);
                List<DomainTemplate> floodingDomainIds = GetFloodingDomains(entry.QueueLabel);
                List<DomainTemplate> ipmcDomainIds = GetIgmpDomains(entry.QueueLabel);

                // A row is only shown when the chosen kind of reference exists: with Link mode on,
                // a queue no link uses is hidden.
                if (radioFloodingLink.Checked)
                {
                    if (linkMacs.Count > 0)
                    {
                        AddListItem(linkMacs, entry);
                    }
                }
                else if (radioFloodingDomain.Checked)
                {
                    if (floodingDomainIds.Count > 0)
                    {
                        //convert flooding domainIDs
                        AddListItem(floodingDomainIds.ConvertAll<ushort>(
                        delegate(DomainTemplate d)
                        {
                            return d.DomainID;
                        }), entry);
                    }
                }
                else if (radioIpmcDomain.Checked)
                {
                    if (ipmcDomainIds.Count > 0)
                    {
                        //convert igmp domainIDs
                        AddListItem(ipmcDomainIds.ConvertAll<ushort>(
                        delegate(DomainTemplate d)
                        {
                            return d.DomainID;
                        }), entry);
                    }
                }
                else
                {
                    // "Other" shows only the queues no link or domain references, so any entry
                    // shown here appears in none of the other three views.
                    if (linkMacs.Count == 0 && floodingDomainIds.Count == 0 && ipmcDomainIds.Count == 0)
                    {
                        AddListItem(entry);
                    }
                }
            }

            lstMain.EndUpdate();
        }

        private void AddListItem(List<MacAddress> linkMacs, OltMulticastSlasTemplate.Entry entry)
        {
            ListViewItem lvi = GetItemCommon(entry);
            // SubItems[1] is the link/domain cell added by GetItemCommon; its text becomes e.g.
            // "mac1, mac2", and its tag becomes a ComparableList so SortByTag orders rows by the
            // whole list.
            lvi.SubItems[1].Text = string.Join(", ",
                linkMacs.ConvertAll<string>(
                delegate(MacAddress l)
                {
                    return l.ToString();
                }).ToArray());
            lvi.SubItems[1].Tag = new ComparableList<MacAddress>(linkMacs);

            lstMain.Items.Add(lvi); 
        }

        private void AddListItem(List<ushort> domainIDs, OltMulticastSlasTemplate.Entry entry)
        {
            ListViewItem lvi = GetItemCommon(entry);
            // Same as the MAC overload but with domain IDs, e.g. IDs 3 and 12 give "3, 12".
            lvi.SubItems[1].Text = string.Join(", ",
                domainIDs.ConvertAll<string>(
                delegate(ushort d)
                {
                    return d.ToString();
                }).ToArray());
            lvi.SubItems[1].Tag = new ComparableList<ushort>(domainIDs);

            lstMain.Items.Add(lvi); 
        }

        /// <summary>
        /// Used in "Other" mode: the link/domain cell keeps its empty text and QueueLabel tag.
        /// </summary>
        private void AddListItem(OltMulticastSlasTemplate.Entry entry)
        {
            ListViewItem lvi = GetItemCommon(entry);

            lstMain.Items.Add(lvi);
        }

        /// <summary>
        /// Builds the row shared by all modes: the first column reads "PathEndpointID #QueueIndex"
        /// (endpoint 5, index 2 gives "5 #2") and the item tag holds the entry that
        /// GetSelectedQueues reads back.
        /// </summary>
        private ListViewItem GetItemCommon(OltMulticastSlasTemplate.Entry entry)
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Text = string.Format("{0} #{1}", entry.QueueLabel.PathEndpointID, entry.QueueLabel.QueueIndex);
            lvi.Tag = entry;

            ListViewItem.ListViewSubItem lnkOrDomain =
                new ListViewItem.ListViewSubItem(lvi, "");

            lnkOrDomain.Tag = entry.QueueLabel;  //only needed to make sorting work ok

            ListViewItem.ListViewSubItem minBw =
                new ListViewItem.ListViewSubItem(lvi,
                    entry.Params.Min.Enabled ? entry.Params.Min.Bandwidth + " Kbps" : "Disabled");

            // A disabled bandwidth is tagged -1 so that, when sorting by tag, it orders below any
            // enabled bandwidth of zero or more.
            minBw.Tag = entry.Params.Min.Enabled ? (long)entry.Params.Min.Bandwidth : (long)-1;

            ListViewItem.ListViewSubItem maxBw =
                new ListViewItem.ListViewSubItem(lvi,
                    entry.Params.Max.Enabled ? entry.Params.Max.Bandwidth + " Kbps" : "Disabled");

            maxBw.Tag = entry.Params.Max.Enabled ? (long)entry.Params.Max.Bandwidth : (long)-1;

            // Only the text changes. The tags keep the stored bandwidths, so sorting still uses
            // the entry's parameters while deletion is pending.
            if (entry.DeleteOnNextApply)
            {
                minBw.Text = "--- Default ---";
                maxBw.Text = "--- Default ---";
            }

            lvi.SubItems.AddRange(new ListViewItem.ListViewSubItem[]{ 
                lnkOrDomain, minBw, maxBw});
            // The first column sorts by QueueLabel through this sub-item tag, while lvi.Tag stays
            // the entry.
            lvi.SubItems[0].Tag = entry.QueueLabel; ;  //only needed to make sorting work ok

            return lvi;
        }

        /// <summary>
        /// When the panel is shown, the OLT paths and this template are reverted only if dirty.
        /// Link bridging modes are reverted once, since the link lookups read their multicast
        /// queue.
        /// </summary>
        public override void UserViewStarted()
        {
            base.UserViewStarted();

            if (template != null)
            {
                if (template.Olt.Paths.Dirty)
                {
                    template.Olt.Paths.Revert();
                }
                RevertAllLinkBridgingModesOnce();
                if (template.Dirty)
                {
                    template.Revert();
                }
            }
        }

        /// <summary>
        /// After applying, the revert reloads the template so the list reflects what was applied.
        /// </summary>
        public override void DoApply()
        {
            base.DoApply();
            DoRevert();
        }

        public override void DoRevert()
        {
            RevertAllLinkBridgingModesOnce();
            base.DoRevert();
        }

        /// <summary>
        /// Links whose bridging mode has already reverted at least once are skipped, so repeated
        /// calls only load modes not yet read.
        /// </summary>
        private void RevertAllLinkBridgingModesOnce()
        {
            foreach (LinkTemplate link in template.Olt.GetAllLinks())
            {
                if (!link.BridgingMode.HasRevertedAtLeastOnce)
                {
                    link.BridgingMode.Revert();
                }
            }
        }

        /// <summary>
        /// Collects the MAC of each link whose bridging mode multicast queue equals the queue, then
        /// sorts them with MacAddress's own ordering.
        /// </summary>
        private List<MacAddress> GetFloodingLinkMacs(OltQueueLabel queue)
        {
            List<MacAddress> links = new List<MacAddress>();

            foreach (LinkTemplate link in template.Olt.GetAllLinks())
            {
                if (link.BridgingMode.MulticastQueue.Equals(queue))
                {
                    links.Add(link.Mac);
                }
            }

            links.Sort();
            return links;
        }

        /// <summary>
        /// A domain matches when any multicast link in it has a flooding path whose ID equals the
        /// queue's PathEndpointID. The queue index is not compared, so every queue of that endpoint
        /// matches. A null path ID never matches, and the break adds each domain at most once. The
        /// result is sorted by ascending DomainID.
        /// </summary>
        private List<DomainTemplate> GetFloodingDomains(OltQueueLabel queue)
        {
            List<DomainTemplate> domains = new List<DomainTemplate>();

            foreach (DomainTemplate domain in template.Olt.GetAllDomains())
            {
                foreach (DomainParamsTemplate.MulticastLink mLink in domain.Params.MulticastLinks)
                {
                    List<DomainParamsTemplate.MulticastPath> floodingPaths = mLink.FloodingPaths;
                    if (floodingPaths.Find(delegate(DomainParamsTemplate.MulticastPath p)
                        {
                            return p.PathID == queue.PathEndpointID && p.PathID != null;
                        }) != null)
                    {
                        domains.Add(domain);
                        break;
                    }
                }
            }
            domains.Sort(
                delegate(DomainTemplate d1, DomainTemplate d2)
                {
                    return d1.DomainID.CompareTo(d2.DomainID);
                });
            return domains;
        }

        /// <summary>
        /// Same matching as GetFloodingDomains, but over each multicast link's IPMC paths.
        /// </summary>
        private List<DomainTemplate> GetIgmpDomains(OltQueueLabel queue)
        {
            List<DomainTemplate> domains = new List<DomainTemplate>();

            foreach (DomainTemplate domain in template.Olt.GetAllDomains())
            {
                foreach (DomainParamsTemplate.MulticastLink mLink in domain.Params.MulticastLinks)
                {
                    List<DomainParamsTemplate.MulticastPath> igmpPaths = mLink.IpmcPaths;
                    if (igmpPaths.Find(delegate(DomainParamsTemplate.MulticastPath p)
                    {
                        return p.PathID == queue.PathEndpointID && p.PathID != null;
                    }) != null)
                    {
                        domains.Add(domain);
                        break;
                    }
                }
            }
            domains.Sort(
                delegate(DomainTemplate d1, DomainTemplate d2)
                {
                    return d1.DomainID.CompareTo(d2.DomainID);
                });
            return domains;
        }

        /// <summary>
        /// Both domain modes share the "Domain ID" header; only Link and Other have their own.
        /// </summary>
        private void UpdateColumnText()
        {
            if (radioFloodingLink.Checked)
            {
                colLnkOrDomain.Text = "Link";
            }
            else if (radioOther.Checked)
            {
                colLnkOrDomain.Text = "N/A";
            }
            else
            {
                colLnkOrDomain.Text = "Domain ID";
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke, so it can be called from any thread. It returns
        /// the queue labels of the selected rows, read from each row's entry tag.
        /// </summary>
        private List<OltQueueLabel> GetSelectedQueues()
        {
            return Invoke(
                delegate()
                {
                    List<OltQueueLabel> retVal = new List<OltQueueLabel>();

                    foreach (ListViewItem lvi in lstMain.SelectedItems)
                    {
                        retVal.Add(((OltMulticastSlasTemplate.Entry)lvi.Tag).QueueLabel);
                    }

                    return retVal;
                });
        }

        /// <summary>
        /// The dialog is seeded from a clone of the first selected entry's parameters. On OK, each
        /// selected entry that still exists gets its own clone of the result, so no two entries
        /// share one object, and its pending delete is cleared. Cancel changes nothing.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            List<OltQueueLabel> queues = GetSelectedQueues();

            if (queues.Count == 0)
            {
                return;
            }

            OltMulticastSlasTemplate.Entry firstEntry = template.GetEntry(queues[0]);

            if (firstEntry == null)
            {
                return;
            }

            SlaParamsEditor editor = new SlaParamsEditor();
            // The polling priority level field is shown only when the OLT info reports
            // IsTwoGigPlus.
            editor.HidePollingPriLevel = !template.Olt.Info.IsTwoGigPlus;
            editor.SlaType = LinkSlaTemplate.SlaType.DownstreamQueue;
            editor.ShowDeleteButton = false;
            editor.Value = (SlaParams)firstEntry.Params.Clone();

            OKCancelDialog dlg = new OKCancelDialog("Apply SLA", editor);
            dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
            dlg.MaximizeBox = false;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                foreach (OltQueueLabel queue in queues)
                {
                    OltMulticastSlasTemplate.Entry entry = template.GetEntry(queue);
                    if (entry != null)
                    {
                        entry.Params = (SlaParams)editor.Value.Clone();
                        entry.DeleteOnNextApply = false;
                    }
                }

                RevertWidgetsGui();
            }
        }

        /// <summary>
        /// Entries are only marked. They stay listed, showing "--- Default ---" in both bandwidth
        /// columns, until the next apply acts on the mark.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<OltQueueLabel> queues = GetSelectedQueues();

            if (queues.Count == 0)
            {
                return;
            }

            foreach (OltQueueLabel queue in queues)
            {
                OltMulticastSlasTemplate.Entry entry = template.GetEntry(queue);
                if (entry != null)
                {
                    entry.DeleteOnNextApply = true;
                }
            }

            RevertWidgetsGui();
        }

        /// <summary>
        /// All four radio buttons share this handler. A switch raises CheckedChanged on both the
        /// button being cleared and the one being set, so the list is rebuilt for each.
        /// </summary>
        private void radioButtons_CheckedChanged(object sender, EventArgs e)
        {
            UpdateColumnText();
            RevertWidgetsGui();
        }

        /// <summary>
        /// A double-click acts like "Apply SLA..." on the current selection.
        /// </summary>
        private void lstMain_DoubleClick(object sender, EventArgs e)
        {
            btnNew.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lstMain = new SortableWinformsListView();
            this.colQueueID = new System.Windows.Forms.ColumnHeader();
            this.colLnkOrDomain = new System.Windows.Forms.ColumnHeader();
            this.colMinBW = new System.Windows.Forms.ColumnHeader();
            this.colMaxBW = new System.Windows.Forms.ColumnHeader();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.radioFloodingLink = new System.Windows.Forms.RadioButton();
            this.radioIpmcDomain = new System.Windows.Forms.RadioButton();
            this.lblBottom = new System.Windows.Forms.Label();
            this.radioOther = new System.Windows.Forms.RadioButton();
            this.radioFloodingDomain = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // lstMain
            // 
            this.lstMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colQueueID,
            this.colLnkOrDomain,
            this.colMinBW,
            this.colMaxBW});
            this.lstMain.FullRowSelect = true;
            this.lstMain.HideSelection = false;
            this.lstMain.Location = new System.Drawing.Point(7, 30);
            this.lstMain.Name = "lstMain";
            this.lstMain.Size = new System.Drawing.Size(482, 286);
            this.lstMain.SortByTag = true;
            this.lstMain.TabIndex = 4;
            this.lstMain.UseCompatibleStateImageBehavior = false;
            this.lstMain.View = System.Windows.Forms.View.Details;
            this.lstMain.DoubleClick += new System.EventHandler(this.lstMain_DoubleClick);
            // 
            // colQueueID
            // 
            this.colQueueID.Text = "Queue ID";
            this.colQueueID.Width = 100;
            // 
            // colLnkOrDomain
            // 
            this.colLnkOrDomain.Text = "Link";
            this.colLnkOrDomain.Width = 100;
            // 
            // colMinBW
            // 
            this.colMinBW.Text = "Min Bandwidth";
            this.colMinBW.Width = 100;
            // 
            // colMaxBW
            // 
            this.colMaxBW.Text = "Max Bandwidth";
            this.colMaxBW.Width = 100;
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNew.Location = new System.Drawing.Point(105, 322);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(127, 23);
            this.btnNew.TabIndex = 5;
            this.btnNew.Text = "Apply SLA...";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Location = new System.Drawing.Point(238, 322);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(127, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete SLAs";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // radioFloodingLink
            // 
            this.radioFloodingLink.AutoSize = true;
            this.radioFloodingLink.Checked = true;
            this.radioFloodingLink.Location = new System.Drawing.Point(7, 7);
            this.radioFloodingLink.Name = "radioFloodingLink";
            this.radioFloodingLink.Size = new System.Drawing.Size(169, 17);
            this.radioFloodingLink.TabIndex = 0;
            this.radioFloodingLink.TabStop = true;
            this.radioFloodingLink.Text = "Link Flooding Queues";
            this.radioFloodingLink.UseVisualStyleBackColor = true;
            this.radioFloodingLink.CheckedChanged += new System.EventHandler(this.radioButtons_CheckedChanged);
            // 
            // radioIpmcDomain
            // 
            this.radioIpmcDomain.AutoSize = true;
            this.radioIpmcDomain.Location = new System.Drawing.Point(291, 7);
            this.radioIpmcDomain.Name = "radioIpmcDomain";
            this.radioIpmcDomain.Size = new System.Drawing.Size(152, 17);
            this.radioIpmcDomain.TabIndex = 2;
            this.radioIpmcDomain.Text = "IPMC Queues";
            this.radioIpmcDomain.UseVisualStyleBackColor = true;
            this.radioIpmcDomain.CheckedChanged += new System.EventHandler(this.radioButtons_CheckedChanged);
            // 
            // lblBottom
            // 
            this.lblBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBottom.AutoSize = true;
            this.lblBottom.Location = new System.Drawing.Point(7, 327);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(129, 13);
            this.lblBottom.TabIndex = 0;
            this.lblBottom.Text = "Selected Queues:";
            // 
            // radioOther
            // 
            this.radioOther.AutoSize = true;
            this.radioOther.Location = new System.Drawing.Point(388, 7);
            this.radioOther.Name = "radioOther";
            this.radioOther.Size = new System.Drawing.Size(70, 17);
            this.radioOther.TabIndex = 3;
            this.radioOther.Text = "Other";
            this.radioOther.UseVisualStyleBackColor = true;
            this.radioOther.CheckedChanged += new System.EventHandler(this.radioButtons_CheckedChanged);
            // 
            // radioFloodingDomain
            // 
            this.radioFloodingDomain.AutoSize = true;
            this.radioFloodingDomain.Location = new System.Drawing.Point(141, 7);
            this.radioFloodingDomain.Name = "radioFloodingDomain";
            this.radioFloodingDomain.Size = new System.Drawing.Size(165, 17);
            this.radioFloodingDomain.TabIndex = 1;
            this.radioFloodingDomain.Text = "Domain Flooding Queues";
            this.radioFloodingDomain.UseVisualStyleBackColor = true;
            this.radioFloodingDomain.CheckedChanged += new System.EventHandler(this.radioButtons_CheckedChanged);
            // 
            // OltMulticastSlasPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.radioOther);
            this.Controls.Add(this.radioIpmcDomain);
            this.Controls.Add(this.radioFloodingDomain);
            this.Controls.Add(this.radioFloodingLink);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lstMain);
            this.Controls.Add(this.lblBottom);
            this.Name = "OltMulticastSlasPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Tag type for the link/domain column that orders lists element by element. For example,
        /// [3, 7] sorts before [3, 9], and [3] sorts before [3, 9].
        /// </summary>
        private class ComparableList<T> : List<T>, IComparable
            where T : IComparable
        {
            public ComparableList()
            {
            }

            public ComparableList(IEnumerable<T> sequence)
                : base(sequence)
            {
            }

            #region IComparable Members

            /// <summary>
            /// Returns 1 when obj is null or not a ComparableList of the same T. Otherwise the
            /// first unequal element decides. If every element of this list matches, a longer other
            /// list makes this one smaller (-1), while a longer this list returns 1. Equal lengths
            /// with equal elements give 0.
            /// </summary>
            public int CompareTo(object obj)
            {
                ComparableList<T> other =
                    obj as ComparableList<T>;

                if (other == null)
                {
                    return 1;
                }

                for (int i = 0; i < this.Count; i++)
                {
                    if (i >= other.Count)
                    {
                        return 1;
                    }
                    int comparison = this[i].CompareTo(other[i]);
                    if (comparison != 0)
                    {
                        return comparison;
                    }
                }

                if (this.Count == other.Count)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }

            #endregion
        }
    }
}
