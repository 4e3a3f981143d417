using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;
using Utilities;

namespace PcHostGui.CustomStats
{
    /// <summary>
    /// Picks which statistics to show: an entity of one of the OLTs, one of the statistic groups
    /// of that entity, and which elements of the group.
    /// </summary>
    public class StatIDSelector : UserControl
    {
        public enum ElementMode
        {
            /// <summary>Every element of the group whose value is not zero.</summary>
            AllNonZero,
            /// <summary>Every element of the group.</summary>
            All,
            /// <summary>Only the elements listed in Selection.Elements.</summary>
            Selected
        }

        /// <summary>
        /// What was picked: the entity (and the OLT it belongs to), the group and the elements.
        /// </summary>
        public class Selection
        {
            public ElementMode Mode { get; set; }
            public TaggedLabel Label { get; set; }
            public StatisticGroup Group { get; set; }
            public MacAddress OltMac { get; set; }
            public List<byte> Elements { get; set; }

            public Selection()
            {
                Label = new TaggedLabel();
                OltMac = MacAddress.Default;
                Elements = new List<byte>();
            }

            public Selection Clone()
            {
                return new Selection
                {
                    Mode = Mode,
                    Label = CloneLabel(Label),
                    Group = Group,
                    OltMac = OltMac == null ? null : new MacAddress(OltMac),
                    Elements = new List<byte>(Elements)
                };
            }

            internal void Write(BinaryWriter writer)
            {
                writer.Write((int)Mode);
                writer.Write((ushort)Group);
                writer.Write((OltMac ?? MacAddress.Default).ToString());
                WriteLabel(writer, Label);
                writer.Write(Elements.Count);
                writer.Write(Elements.ToArray());
            }

            internal static Selection Read(BinaryReader reader)
            {
                var sel = new Selection();
                sel.Mode = (ElementMode)reader.ReadInt32();
                sel.Group = (StatisticGroup)reader.ReadUInt16();
                sel.OltMac = MacAddress.Parse(reader.ReadString());
                sel.Label = ReadLabel(reader);
                sel.Elements = new List<byte>(reader.ReadBytes(reader.ReadInt32()));
                return sel;
            }

            private static TaggedLabel CloneLabel(TaggedLabel label)
            {
                if (label == null)
                    return null;
                using (var mem = new MemoryStream())
                {
                    var writer = new BinaryWriter(mem);
                    WriteLabel(writer, label);
                    writer.Flush();
                    mem.Position = 0;
                    return ReadLabel(new BinaryReader(mem));
                }
            }

            /// <summary>
            /// TaggedLabel keeps its data in fields, which its own ToBytes does not cover.
            /// </summary>
            private static void WriteLabel(BinaryWriter writer, TaggedLabel label)
            {
                writer.Write(label != null);
                if (label == null)
                    return;
                writer.Write((int)label.Type);
                writer.Write((label.Mac ?? MacAddress.Default).ToString());
                writer.Write((int)label.AppID);
                writer.Write((int)label.PortType);
                writer.Write(label.PortNumber);
                writer.Write(label.PathID);
                writer.Write(label.DomainID);
                writer.Write(label.QueueNumber);
                writer.Write(label.DestinationID);
                writer.Write(label.LueStatID);
                WriteLabel(writer, label.InnerLabel);
            }

            private static TaggedLabel ReadLabel(BinaryReader reader)
            {
                if (!reader.ReadBoolean())
                    return null;
                var label = new TaggedLabel();
                label.Type = (TaggedLabelType)reader.ReadInt32();
                label.Mac = MacAddress.Parse(reader.ReadString());
                label.AppID = (OltAppID)reader.ReadInt32();
                label.PortType = (Ixnedex.Utils.Internal.PortType)reader.ReadInt32();
                label.PortNumber = reader.ReadUInt16();
                label.PathID = reader.ReadUInt16();
                label.DomainID = reader.ReadUInt16();
                label.QueueNumber = reader.ReadUInt16();
                label.DestinationID = reader.ReadUInt16();
                label.LueStatID = reader.ReadUInt32();
                label.InnerLabel = ReadLabel(reader);
                return label;
            }
        }

        private readonly TaggedLabelDeviceSelector deviceSelector = new TaggedLabelDeviceSelector();
        private readonly ComboBox comboGroup = new ComboBox();
        private readonly RadioButton radioNonZero = new RadioButton();
        private readonly RadioButton radioAll = new RadioButton();
        private readonly RadioButton radioSelected = new RadioButton();
        private readonly CheckedListBox listElements = new CheckedListBox();

