using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Editor for a 16-bit VLAN tag control field: a 12-bit VID and a 3-bit priority (CoS) in the
    /// top bits, e.g. CoS 5 and VID 100 give 0xA064. The CFI bit of a value that is set is kept.
    /// </summary>
    public class VlanControl : UserControl
    {
        private readonly NumericUpDown spinVid = new NumericUpDown();
        private readonly NumericUpDown spinCos = new NumericUpDown();
        private readonly Label lblVid = new Label();
        private readonly Label lblCos = new Label();
        private ushort cfi;
        private bool updating;

        public event EventHandler ValueChanged;

        public VlanControl()
        {
            lblVid.Text = "VID:";
            lblVid.AutoSize = true;
            lblCos.Text = "CoS:";
            lblCos.AutoSize = true;
            spinVid.Maximum = 4095;
            spinVid.Width = 60;
            spinCos.Maximum = 7;
            spinCos.Width = 40;

            FlowLayoutPanel flow = new FlowLayoutPanel();
            flow.Dock = DockStyle.Fill;
            flow.WrapContents = false;
            flow.Controls.AddRange(new Control[] { lblVid, spinVid, lblCos, spinCos });
            Controls.Add(flow);
            Height = 26;

            spinVid.ValueChanged += SpinChanged;
            spinCos.ValueChanged += SpinChanged;
        }

        /// <summary>
        /// The whole tag control field.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ushort Value
        {
            get { return (ushort)((IntCos << 13) | cfi | IntVid); }
            set
            {
                if (value == Value)
                    return;
                updating = true;
                cfi = (ushort)(value & 0x1000);
                IntVid = (ushort)(value & 0x0FFF);
                IntCos = (byte)(value >> 13);
                updating = false;
                OnValueChanged(EventArgs.Empty);
            }
        }

        public ushort IntValue
        {
            get { return Value; }
            set { Value = value; }
        }

        public ushort IntVid
        {
            get { return (ushort)spinVid.Value; }
            set { spinVid.Value = Math.Max(spinVid.Minimum, Math.Min(spinVid.Maximum, value)); }
        }

        public byte IntCos
        {
            get { return (byte)spinCos.Value; }
            set { spinCos.Value = Math.Min(spinCos.Maximum, value); }
        }

        public ushort IntMinVid
        {
            get { return (ushort)spinVid.Minimum; }
            set { spinVid.Minimum = value; }
        }

        public ushort IntMaxVid
        {
            get { return (ushort)spinVid.Maximum; }
            set { spinVid.Maximum = Math.Min((ushort)4095, value); }
        }

        private void SpinChanged(object sender, EventArgs e)
        {
            if (!updating)
                OnValueChanged(EventArgs.Empty);
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }
}
