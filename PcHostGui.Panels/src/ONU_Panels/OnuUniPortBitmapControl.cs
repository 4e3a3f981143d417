using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PcHostGui.Panels.ONU_Panels
{
    /// <summary>
    /// One check box per ONU user port; Value is the bitmap of the checked ports (bit n for
    /// port n).
    /// </summary>
    public class OnuUniPortBitmapControl : UserControl
    {
        private readonly CheckBox[] boxes;

        public event EventHandler ValueChanged;

        public OnuUniPortBitmapControl(int numPorts)
        {
            // The bitmap has 32 bits.
            boxes = new CheckBox[Math.Max(0, Math.Min(numPorts, 32))];
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = true };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i] = new CheckBox { Text = "Port " + i, AutoSize = true };
                boxes[i].CheckedChanged += (s, e) => { if (ValueChanged != null) ValueChanged(this, e); };
                flow.Controls.Add(boxes[i]);
            }
            Controls.Add(flow);
            Size = new System.Drawing.Size(100 * (1 + boxes.Length / 8), 24 * Math.Min(8, Math.Max(1, boxes.Length)) + 6);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public long Value
        {
            get
            {
                long value = 0;
                for (int i = 0; i < boxes.Length; i++)
                    if (boxes[i].Checked)
                        value |= 1L << i;
                return value;
            }
            set
            {
                for (int i = 0; i < boxes.Length; i++)
                    boxes[i].Checked = (value & (1L << i)) != 0;
            }
        }
    }
}
