using System.Drawing;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// A modal window showing a block of text that can be read and copied but not edited.
    /// </summary>
    public class ReadOnlyTextDialog : Form
    {
        public ReadOnlyTextDialog(string title, string text)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(560, 420);
            MinimizeBox = false;
            ShowInTaskbar = false;

            TextBox txtMain = new TextBox()
            {
                Dock = DockStyle.Fill,
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Both,
                WordWrap = false,
                Font = new Font(FontFamily.GenericMonospace, 9f),
                Text = text,
            };
            Button btnClose = new Button() { Text = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(txtMain);
            Controls.Add(btnClose);
            AcceptButton = btnClose;
            CancelButton = btnClose;
        }

        public static DialogResult Show(string title, string text)
        {
            using (ReadOnlyTextDialog dlg = new ReadOnlyTextDialog(title, text))
            {
                return dlg.ShowDialog();
            }
        }
    }
}
