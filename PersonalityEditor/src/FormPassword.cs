using System;
using System.Drawing;
using System.Windows.Forms;

namespace PersonalityEditor
{
    /// <summary>
    /// Sets the password asked for when switching to author mode (Prefs.AuthorModePassword; empty
    /// means none). The current password must be given first when one is set.
    /// </summary>
    public class FormPassword : Form
    {
        private readonly TextBox textCurrent;
        private readonly TextBox textNew;
        private readonly TextBox textConfirm;

        public FormPassword()
        {
            Text = "Author Mode Password";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 130);

            textCurrent = AddRow(0, "Current password:");
            textNew = AddRow(1, "New password:");
            textConfirm = AddRow(2, "Confirm:");
            textCurrent.Enabled = !string.IsNullOrEmpty(Prefs.AuthorModePassword);

            Button ok = new Button { Text = "OK", Location = new Point(132, 98) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(214, 98) };
            ok.Click += Ok_Click;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private TextBox AddRow(int row, string label)
        {
            Controls.Add(new Label { Text = label, Location = new Point(8, 12 + row * 28), AutoSize = true });
            TextBox text = new TextBox { Location = new Point(120, 8 + row * 28), Width = 170, UseSystemPasswordChar = true };
            Controls.Add(text);
            return text;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Prefs.AuthorModePassword) && textCurrent.Text != Prefs.AuthorModePassword)
            {
                MessageBox.Show(this, "The current password is incorrect.", "Incorrect Password", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (textNew.Text != textConfirm.Text)
            {
                MessageBox.Show(this, "The new passwords do not match.", "Password", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Prefs.AuthorModePassword = textNew.Text;
            Prefs.SaveToFile();
            DialogResult = DialogResult.OK;
        }
    }
}
