/*
 * Callback signature that receives a WinForms Control and returns nothing.
 */
using System.Windows.Forms;

namespace Utilities
{
    public delegate void ValueChangedHandler(Control pControl);
}
