using System;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates.Dest_Templates;
using Utilities;
using DestBinding = PcHostGui.Templates.Dest_Templates.DestIPv4BindingsTemplate.AbsoluteBinding;

namespace PcHostGui.Panels.Common_Controls
{
    /// <summary>
    /// Edits one IPv4 binding of a destination: static or dynamic, the destination, the
    /// addresses and, for a dynamic binding, its lifetime and age.
    /// </summary>
    public class IPv4BindingCreationControl : UserControl
    {
        private readonly ComboBox comboType = new ComboBox();
        private readonly NumericUpDown numDestID = new NumericUpDown();
        private readonly CompactIpV4Control ipAddr = new CompactIpV4Control();
        private readonly MacAddrControl macClient = new MacAddrControl();
        private readonly MacAddrControl macLink = new MacAddrControl();
        private readonly MacAddrControl macForwarding = new MacAddrControl();
        private readonly NumericUpDown numValidLifetime = new NumericUpDown();
        private readonly NumericUpDown numLeaseAge = new NumericUpDown();

        public IPv4BindingCreationControl()
        {
            comboType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboType.Items.Add(DestIPv4BindingsTemplate.BindingType.Static);
            comboType.Items.Add(DestIPv4BindingsTemplate.BindingType.Dynamic);
            comboType.SelectedIndex = 0;
            comboType.SelectedIndexChanged += (s, e) => UpdateDynamicEnabled();
            numDestID.Maximum = ushort.MaxValue;
            numValidLifetime.Maximum = uint.MaxValue;
            numLeaseAge.Maximum = uint.MaxValue;

            var rows = new[]
            {
                Row("Type:", comboType), Row("Destination ID:", numDestID), Row("IP Address:", ipAddr),
                Row("Client MAC:", macClient), Row("Link MAC:", macLink), Row("Forwarding MAC:", macForwarding),
                Row("Valid Lifetime:", numValidLifetime), Row("Lease Age:", numLeaseAge)
            };
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i].Item1.Location = new System.Drawing.Point(3, 6 + i * 26);
                rows[i].Item2.Location = new System.Drawing.Point(110, 3 + i * 26);
                rows[i].Item2.Width = 140;
                Controls.Add(rows[i].Item1);
                Controls.Add(rows[i].Item2);
            }
            Size = new System.Drawing.Size(260, 6 + rows.Length * 26);
            UpdateDynamicEnabled();
        }

        private static Tuple<Label, Control> Row(string text, Control control)
        {
            return Tuple.Create(new Label { Text = text, AutoSize = true }, control);
        }

        private void UpdateDynamicEnabled()
        {
            bool dynamic = Type == DestIPv4BindingsTemplate.BindingType.Dynamic;
            numValidLifetime.Enabled = dynamic;
            numLeaseAge.Enabled = dynamic;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool DestIDFixed
        {
            get { return !numDestID.Enabled; }
            set { numDestID.Enabled = !value; }
        }

        private DestIPv4BindingsTemplate.BindingType Type
        {
            get { return (DestIPv4BindingsTemplate.BindingType)comboType.SelectedItem; }
            set { comboType.SelectedItem = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public DestBinding Binding
        {
            get
            {
                DestBinding binding = new DestBinding(Type, (ushort)numDestID.Value);
                binding.IPAddress = ipAddr.Value;
                binding.ClientMac = macClient.Mac;
                binding.LinkMac = macLink.Mac;
                binding.ForwardingMac = macForwarding.Mac;
                if (Type == DestIPv4BindingsTemplate.BindingType.Dynamic)
                {
                    binding.ValidLifetime = (uint)numValidLifetime.Value;
                    binding.LeaseAge = (uint)numLeaseAge.Value;
                }
                return binding;
            }
            set
            {
                Type = value.Type;
                numDestID.Value = value.DestID;
                ipAddr.Value = value.IPAddress;
                macClient.Mac = value.ClientMac;
                macLink.Mac = value.LinkMac;
                macForwarding.Mac = value.ForwardingMac;
                if (value.Type == DestIPv4BindingsTemplate.BindingType.Dynamic)
                {
                    numValidLifetime.Value = value.ValidLifetime;
                    numLeaseAge.Value = value.LeaseAge;
                }
                UpdateDynamicEnabled();
            }
        }
    }
}
