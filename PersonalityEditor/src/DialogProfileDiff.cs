using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PersonalityEditor
{
    /// <summary>
    /// Picks the two profiles (.tkp) to compare and opens FormDiffProfile on them; the left one
    /// starts as the profile open in the editor.
    /// </summary>
    public class DialogProfileDiff : Form
    {
        private readonly TextBox textLeft;
        private readonly TextBox textRight;

        public DialogProfileDiff(string pCurrentProfile)
        {
            Text = "Profile Diff";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 110);

            textLeft = AddFileRow(0, "Left profile:", pCurrentProfile ?? "");
            textRight = AddFileRow(1, "Right profile:", "");

            Button diff = new Button { Text = "Diff", Location = new Point(252, 76) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(334, 76) };
            diff.Click += Diff_Click;
            Controls.Add(diff);
            Controls.Add(cancel);
            AcceptButton = diff;
            CancelButton = cancel;
        }

        private TextBox AddFileRow(int row, string label, string file)
        {
            int top = 10 + row * 30;
            Controls.Add(new Label { Text = label, Location = new Point(8, top + 3), AutoSize = true });
            TextBox text = new TextBox { Location = new Point(90, top), Width = 240, Text = file };
            Button browse = new Button { Text = "Browse...", Location = new Point(334, top - 1) };
            browse.Click += delegate
            {
                OpenFileDialog dialog = new OpenFileDialog { Filter = Constants.GetFileFilter(), FileName = text.Text };
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    text.Text = dialog.FileName;
            };
            Controls.Add(text);
            Controls.Add(browse);
            return text;
        }

        private void Diff_Click(object sender, EventArgs e)
        {
            if (!File.Exists(textLeft.Text) || !File.Exists(textRight.Text))
            {
                MessageBox.Show(this, "Please choose two existing profiles.", "Profile Diff", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            new FormDiffProfile(textLeft.Text, textRight.Text).Show(Owner);
            DialogResult = DialogResult.OK;
        }
    }
}
