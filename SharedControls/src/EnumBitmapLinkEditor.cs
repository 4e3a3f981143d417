using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SharedControls
{
    /// <summary>
    /// A link showing the names of the bits set in a [Flags] value; clicking it drops down an
    /// EnumBitmapControl (EditorWidth wide) to change them.
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class EnumBitmapLinkEditor : LinkLabel
    {
        private readonly EnumBitmapControl editor;
        private ToolStripDropDown dropDown;

        [Category("Action"), Description("Called whenever the value changes.")]
        public event EventHandler ValueChanged;

        [Category("Action"), Description("Called for each bit to get its display name.")]
        public event EnumBitmapNameEventHandler NameRequested;

        public EnumBitmapLinkEditor()
        {
            EditorWidth = 200;
            editor = new EnumBitmapControl();
            editor.NameRequested += (s, e) => OnNameRequested(e);
            editor.ValueChanged += (s, e) =>
            {
                UpdateText();
                OnValueChanged(e);
            };
            UpdateText();
        }

        [Category("Layout"), DefaultValue(200)]
        public int EditorWidth { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Type EnumType
        {
            get { return editor.EnumType; }
            set
            {
                editor.EnumType = value;
                editor.Populate();
                UpdateText();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get { return editor.Value; }
            set { editor.Value = value; UpdateText(); }
        }

        protected virtual void OnNameRequested(EnumBitmapNameEventArgs e)
        {
            if (NameRequested != null)
                NameRequested(this, e);
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            ShowEditor();
        }

        /// <summary>
        /// Drops the bit editor down below the link.
        /// </summary>
        public void ShowEditor()
        {
            if (editor.EnumType == null)
                return;
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDown() { Padding = Padding.Empty };
                ToolStripControlHost host = new ToolStripControlHost(editor) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false };
                dropDown.Items.Add(host);
            }
            int boxes = editor.Controls.Count > 0 ? editor.Controls[0].Controls.Count : 0;
            Size size = new Size(EditorWidth, Math.Max(24, Math.Min(300, boxes * 24 + 6)));
            editor.Size = size;
            dropDown.Items[0].Size = size;
            dropDown.Show(this, new Point(0, Height));
        }

        private void UpdateText()
        {
            if (editor == null)
                return;
            object value = editor.Value;
            string text = "(none)";
            if (value != null && editor.EnumType != null)
            {
                ulong bits = EnumBitmapControl.ToBits(value);
                string[] names = Enum.GetValues(editor.EnumType).Cast<object>()
                    .Where(m => { ulong b = EnumBitmapControl.ToBits(m); return b != 0 && (b & (b - 1)) == 0 && (bits & b) != 0; })
                    .Distinct()
                    .Select(m => { EnumBitmapNameEventArgs e = new EnumBitmapNameEventArgs(m); OnNameRequested(e); return e.DisplayName; })
                    .ToArray();
                if (names.Length > 0)
                    text = string.Join(", ", names);
            }
            Text = text;
        }
    }
}
