using System.Drawing;
using System.Windows.Forms;

namespace PersonalityEditor
{
    /// <summary>
    /// Explains the icons of the personality tree (the main tree's image list, in its order).
    /// </summary>
    public class FormIconDefinitions : Form
    {
        private static readonly string[] Meanings =
        {
            "Structure",
            "Field",
            "Reserved (always 0)",
            "Expert-only structure",
            "Expert-only field"
        };

        public FormIconDefinitions()
        {
            Text = "Icon Definitions";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(240, 40 + Meanings.Length * 24);

            ImageList images = FormPrimary.Instance != null ? FormPrimary.Instance.TreeView.ImageList : null;
            for (int i = 0; i < Meanings.Length; i++)
            {
                PictureBox icon = new PictureBox { Location = new Point(12, 10 + i * 24), Size = new Size(16, 16) };
                if (images != null && i < images.Images.Count)
                    icon.Image = images.Images[i];
                Controls.Add(icon);
                Controls.Add(new Label { Text = Meanings[i], Location = new Point(36, 11 + i * 24), AutoSize = true });
            }

            Button close = new Button { Text = "Close", DialogResult = DialogResult.OK, Location = new Point(156, 12 + Meanings.Length * 24) };
            Controls.Add(close);
            AcceptButton = close;
            CancelButton = close;
        }
    }
}
