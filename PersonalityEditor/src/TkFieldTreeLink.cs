/*
 * Shows a caption next to a clickable link whose text is a path into a PersTree. A click opens
 * FormSelectNode on that tree, starting from the current text. If the dialog returns OK with a
 * non-null value, that value becomes the link text and ValueChanged is raised. Setting Value in
 * code changes the text without raising the event.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PersonalityEditor
{
    public class TkFieldTreeLink : UserControl
    {
        private System.ComponentModel.Container components = null;
        private LinkLabel LinkLabelMain;
        private Label LabelMain;
        /// <summary>
        /// Handed to each FormSelectNode dialog opened from the link.
        /// </summary>
        private PersTree _tree;
        public event Utilities.ValueChangedHandler ValueChanged;

        /// <summary>
        /// Reads and writes the link text directly and raises no event.
        /// </summary>
        public string Value
        {
            get { return this.LinkLabelMain.Text; }
            set { this.LinkLabelMain.Text = value; }
        }
        /// <summary>
        /// pLabelWidth sizes the caption that is docked on the left; the link fills the remaining
        /// width.
        /// </summary>
        public TkFieldTreeLink(string pMessage, int pLabelWidth, PersTree pTree, string pPath)
        {
            _tree = pTree;

            InitializeComponent();
            LabelMain.Text = pMessage;
            LabelMain.Width = pLabelWidth;
            LinkLabelMain.Text = pPath;
        }

        /// <summary>
        /// clean up any resources being used
        /// </summary>
        /// <param name="pDisposing"></param>
        protected override void Dispose(bool pDisposing)
        {
            if (pDisposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(pDisposing);
        }

        private void InitializeComponent()
        {
            this.LabelMain = new Label();
            this.LinkLabelMain = new LinkLabel();
            this.SuspendLayout();
            // 
            // LabelMain
            // 
            this.LabelMain.Dock = DockStyle.Left;
            this.LabelMain.Location = new Point(0, 0);
            this.LabelMain.Name = "LabelMain";
            this.LabelMain.Size = new Size(120, 21);
            this.LabelMain.TabIndex = 2;
            this.LabelMain.Text = "SelectionName:";
            this.LabelMain.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LinkLabelMain
            // 
            this.LinkLabelMain.Dock = DockStyle.Fill;
            this.LinkLabelMain.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LinkLabelMain.Location = new Point(120, 0);
            this.LinkLabelMain.Name = "LinkLabelMain";
            this.LinkLabelMain.Size = new Size(160, 21);
            this.LinkLabelMain.TabIndex = 3;
            this.LinkLabelMain.TabStop = true;
            this.LinkLabelMain.Text = "LinkLabelMain";
            this.LinkLabelMain.TextAlign = ContentAlignment.MiddleLeft;
            this.LinkLabelMain.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelMain_LinkClicked);
            // 
            // TkFieldTreeLink
            // 
            this.Controls.Add(this.LinkLabelMain);
            this.Controls.Add(this.LabelMain);
            this.Name = "TkFieldTreeLink";
            this.Size = new Size(280, 21);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// fire the ValueChanged event
        /// </summary>
        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this);
            }
        }

        /// <summary>
        /// handler for the link click
        /// show the treeview in a dialog
        /// </summary>
        /// <param name="pSender"></param>
        /// <param name="e"></param>
        private void LinkLabelMain_LinkClicked(object pSender, LinkLabelLinkClickedEventArgs e)
        {
            FormSelectNode fsn = new FormSelectNode(_tree);
            // Starts the dialog from the current path.
            fsn.Value = LinkLabelMain.Text;

            if (fsn.ShowDialog(this.ParentForm) == DialogResult.OK)
            {
                // An OK result with a null value leaves the text as it was and raises nothing.
                if (fsn.Value != null)
                {
                    LinkLabelMain.Text = fsn.Value;
                    this.OnValueChanged();
                }
            }
        }
    }
}
