using System;
using System.Drawing;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// A TextBox that shows its Label in grey while it is empty and not focused. Text stays empty
    /// while the label shows.
    /// </summary>
    public class SelfLabelTextBox : TextBox
    {
        private string label = "";
        private bool showingLabel;
        private Color textColor;

        public SelfLabelTextBox()
        {
            textColor = ForeColor;
            ShowLabel();
        }

        public string Label
        {
            get { return label; }
            set
            {
                label = value ?? "";
                if (showingLabel)
                {
                    showingLabel = false;
                    ShowLabel();
                }
                else if (base.Text.Length == 0 && !Focused)
                {
                    ShowLabel();
                }
            }
        }

        public override string Text
        {
            get { return showingLabel ? "" : base.Text; }
            set
            {
                if (showingLabel)
                    HideLabel();
                base.Text = value;
                if (string.IsNullOrEmpty(value) && !Focused)
                    ShowLabel();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Swapping the label in or out is not a change of the user's text.
            if (!swapping)
                base.OnTextChanged(e);
        }

        private bool swapping;

        private void ShowLabel()
        {
            if (showingLabel || label.Length == 0 || base.Text.Length != 0)
                return;
            swapping = true;
            showingLabel = true;
            base.ForeColor = SystemColors.GrayText;
            base.Text = label;
            swapping = false;
        }

        private void HideLabel()
        {
            if (!showingLabel)
                return;
            swapping = true;
            showingLabel = false;
            base.Text = "";
            base.ForeColor = textColor;
            swapping = false;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            HideLabel();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            ShowLabel();
        }
    }
}
