/*
 * Shows the devices of a list of OLT templates as a cascading tree, and lets callers read or set
 * the selection as a TaggedLabel. Repopulate rebuilds the whole tree from Olts. Each OLT gets
 * groups for ports, ONUs, OLT links, domains and paths. ONUs hold their own ports and links, and
 * queues hang off path endpoints, ONU access ports and ONU links. Device and queue items carry a
 * label in their Tag, and SelectedLabel searches the tree for an item whose tag equals the given
 * label. Assigning Olts rebuilds the tree at once, but changes made inside the list need an
 * explicit call to Repopulate.
 */
using System.Collections.Generic;
using System.ComponentModel;
using SharedControls;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.ONU_Templates;
using PcHostGui.Templates.Domain_Templates;
using Ixnedex.Utils.Internal;

namespace PcHostGui
{
    public class TaggedLabelDeviceSelector : CascadingListBox 
    {
        List<OltTemplate> olts = new List<OltTemplate>();

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<OltTemplate> Olts
        {
            get
            {
                // Returns the live list, so adding to it does not update the tree until Repopulate
                // is called.
                return olts;
            }
            set
            {
                olts = value;
                Repopulate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TaggedLabel SelectedLabel
        {
            get
            {
                Item item = base.SelectedLeafItem;

                if (item == null)
                    return null;

                // An item whose Tag is not a TaggedLabel gives null.
                return item.Tag as TaggedLabel;
            }
            set
            {
                if (value == null)
                {
                    base.SelectedLeafItem = null;
                    return;
                }

                // If no item matches, the current selection is left as it was.
                SetSelected(base.Items, value);
            }
        }

        /// <summary>
        /// Searches depth-first and tests each item before its children; the first match ends the
        /// search, so with duplicate labels the earliest one in tree order wins. lbl.Equals is
        /// called on the label, so lbl must not be null, which the SelectedLabel setter ensures.
        /// </summary>
        private bool SetSelected(ItemList items, TaggedLabel lbl)
        {
            foreach (Item i in items)
            {
                if (lbl.Equals(i.Tag))
                {
                    base.SelectedLeafItem = i;
                    return true;
                }

                if (SetSelected(i.Children, lbl))
                    return true;
            }

            return false;
        }

        public void Repopulate()
        {
            Items.Header = "OLTs";
            // The items are cleared and rebuilt from scratch, and base.Repopulate runs only once
            // the list is complete.
            Items.Clear();

            foreach (OltTemplate olt in olts)
            {
                Items.Add(GetItemForOlt(olt));
            }

            base.Repopulate();
        }

        private static void AddAndParent(Item parent, Item newChild)
        {
            // The child's own list of children takes the child's text as its header, and the
            // parent link is set before the child is inserted.
            newChild.Children.Header = newChild.Text;
            newChild.Parent = parent;
            parent.Children.Add(newChild);
        }

        private static Item GetItemForOlt(OltTemplate olt)
        {
            // {0:X4} pads the product ID to four uppercase hex digits; for example, ID 0x1A2 shows
            // as "[01A2]" followed by the MAC.
            Item olt_item = new Item(
                string.Format("[{0:X4}] {1}", olt.GetProductID(), olt.Mac), olt.Label);
            olt_item.Children.Header = olt_item.Text;
            
            // Each group item is added even when it is empty, so every OLT always shows all five
            // groups.
            Item new_parent = new Item("Ports");
            foreach (OltPortTemplate oltPort in olt.Ports)
            {
                AddAndParent(new_parent, GetItemForOltPort(oltPort));
            }
            AddAndParent(olt_item, new_parent);

            new_parent = new Item("ONUs");

            foreach (OnuTemplate onu in olt.GetAllOnus())
            {
                AddAndParent(new_parent, GetItemForOnu(onu));
            }
            AddAndParent(olt_item, new_parent);

            new_parent = new Item("OLT Links");
            foreach (LinkTemplate link in olt.GetAllLinks())
            {
                AddAndParent(new_parent, GetItemForOltLink(link));
            }
            AddAndParent(olt_item, new_parent);

            new_parent = new Item("Domains");

            foreach (DomainTemplate domain in olt.GetAllDomains())
            {
                AddAndParent(new_parent, GetItemForDomain(domain));
            }
            AddAndParent(olt_item, new_parent);

            new_parent = new Item("Paths");

            foreach (ushort pathID in olt.Paths.GetAllPathIDs())
            {
                AddAndParent(new_parent, GetItemForOltPath(olt, pathID));
            }
            AddAndParent(olt_item, new_parent);


            return olt_item;
        }

        private static Item GetItemForOltPort(OltPortTemplate oltPort)
        {
            return new Item(oltPort.PortLabel.ToOltString(), oltPort.Label);
        }

        private static Item GetItemForApp(OltTemplate olt, OltAppID appID)
        {
            // Builds an item tagged as an OLT app, wrapping the OLT's own label as the InnerLabel.
            return new Item(appID.ToString(),
                new TaggedLabel() 
                { 
                    Type = TaggedLabelType.OltApp,
                    AppID = appID,
                    InnerLabel = olt.Label
                });
        }
        
        private static Item GetItemForDomain(DomainTemplate domain)
        {
            return new Item("Domain " + domain.DomainID, domain.Label);
        }

        /// <summary>
        /// Endpoint A queues are tagged with the path ID, and endpoint B queues with the path ID
        /// plus one. For example, path 6 gives queue labels with PathID 6 and 7. The ushort cast
        /// wraps 65535 + 1 to 0.
        /// </summary>
        private static Item GetItemForOltPath(OltTemplate olt, ushort pathID)
        {
            OltPath oltPath = olt.Paths.GetPath(pathID);

            Item itemPath =
                new Item("Path " + pathID,
                    new TaggedLabel()
                    {
                        Type = TaggedLabelType.OltPath,
                        PathID = pathID
                    });

            
            Item itemEpA = new Item("Endpoint A");
            // One queue item is added for each entry in the endpoint's QueueSizes list.
            for (ushort queue = 0; queue < oltPath.Params.EndpointA.QueueSizes.Count; queue++)
            {
                AddAndParent(itemEpA, GetItemForOltQueue(olt, oltPath.PathID, queue));
            }
            AddAndParent(itemPath, itemEpA);

            Item itemEpB = new Item("Endpoint B");
            for (ushort queue = 0; queue < oltPath.Params.EndpointB.QueueSizes.Count; queue++)
            {
                AddAndParent(itemEpB, GetItemForOltQueue(olt, (ushort)(oltPath.PathID + 1), queue));
            }
            AddAndParent(itemPath, itemEpB);

            return itemPath;
        }

        private static Item GetItemForOltQueue(OltTemplate olt, ushort pathEndpointID, ushort queueIndex)
        {
            return new Item("Queue " + queueIndex,
                    new TaggedLabel()
                    {
                        Type = TaggedLabelType.OltQueue,
                        PathID = pathEndpointID,
                        QueueNumber = queueIndex
                    });
        }

        private static Item GetItemForOnu(OnuTemplate onu)
        {
            Item onuItem = new Item(
                        string.Format("[{0:X4}] {1}", onu.GetProductID(), onu.Mac), onu.Label);

            Item newParent = new Item("Ports");
            foreach (OnuPortTemplate onuPort in onu.Ports)
            {
                AddAndParent(newParent, GetItemForOnuPort(onuPort));
            }
            AddAndParent(onuItem, newParent);

            newParent = new Item("ONU Links");
            foreach (LinkTemplate link in onu.GetAllLinks())
            {
                AddAndParent(newParent, GetItemForOnuLink(link));
            }
            AddAndParent(onuItem, newParent);

            return onuItem;
        }

        private static Item GetItemForOnuPort(OnuPortTemplate onuPort)
        {
            Item onuPortItem =
                new Item(onuPort.PortLabel.ToOnuString(), onuPort.Label);

            // Queue items appear only for access ports whose PortNum falls inside the ONU's list
            // of port queue configs; every other port gets no queue group.
            if (onuPort.PortType == PortType.Access &&
                onuPort.Onu.QueueConfig.Ports.Count > onuPort.PortNum)
            {
                Item queueItem = new Item("ONU Port Queues");
                for (ushort queue = 0; queue < onuPort.Onu.QueueConfig.Ports[onuPort.PortNum].Sizes.Count; queue++)
                {
                    AddAndParent(queueItem, GetItemForOnuPortQueue(onuPort, queue));
                }
                AddAndParent(onuPortItem, queueItem);
            }

            return onuPortItem;
        }

        private static Item GetItemForOltLink(LinkTemplate link)
        {
            // OLT link items use OltBasedLabel and ONU link items use OnuBasedLabel, so the same
            // link appears under both parents with different labels.
            return new Item(link.Mac.ToString(), link.OltBasedLabel);
        }

        private static Item GetItemForOnuLink(LinkTemplate link)
        {
            Item onuLinkItem = new Item(link.Mac.ToString(), link.OnuBasedLabel);

            int linkIndex = link.GetLinkIndex();
            // Link queues appear only when the link's index falls inside the ONU's list of link
            // queue configs.
            if (link.Onu.QueueConfig.Links.Count > linkIndex)
            {
                Item queueItem = new Item("ONU Link Queues");
                for (ushort queue = 0; queue < link.Onu.QueueConfig.Links[linkIndex].Sizes.Count; queue++)
                {
                    AddAndParent(queueItem, GetItemForOnuLinkQueue(link, queue));
                }
                AddAndParent(onuLinkItem, queueItem);
            }

            return onuLinkItem;
        }

        /// <summary>
        /// An ONU port queue is identified by its port label and queue number.
        /// </summary>
        private static Item GetItemForOnuPortQueue(OnuPortTemplate onuPort, ushort queueIndex)
        {
            return new Item("Queue " + queueIndex,
                      new TaggedLabel()
                      {
                          Type = TaggedLabelType.OnuPortQueue,
                          PortLabel = onuPort.PortLabel,
                          QueueNumber = queueIndex
                      });
        }

        /// <summary>
        /// An ONU link queue is identified by the link's MAC and queue number.
        /// </summary>
        private static Item GetItemForOnuLinkQueue(LinkTemplate link, ushort queueIndex)
        {
            return new Item("Queue " + queueIndex,
                        new TaggedLabel()
                        {
                            Type = TaggedLabelType.OnuLinkQueue,
                            Mac = link.Mac,
                            QueueNumber = queueIndex
                        });
        }

    }
}
