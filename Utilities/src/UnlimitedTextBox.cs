/*
 * A TextBox whose SelectedText setter sends the text straight to the native control through
 * SendMessage once a handle exists, and otherwise falls back to the base setter.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Utilities
{
  public class UnlimitedTextBox : TextBox
  {
    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    private static extern int SendMessage(
      IntPtr pHwnd,
      uint pMsg,
      int pWParam,
      uint pLParam);

    /// <summary>
    /// Same entry point declared again so lParam is marshalled as a string.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    private static extern int SendMessageString(
      IntPtr pHwnd,
      uint pMsg,
      int pWParam,
      string pLParam);

    public override string SelectedText
    {
      get
      {
        return base.SelectedText;
      }
      set
      {
        if (this.IsHandleCreated)
        {
          // Null is sent as an empty string; wParam -1 is passed with the text.
          if (value != null)
            UnlimitedTextBox.SendMessageString(this.Handle, 194U, -1, value);
          else
            UnlimitedTextBox.SendMessageString(this.Handle, 194U, -1, "");
          // A second message follows each text replacement, with zero in both parameters.
          UnlimitedTextBox.SendMessage(this.Handle, 185U, 0, 0U);
        }
        else
          base.SelectedText = value;
      }
    }
  }
}
