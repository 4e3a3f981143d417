using System;
using System.Drawing;
using System.Windows.Forms;

namespace PlaybackEditor
{
    /// <summary>
    /// Shown at start-up when no packet capture driver is found. OK means the user wants the
    /// bundled driver installer run; Cancel ends the program.
    /// </summary>
    public class DialogPCap : Form
    {
        public DialogPCap()
        {
            Text = "Packet Capture Driver";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 120);

            Controls.Add(new Label
            {
                Text = "The packet capture driver (WinPcap) was not found. The Playback Editor needs it to "
                     + "capture OLT traffic.\n\nInstall it now?",
                Location = new Point(12, 12),
                Size = new Size(336, 64)
            });

            Button install = new Button { Text = "Install", DialogResult = DialogResult.OK, Location = new Point(192, 85) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 85) };
            Controls.Add(install);
            Controls.Add(cancel);
            AcceptButton = install;
            CancelButton = cancel;
        }
    }
}
