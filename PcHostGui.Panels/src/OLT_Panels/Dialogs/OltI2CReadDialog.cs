/*
 * Lets the user pick an I2C device address, register address and byte count, with a Hex checkbox
 * per field that switches its spinner between hexadecimal and decimal display.
 */
using System;
using System.Windows.Forms;

namespace PcHostGui.Panels.OLT_Panels.Dialogs
{
    public partial class OltI2CReadDialog : Form
    {
        #region Constructors
        
        public OltI2CReadDialog()
        {
            // Controls start in hex display because each Hex checkbox starts checked.
            InitializeComponent();
        }
        #endregion

        #region GUI Events Handlers
        
        private void chkDevAddrHex_CheckedChanged(object sender, EventArgs e)
        {
            numDevAddr.Hexadecimal = chkDevAddrHex.Checked;
        }

        private void chkRegAddrHex_CheckedChanged(object sender, EventArgs e)
        {
            numRegAddr.Hexadecimal = chkRegAddrHex.Checked;
        }

        private void chkBytesToReadHex_CheckedChanged(object sender, EventArgs e)
        {
            numBytesToRead.Hexadecimal = chkBytesToReadHex.Checked;
        }
        #endregion
    }
}
