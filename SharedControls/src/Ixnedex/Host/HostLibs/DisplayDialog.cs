using System.Drawing;
using System.Windows.Forms;

namespace Ixnedex.Host.HostLibs
{
    /// <summary>
    /// A window that shows one control (filling it) with a Close button below.
    /// </summary>
    public class DisplayDialog : Form
    {
        /// <param name="owner">The owning window, or null for none.</param>
        /// <param name="title">The window title.</param>
        /// <param name="content">The control to show.</param>
        public DisplayDialog(Form owner, string title, Control content)
        {
            Owner = owner;
            Text = title;
            ClientSize = new Size(640, 480);
            StartPosition = owner == null ? FormStartPosition.WindowsDefaultLocation : FormStartPosition.CenterParent;

            Panel pnlButtons = new Panel() { Dock = DockStyle.Bottom, Height = 34 };
            Button btnClose = new Button()
            {
                Text = "Close",
                Size = new Size(94, 23),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                DialogResult = DialogResult.Cancel,
            };
            btnClose.Location = new Point(pnlButtons.Width - btnClose.Width - 8, 6);
            btnClose.Click += (s, e) => Close();
            pnlButtons.Controls.Add(btnClose);
            CancelButton = btnClose;

            content.Dock = DockStyle.Fill;
            Controls.Add(content);
            Controls.Add(pnlButtons);
        }
    }
}
