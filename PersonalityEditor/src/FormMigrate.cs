using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PersonalityEditor
{
    /// <summary>
    /// Moves the values of a TKF made with an older profile to the current profile: each field of
    /// the current profile takes the value of the field with the same path and width in the old
    /// one, every other field keeps its default. The result is written as a new TKF.
    /// </summary>
    public class FormMigrate : Form
    {
        private readonly PersTree tree;
        private readonly TextBox textOldProfile;
        private readonly TextBox textOldTkf;
        private readonly TextBox textNewTkf;
        private readonly TextBox textLog;

        public FormMigrate(string pCurrentProfile, PersTree pTree)
        {
            tree = pTree;
            Text = "Migrate TKF" + (pCurrentProfile == null ? "" : " to " + Path.GetFileName(pCurrentProfile));
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 300);

            textOldProfile = AddFileRow(0, "Old profile:", Constants.GetFileFilter(), false);
            textOldTkf = AddFileRow(1, "Old TKF:", "TKF Files (*.tkf)|*.tkf|All Files (*.*)|*.*", false);
            textNewTkf = AddFileRow(2, "New TKF:", "TKF Files (*.tkf)|*.tkf|All Files (*.*)|*.*", true);

            textLog = new TextBox { Location = new Point(8, 100), Size = new Size(464, 160), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            Button migrate = new Button { Text = "Migrate", Location = new Point(316, 268), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button close = new Button { Text = "Close", Location = new Point(398, 268), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            migrate.Click += Migrate_Click;
            close.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { textLog, migrate, close });
        }

        private TextBox AddFileRow(int row, string label, string filter, bool save)
        {
            int top = 10 + row * 30;
            Controls.Add(new Label { Text = label, Location = new Point(8, top + 3), AutoSize = true });
            TextBox text = new TextBox { Location = new Point(90, top), Width = 300, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            Button browse = new Button { Text = "Browse...", Location = new Point(396, top - 1), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            browse.Click += delegate
            {
                FileDialog dialog = save ? (FileDialog)new SaveFileDialog() : new OpenFileDialog();
                dialog.Filter = filter;
                dialog.FileName = text.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    text.Text = dialog.FileName;
            };
            Controls.Add(text);
            Controls.Add(browse);
            return text;
        }

        /// <summary>
        /// The current profile with the old TKF's values moved over; returns the fields moved
        /// and, in keptDefaults, how many kept their default.
        /// </summary>
        public static PersTree Migrate(PersTree current, PersTree oldTree, out int moved, out int keptDefaults)
        {
            PersTree result = current.Clone();
            result.DefaultsToValues();
            int m = 0, k = 0;
            result.FindPersNode(delegate(PersNode n)
            {
                PersNodeField field = n as PersNodeField;
                if (field == null)
                    return false;
                PersNodeField old = oldTree.GetNodeForUniqueId(field.Path) as PersNodeField;
                if (old != null && old.NumBits == field.NumBits)
                {
                    ulong[] value = new ulong[field.Value.Length];
                    Array.Copy(old.Value, value, Math.Min(value.Length, old.Value.Length));
                    field.Value = value;
                    m++;
                }
                else
                {
                    k++;
                }
                return false;
            });
            moved = m;
            keptDefaults = k;
            return result;
        }

        private void Migrate_Click(object sender, EventArgs e)
        {
            try
            {
                PersTree oldTree = PersTree.FromXml(textOldProfile.Text);
                byte[] oldBytes = File.ReadAllBytes(textOldTkf.Text);
                if (!FormPrimary.ReactToValidationResult(oldTree.ValidateTkfHeader(oldBytes)))
                    return;
                oldTree.SetBytesWithTkf(oldBytes);

                int moved, keptDefaults;
                PersTree result = Migrate(tree, oldTree, out moved, out keptDefaults);
                File.WriteAllBytes(textNewTkf.Text, result.GetBytesWithHeader());
                textLog.AppendText(string.Format("{0}: {1} fields moved, {2} fields set to their defaults.{3}",
                    textNewTkf.Text, moved, keptDefaults, Environment.NewLine));
            }
            catch (Exception ex)
            {
                textLog.AppendText("Error: " + ex.Message + Environment.NewLine);
            }
        }
    }
}
