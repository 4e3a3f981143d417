using System;
using System.Windows.Forms;

namespace Utilities
{
  /// <summary>
  /// Modal dialog that shows one control above OK and Cancel buttons. ShowDialog returns
  /// DialogResult.OK or DialogResult.Cancel; the caller reads the control's value after OK. Enter
  /// presses OK and Escape presses Cancel.
  /// </summary>
  public class OKCancelDialog : Form
  {
    private OKCancelPanel pnlOKCancel;

    /// <summary>
    /// The dialog's client area takes the content's size plus the button row.
    /// </summary>
    public OKCancelDialog(string title, Control content)
    {
      pnlOKCancel = new OKCancelPanel();
      pnlOKCancel.InstallControl(content);
      pnlOKCancel.Dock = DockStyle.Fill;
      pnlOKCancel.OKClicked += new EventHandler(pnlOKCancel_OKClicked);
      pnlOKCancel.CancelClicked += new EventHandler(pnlOKCancel_CancelClicked);

      SuspendLayout();
      AutoScaleMode = AutoScaleMode.None;
      ClientSize = pnlOKCancel.Size;
      Controls.Add(pnlOKCancel);
      AcceptButton = pnlOKCancel.OKButton;
      CancelButton = pnlOKCancel.CancelButton;
      MinimizeBox = false;
      ShowIcon = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = title;
      ResumeLayout(false);
    }

    private void pnlOKCancel_OKClicked(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
    }

    private void pnlOKCancel_CancelClicked(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }
  }
}
