using System;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates.ONU_Templates.Velbenex;
using Utilities;

namespace PcHostGui.Panels.ONU_Panels.Velbenex
{
    /// <summary>
    /// Edits one port VLAN entry: the VLAN ID and whether frames leave tagged.
    /// </summary>
    public class OnuVelbenexPortVlanSingleEditor : UserControl, IGenericEditor<OnuVelbenexPortVlanTemplate.Entry>
    {
        private readonly NumericUpDown spinVid = new NumericUpDown();
        private readonly CheckBox chkTagged = new CheckBox();

        public event EventHandler ValueChanged;

        public OnuVelbenexPortVlanSingleEditor()
        {
            var lblVid = new Label { Text = "VLAN ID:", AutoSize = true, Left = 3, Top = 6 };
            spinVid.Minimum = 1;
            spinVid.Maximum = 4094;
            spinVid.Left = 70;
            spinVid.Top = 3;
            spinVid.Width = 70;
            chkTagged.Text = "Tagged";
            chkTagged.Left = 150;
            chkTagged.Top = 4;
            spinVid.ValueChanged += (s, e) => { if (ValueChanged != null) ValueChanged(this, e); };
            chkTagged.CheckedChanged += (s, e) => { if (ValueChanged != null) ValueChanged(this, e); };
            Controls.AddRange(new Control[] { lblVid, spinVid, chkTagged });
            Size = new System.Drawing.Size(240, 28);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OnuVelbenexPortVlanTemplate.Entry Value
        {
            get { return new OnuVelbenexPortVlanTemplate.Entry { Vid = (ushort)spinVid.Value, Tagged = chkTagged.Checked }; }
            set
            {
                if (value == null)
                    return;
                spinVid.Value = Math.Max(spinVid.Minimum, Math.Min(spinVid.Maximum, value.Vid));
                chkTagged.Checked = value.Tagged;
            }
        }
    }
}
