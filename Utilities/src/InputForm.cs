using System.Drawing;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// A small modal dialog asking for one line of text.
    /// </summary>
    public class InputForm : Form
    {
        private readonly TextBox textInput;

        private InputForm(string prompt, string title, bool password)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 96);

            Label labelPrompt = new Label { Text = prompt, Location = new Point(8, 8), Size = new Size(304, 28) };
            textInput = new TextBox { Location = new Point(8, 38), Width = 304, UseSystemPasswordChar = password };
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(156, 66) };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(237, 66) };

            Controls.AddRange(new Control[] { labelPrompt, textInput, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// Shows the dialog; returns the text entered, or null when cancelled.
        /// </summary>
        /// <param name="password">Hide the characters typed.</param>
        public static string Show(IWin32Window owner, string prompt, string title, bool password)
        {
            using (InputForm form = new InputForm(prompt, title, password))
            {
                return form.ShowDialog(owner) == DialogResult.OK ? form.textInput.Text : null;
            }
        }
    }
}