        public StatIDSelector(List<OltTemplate> olts)
        {
            Size = new System.Drawing.Size(640, 380);

            deviceSelector.Dock = DockStyle.Fill;
            deviceSelector.SelectedLeafItemChanged += (s, e) => PopulateGroups();

            var right = new Panel { Dock = DockStyle.Right, Width = 240 };
            comboGroup.Dock = DockStyle.Top;
            comboGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            comboGroup.SelectedIndexChanged += (s, e) => PopulateElements();
            radioNonZero.Text = "All non-zero statistics";
            radioAll.Text = "All statistics";
            radioSelected.Text = "Selected statistics:";
            foreach (RadioButton r in new[] { radioSelected, radioAll, radioNonZero })
            {
                r.Dock = DockStyle.Top;
                r.CheckedChanged += (s, e) => listElements.Enabled = radioSelected.Checked;
            }
            radioNonZero.Checked = true;
            listElements.Dock = DockStyle.Fill;
            listElements.CheckOnClick = true;
            listElements.Enabled = false;
            right.Controls.Add(listElements);
            right.Controls.Add(radioSelected);
            right.Controls.Add(radioAll);
            right.Controls.Add(radioNonZero);
            right.Controls.Add(comboGroup);

            Controls.Add(deviceSelector);
            Controls.Add(right);

            deviceSelector.Olts = olts;
        }

        /// <summary>
        /// The current choice, or null while no entity or group is chosen. Setting it selects the
        /// entity, group, mode and elements of the selection.
        /// </summary>
        public Selection Value
        {
            get
            {
                TaggedLabel label = deviceSelector.SelectedLabel;
                if (label == null || comboGroup.SelectedItem == null)
                    return null;

                var sel = new Selection
                {
                    Label = label,
                    Group = ((GroupItem)comboGroup.SelectedItem).Group,
                    OltMac = GetOltMac(deviceSelector.SelectedLeafItem),
                    Mode = radioSelected.Checked ? ElementMode.Selected
                         : radioAll.Checked ? ElementMode.All
                         : ElementMode.AllNonZero
                };
                foreach (ElementItem item in listElements.CheckedItems)
                    sel.Elements.Add(item.Element);
                return sel;
            }
            set
            {
                if (value == null)
                {
                    deviceSelector.SelectedLabel = null;
                    return;
                }
                deviceSelector.SelectedLabel = value.Label;
                foreach (GroupItem item in comboGroup.Items)
                {
                    if (item.Group == value.Group)
                        comboGroup.SelectedItem = item;
                }
                radioSelected.Checked = value.Mode == ElementMode.Selected;
                radioAll.Checked = value.Mode == ElementMode.All;
                radioNonZero.Checked = value.Mode == ElementMode.AllNonZero;
                for (int i = 0; i < listElements.Items.Count; i++)
                    listElements.SetItemChecked(i, value.Elements.Contains(((ElementItem)listElements.Items[i]).Element));
            }
        }

        /// <summary>
        /// The root item of the selector is the OLT; its tag is the OLT's label.
        /// </summary>
        private static MacAddress GetOltMac(CascadingListBox.Item item)
        {
            while (item != null && item.Parent != null)
                item = item.Parent;
            TaggedLabel oltLabel = item == null ? null : item.Tag as TaggedLabel;
            return oltLabel == null ? MacAddress.Default : oltLabel.Mac;
        }

        private void PopulateGroups()
        {
            comboGroup.Items.Clear();
            TaggedLabel label = deviceSelector.SelectedLabel;
            if (label != null)
            {
                foreach (StatisticGroup group in Statistics.GetAllGroups(label))
                    comboGroup.Items.Add(new GroupItem(group));
                if (comboGroup.Items.Count > 0)
                    comboGroup.SelectedIndex = 0;
            }
            PopulateElements();
        }

        private void PopulateElements()
        {
            listElements.Items.Clear();
            var group = comboGroup.SelectedItem as GroupItem;
            if (group == null)
                return;
            foreach (byte element in Statistics.GetElementsForGroup(group.Group))
                listElements.Items.Add(new ElementItem(group.Group, element));
        }

        private class GroupItem
        {
            public StatisticGroup Group { get; private set; }
            public GroupItem(StatisticGroup group) { Group = group; }
            public override string ToString() { return Statistics.GetGroupName(Group); }
        }

        private class ElementItem
        {
            public StatisticGroup Group { get; private set; }
            public byte Element { get; private set; }
            public ElementItem(StatisticGroup group, byte element) { Group = group; Element = element; }
            public override string ToString() { return Statistics.GetElementName(Group, Element); }
        }
    }
}
