/*
 * Shows a read-only table of the IGMP multicast (IPMC) bandwidth in use on an OLT, one row per
 * path and queue. When the view starts, unsaved path edits are reverted and the list is rebuilt.
 * The rebuild is handed to PostActionDesired, and it gathers the path IDs of every IGMP-enabled
 * domain's multicast links.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates;

namespace PcHostGui.Panels.OLT_Panels
{
    public partial class OltIgmpIpmcBandwidthPanel : TemplatedControl
    {
        /// <summary>
        /// Controls are not created here; InitializeComponent runs only in FinishConstruction, so
        /// lstMain is null until then.
        /// </summary>
        public OltIgmpIpmcBandwidthPanel(OltIgmpIpmcBandwidthTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        #region Abstract overrides

        public override bool CanApply
        {
            get
            {
                // Nothing on this panel is editable, so there is never anything to apply.
                return false;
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
                // A template of any other type leaves the field null.
                template = value as OltIgmpIpmcBandwidthTemplate;
            }
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            // Pending edits to the paths are discarded before the table is rebuilt.
            if ((template != null) && (template.Olt.Paths.Dirty))
            {
                template.Olt.Paths.Revert();
            }

            DoRevert();
        }

        public override void DoRevert()
        {
            PostActionDesired(true, new MethodInvoker(DoRevertGui));
        }

        #endregion Abstract overrides

        #region Private methods

        private void DoRevertGui()
        {
            // List all paths that have IGMP enabled
            List<OltPath> paths = new List<OltPath>();
            foreach (var domain in template.Olt.GetAllDomains())
            {
                if (domain.Igmp.Enabled == true)
                {
                    foreach (var link in domain.Params.MulticastLinks)
                    {
                        foreach (var path in link.IpmcPaths)
                        {
                            // Links whose path has no ID are skipped.
                            if (path.PathID != null)
                            {
                                paths.Add(template.Olt.Paths.GetPath((ushort)path.PathID));
                            }
                        }
                    }
                }
            }
            // The same path can be reached through several links or domains, so repeats are
            // removed before the rows are built.
            TemplateCommon.RemoveDuplicates(paths);

            // Sort by path ID
            paths.Sort((OltPath p1, OltPath p2) => p1.PathID.CompareTo(p2.PathID));

            // List bandwidth allocated per queue
            lstMain.BeginUpdate();
            lstMain.Items.Clear();
            foreach (var path in paths)
            {
                List<UInt32> bw = template.GetIpmcBandwidthInUse(path.PathID);
                // The list index is the queue number, so a list of four values gives rows for
                // queues 0 to 3.
                for (int q = 0; q < bw.Count; q++)
                {
                    // The Port column shows endpoint A of the path.
                    lstMain.Items.Add(new ListViewItem(new string[] { path.PathID.ToString(), path.Params.EndpointA.Port.ToOltString(), q.ToString(), bw[q].ToString() + " Kbps" }));
                }
            }
            lstMain.EndUpdate();
        }

        #endregion Private methods
    }
}
