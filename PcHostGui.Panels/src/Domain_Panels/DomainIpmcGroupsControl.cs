using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PcHostGui.Templates;
using PcHostGui.Templates.Domain_Templates;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Panels.Domain_Panels
{
    /// <summary>
    /// WPF list of a domain's IP multicast groups (joined on the OLT, and the joins and leaves
    /// waiting to be applied) with buttons that open the join/leave window for a new entry.
    /// </summary>
    public class DomainIpmcGroupsControl : UserControl
    {
        /// <summary>
        /// One OLT queue a group can be joined on: the queue, and the EPON and NNI ports of the
        /// path it belongs to.
        /// </summary>
        public class IpmcQueueDescriptor
        {
            public ushort EponPort { get; set; }
            public OltQueueLabel QueueID { get; set; }
            public ushort NniPort { get; set; }
        }

        private readonly DomainIgmpGroupsTemplate template;
        private readonly ListBox listGroups = new ListBox();

        public DomainIpmcGroupsControl(DomainIgmpGroupsTemplate template)
        {
            this.template = template;

            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            var btnJoin = new Button { Content = "Join Group...", Margin = new Thickness(2) };
            var btnLeave = new Button { Content = "Leave Group...", Margin = new Thickness(2) };
            btnJoin.Click += (s, e) => Join();
            btnLeave.Click += (s, e) => Leave();
            buttons.Children.Add(btnJoin);
            buttons.Children.Add(btnLeave);

            var dock = new DockPanel();
            DockPanel.SetDock(buttons, Dock.Bottom);
            dock.Children.Add(buttons);
            dock.Children.Add(listGroups);
            Content = dock;

            ForceRefresh();
        }

        /// <summary>
        /// Shows the template's groups again.
        /// </summary>
        public void ForceRefresh()
        {
            listGroups.Items.Clear();
            foreach (var group in template.CurrentState)
                listGroups.Items.Add(new ListBoxItem { Content = "Joined: " + MulticastLabel.FromMsgLabel(group.Value.McastLabel), Tag = group });
            foreach (var group in template.PendingAdds)
                listGroups.Items.Add(new ListBoxItem { Content = "Join pending: " + MulticastLabel.FromMsgLabel(group.Value.McastLabel) });
            foreach (var group in template.PendingLeaves)
                listGroups.Items.Add(new ListBoxItem { Content = "Leave pending: " + MulticastLabel.FromMsgLabel(group.Value.McastLabel) });
        }

        /// <summary>
        /// Every queue of the OLT paths that reach an EPON port.
        /// </summary>
        private List<IpmcQueueDescriptor> GetQueues()
        {
            var queues = new List<IpmcQueueDescriptor>();
            var paths = template.Domain.Olt.Paths;
            foreach (var path in paths.Paths)
            {
                ushort? epon = path.Params.GetEponPort();
                if (epon == null)
                    continue;
                bool aIsEpon = path.Params.EndpointA.Port.Type == PortType.EponPon;
                var eponEnd = aIsEpon ? path.Params.EndpointA : path.Params.EndpointB;
                var nniEnd = aIsEpon ? path.Params.EndpointB : path.Params.EndpointA;
                ushort endpointID = (ushort)(aIsEpon ? path.PathID : path.PathID + 1);
                for (ushort q = 0; q < eponEnd.QueueSizes.Count; q++)
                {
                    queues.Add(new IpmcQueueDescriptor
                    {
                        EponPort = epon.Value,
                        QueueID = new OltQueueLabel(endpointID, q),
                        NniPort = nniEnd.Port.Number
                    });
                }
            }
            return queues;
        }

        private void Join()
        {
            var add = DomainIpmcAddDeleteGroupControl.ShowWindow(GetQueues(), new DomainIgmpGroupsTemplate.GroupStateAdd());
            if (add == null)
                return;
            template.PendingAdds.Add(add);
            ForceRefresh();
        }

        private void Leave()
        {
            var selected = listGroups.SelectedItem as ListBoxItem;
            var joined = selected == null ? null : selected.Tag as DomainIgmpGroupsTemplate.GroupStateAdd;
            var start = joined == null ? new DomainIgmpGroupsTemplate.GroupStateLeave() : DomainIgmpGroupsTemplate.AddToLeave(joined);
            var leave = DomainIpmcAddDeleteGroupControl.ShowWindow(GetQueues(), start);
            if (leave == null)
                return;
            template.PendingLeaves.Add(leave);
            ForceRefresh();
        }
    }
}
