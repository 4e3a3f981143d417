using System;
using System.Drawing;
using System.Windows.Forms;

namespace PersonalityEditor
{
    /// <summary>
    /// Find dialog: text, case sensitivity and direction. Modal it closes with OK on Find; shown
    /// modeless it stays open and raises FindClicked / CancelClicked.
    /// </summary>
    public class DialogFind : Form
    {
        private readonly TextBox textFind;
        private readonly CheckBox checkCase;
        private readonly RadioButton radioUp;
        private readonly RadioButton radioDown;

        public event EventHandler FindClicked;
        public event EventHandler CancelClicked;

        public DialogFind()
        {
            Text = "Find";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 100);

            Label label = new Label { Text = "Find what:", Location = new Point(8, 11), AutoSize = true };
            textFind = new TextBox { Location = new Point(76, 8), Width = 190 };
            checkCase = new CheckBox { Text = "Match case", Location = new Point(8, 40), AutoSize = true };
            GroupBox direction = new GroupBox { Text = "Direction", Location = new Point(130, 34), Size = new Size(136, 44) };
            radioUp = new RadioButton { Text = "Up", Location = new Point(8, 18), AutoSize = true };
            radioDown = new RadioButton { Text = "Down", Location = new Point(64, 18), AutoSize = true, Checked = true };
            direction.Controls.Add(radioUp);
            direction.Controls.Add(radioDown);
            Button buttonFind = new Button { Text = "Find Next", Location = new Point(276, 6) };
            Button buttonCancel = new Button { Text = "Cancel", Location = new Point(276, 36) };
            buttonFind.Click += ButtonFind_Click;
            buttonCancel.Click += ButtonCancel_Click;

            Controls.AddRange(new Control[] { label, textFind, checkCase, direction, buttonFind, buttonCancel });
            AcceptButton = buttonFind;
            CancelButton = buttonCancel;
        }

        public string FindText
        {
            get { return textFind.Text; }
            set { textFind.Text = value; }
        }

        public bool CaseSensitive
        {
            get { return checkCase.Checked; }
            set { checkCase.Checked = value; }
        }

        public bool SearchUp
        {
            get { return radioUp.Checked; }
            set
            {
                radioUp.Checked = value;
                radioDown.Checked = !value;
            }
        }

        private void ButtonFind_Click(object sender, EventArgs e)
        {
            if (FindClicked != null)
                FindClicked(this, EventArgs.Empty);
            if (Modal)
                DialogResult = DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            if (CancelClicked != null)
                CancelClicked(this, EventArgs.Empty);
            if (Modal)
                DialogResult = DialogResult.Cancel;
        }
    }
}
