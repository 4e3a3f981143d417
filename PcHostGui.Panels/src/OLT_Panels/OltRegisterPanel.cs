/*
 * Lets the user read or write one raw OLT register through an OltIxnedexHardwareTemplate, with the
 * register address and the value typed into two spinners that the Hex and Decimal buttons switch
 * between display bases. DoApply writes the value through Invoke and then calls DoRevert, which
 * reads the same register back into the value spinner. InitializeComponent runs in
 * FinishConstruction rather than in a constructor, so the spinners exist only after that call.
 */
using System.Windows.Forms;

namespace PcHostGui.Panels.OLT_Panels
{

    public partial class OltRegisterPanel : TemplatedControl
    {
        private PcHostGui.Templates.OLT_Templates.OltIxnedexHardwareTemplate _t;

        public override bool CanApply
        {
            get { return true; }
        }
        public override bool CanRevert
        {
            get { return true; }
        }
        public OltRegisterPanel()
        {
        }

        public OltRegisterPanel(PcHostGui.Templates.OLT_Templates.OltIxnedexHardwareTemplate template)
        {
            _t = template;
        }



        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        public override PcHostGui.Templates.DeviceTemplate Template
        {
            get { return _t; }
            // A template of any other type leaves _t null, because of the as cast.
            set { _t = value as PcHostGui.Templates.OLT_Templates.OltIxnedexHardwareTemplate; }
        }

        private void btnHex_CheckedChanged(object sender, System.EventArgs e)
        {
            spnReg.Hexadecimal = btnHex.Checked;
            spnVal.Hexadecimal = btnHex.Checked;
        }
        /// <summary>
        /// Revert to current device state.
        /// </summary>
        public override void DoRevert()
        {
            MethodInvoker m = () =>
                              {
                                  uint status;
                                  // The value spinner changes only when GetRegister returns true;
                                  // otherwise it keeps what was shown before.
                                  if (_t.GetRegister((uint)spnReg.Value, out status))
                                      spnVal.Value = status;
                              };
            Invoke(m);
        }

        /// <summary>
        /// Writes the value to the register, then reads it back.
        /// </summary>
        public override void DoApply()
        {
                MethodInvoker m = () => _t.SetRegister((uint)spnReg.Value, (uint)spnVal.Value);
                Invoke(m);
            
            DoRevert();
        }
    }
}
