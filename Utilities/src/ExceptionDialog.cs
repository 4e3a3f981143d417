using System;
using System.Drawing;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Shows an exception to the user: its message, and the full text (type, stack, inner
    /// exceptions) in a read-only box below.
    /// </summary>
    public class ExceptionDialog : Form
    {
        public ExceptionDialog(Exception ex)
        {
            Text = "Error";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(560, 360);
            MinimizeBox = false;
            ShowInTaskbar = false;

            Label lblMessage = new Label() { Dock = DockStyle.Top, AutoSize = false, Height = 48, Padding = new Padding(6), Text = ex == null ? "" : ex.Message };
            TextBox txtDetails = new TextBox()
            {
                Dock = DockStyle.Fill,
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Both,
                WordWrap = false,
                Text = ex == null ? "" : ex.ToString(),
            };
            Button btnOK = new Button() { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(txtDetails);
            Controls.Add(lblMessage);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            CancelButton = btnOK;
        }

        public static DialogResult ShowDialog(Exception ex)
        {
            return ShowDialog(null, ex);
        }

        public static DialogResult ShowDialog(IWin32Window owner, Exception ex)
        {
            using (ExceptionDialog dlg = new ExceptionDialog(ex))
            {
                return owner == null ? dlg.ShowDialog() : dlg.ShowDialog(owner);
            }
        }
    }
}
