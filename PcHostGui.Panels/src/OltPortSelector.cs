/*
 * Lets the user pick an OLT port as a type, EPON or NNI, plus a port number, with the number
 * bounded by the port counts in the assigned Olt's info. Changing the type or the Olt recomputes
 * the spinner maximum, and any change of type or number raises ValueChanged. The control's height
 * is pinned to the spinner's height.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using PcHostGui.Templates.OLT_Templates;
using SharedControls;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Panels
{
    [DefaultEvent("ValueChanged")]
    public partial class OltPortSelector : UserControl
    {
        private OltTemplate olt;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PcHostGui.Templates.OLT_Templates.OltTemplate Olt
        {
            get { return olt; }
            // Recomputes the bounds for the current type; a null Olt sets the maximum to 0, so
            // only port 0 can be chosen.
            set
            {
                olt = value;
                UpdateForNewOlt();
            }
        }

        [Category("Value")]
        [Description("The selected port type")]
        [DefaultValue("Epon")]
        public PortType PortType
        {
            get { return radioEpon.Checked ? PortType.EPON : PortType.NNI; }
            // Only radioEpon has a CheckedChanged handler, but checking either radio unchecks the
            // other, so radioEpon's state changes on every switch in both directions.
            set
            {
                if (value == PortType.EPON)
                    radioEpon.Checked = true;
                else
                    radioNni.Checked = true;
            }
        }

        [Category("Value")]
        [Description("The selected port number")]
        [DefaultValue("0")]
        public ushort PortNumber
        {
            get { return (ushort)spinNum.Value; }
            // A value above the current maximum is ignored and the previous number is kept.
            set
            {
                if (value <= spinNum.Maximum)
                {
                    spinNum.Value = value;
                }
            }
        }

        [Category("Value")]
        [Description("Called when the port value is changed")]
        public event EventHandler ValueChanged;
        
        public OltPortSelector()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.FixedHeight, true);
        }

        private void UpdateForNewOlt()
        {
            UpdateSpinnerMinMax();
        }

        private void UpdateSpinnerMinMax()
        {
            if (olt == null)
            {
                spinNum.Maximum = 0;
            }
            else
            {
                if (PortType == PortType.EPON)
                {
                    // Ports are numbered from zero, so with 8 EPON ports the spinner allows 0 to
                    // 7.
                    spinNum.Maximum = olt.Info.NumEponPorts - 1;
                }
                else
                {
                    spinNum.Maximum = olt.Info.NumNniPorts - 1;
                }
            }
        }

        private void radioButtons_CheckedChanged(object sender, EventArgs e)
        {
            // The bounds are updated before the event is raised, so handlers see the range for the
            // new type.
            UpdateSpinnerMinMax();
            OnValueChanged();
        }

        private void spinNum_ValueChanged(object sender, EventArgs e)
        {
            OnValueChanged();
        }

        protected void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Whatever height is requested is replaced by the spinner's height, which works
            // together with the FixedHeight style.
            base.SetBoundsCore(x, y, width, spinNum.Height, specified);
        }
    }
}
