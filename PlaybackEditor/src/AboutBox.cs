using System;
using System.Drawing;
using System.Windows.Forms;

namespace PlaybackEditor
{
    /// <summary>
    /// Shows the program's version and the version of the packet capture library.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox(string version, string pcapVersion)
        {
            DialogLayout.MakeDialog(this, "About Playback Editor", 300, 130);

            Controls.Add(new Label { Text = "Ixnedex Playback Editor", Font = new Font(Font, FontStyle.Bold), Location = new Point(12, 12), AutoSize = true });
            Controls.Add(new Label { Text = "Version " + version, Location = new Point(12, 40), AutoSize = true });
            Controls.Add(new Label { Text = "Packet capture library: " + pcapVersion, Location = new Point(12, 62), AutoSize = true });

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(213, 95) };
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = ok;
        }
    }
}
