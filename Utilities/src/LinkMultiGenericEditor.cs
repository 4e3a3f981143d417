/*
 * Shows a list of objects as the text of a single link label and opens a list editor in a modal
 * OK/Cancel dialog when the link is clicked. The dialog edits a copy of the list, so Cancel leaves
 * the current value untouched. OK replaces the value with a copy of the edited list, refreshes the
 * label and raises ValueChanged. Subclasses can prepare each new editor through SetupEditor and
 * change the label text through GetStringValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace Utilities
{
    [DefaultEvent("ValueChanged")]
    public class LinkMultiGenericEditor<TObject, TSingleEditor, TMultiEditor> : UserControl, IGenericEditor<List<TObject>>
        where TObject : ICloneable, new()
        where TSingleEditor : Control, IGenericEditor<TObject>, new()
        where TMultiEditor : MultiGenericEditor<TObject, TSingleEditor>, new()
    {
        private List<TObject> value;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.LinkLabel lnkLblMain;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TObject> Value
        {
            get
            {
                return value;
            }
            // Assigning Value refreshes the label but does not raise ValueChanged; only a
            // confirmed dialog does that. Null is rejected so that GetStringValue can always read
            // Count.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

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

        /// <summary>
        /// value must be set and the label created by InitializeComponent before ReformatLabel
        /// runs, which replaces the designer's placeholder text straight away.
        /// </summary>
        public LinkMultiGenericEditor()
        {
            value = new List<TObject>();
            InitializeComponent();
            ReformatLabel();
        }

        protected virtual void SetupEditor(TMultiEditor multiEditor)
        {
        }

        /// <summary>
        /// An empty list shows "(none)"; otherwise the entries are joined with ", ", so entries a
        /// and b give "a, b".
        /// </summary>
        protected virtual string GetStringValue(IList<TObject> value)
        {
            if (value.Count == 0)
            {
                return "(none)";
            }

            StringBuilder sb = new StringBuilder();

            foreach (TObject entry in value)
            {
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(entry.ToString());
            }

            return sb.ToString();
        }

        protected void ReformatLabel()
        {
            lnkLblMain.Text = GetStringValue(value);
        }

        public event EventHandler ValueChanged;

        protected void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void lnkLblMain_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TMultiEditor editor = new TMultiEditor();
            SetupEditor(editor);
            // Only the list is copied, not its elements, so adds, removes and reorders made in the
            // dialog are discarded on Cancel.
            editor.Value = new List<TObject>(value);

            OKCancelDialog okCancelDialog = new OKCancelDialog("Edit Entry", editor);

            if (okCancelDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Copied again so that this control does not share the list object the editor
                // still holds.
                value = new List<TObject>(editor.Value);

                ReformatLabel();

                OnValueChanged(EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lnkLblMain = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lnkLblMain
            // 
            this.lnkLblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkLblMain.Location = new System.Drawing.Point(0, 0);
            this.lnkLblMain.Name = "lnkLblMain";
            this.lnkLblMain.Size = new System.Drawing.Size(60, 13);
            this.lnkLblMain.TabIndex = 0;
            this.lnkLblMain.TabStop = true;
            this.lnkLblMain.Text = "ERROR";
            this.lnkLblMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkLblMain.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblMain_LinkClicked);
            // 
            // LinkMultiGenericEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lnkLblMain);
            this.Name = "LinkMultiGenericEditor";
            this.Size = new System.Drawing.Size(60, 13);
            this.ResumeLayout(false);
        }

    }
}
