using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Shows one value as a link; clicking it offers to edit the value in a dialog (an editor of
    /// type TEditor, applied on OK) or to clear it to the type's default (null for reference and
    /// nullable types).
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class LinkGenericEditor<TObject, TEditor> : UserControl, IGenericEditor<TObject>
        where TEditor : Control, IGenericEditor<TObject>, new()
    {
        private TObject value;
        private readonly LinkLabel lnkLblMain = new LinkLabel();
        private readonly ContextMenuStrip menu = new ContextMenuStrip();

        public event EventHandler ValueChanged;

        public LinkGenericEditor()
        {
            lnkLblMain.Dock = DockStyle.Fill;
            lnkLblMain.TextAlign = ContentAlignment.MiddleLeft;
            lnkLblMain.LinkClicked += lnkLblMain_LinkClicked;
            Controls.Add(lnkLblMain);
            Size = new Size(200, 13);

            menu.Items.Add(new ToolStripMenuItem(GetEditMenuString(), null, (s, e) => Edit()));
            menu.Items.Add(new ToolStripMenuItem(GetSetNullMenuString(), null, (s, e) => SetNull()));
            ReformatLabel();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TObject Value
        {
            get { return value; }
            set
            {
                this.value = value;
                ReformatLabel();
            }
        }

        [DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment TextAlign
        {
            get { return lnkLblMain.TextAlign; }
            set { lnkLblMain.TextAlign = value; }
        }

        protected virtual string GetStringValue(TObject value)
        {
            return value == null ? "(none)" : value.ToString();
        }

        protected virtual string GetSetNullMenuString()
        {
            return "Clear";
        }

        protected virtual string GetEditMenuString()
        {
            return "Edit...";
        }

        protected virtual void SetupEditor(TEditor editor)
        {
        }

        protected void ReformatLabel()
        {
            lnkLblMain.Text = GetStringValue(value);
        }

        protected void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        private void lnkLblMain_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            menu.Show(lnkLblMain, new Point(0, lnkLblMain.Height));
        }

        private void Edit()
        {
            TEditor editor = new TEditor();
            SetupEditor(editor);
            // The editor works on a copy where the value can be copied, so Cancel leaves the
            // value untouched.
            ICloneable cloneable = value as ICloneable;
            editor.Value = cloneable != null ? (TObject)cloneable.Clone() : value;

            OKCancelDialog dialog = new OKCancelDialog(GetEditMenuString().TrimEnd('.'), editor);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                value = editor.Value;
                ReformatLabel();
                OnValueChanged(EventArgs.Empty);
            }
        }

        private void SetNull()
        {
            value = default(TObject);
            ReformatLabel();
            OnValueChanged(EventArgs.Empty);
        }
    }
}
