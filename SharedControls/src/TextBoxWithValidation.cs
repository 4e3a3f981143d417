/*
 * A text box that keeps only text accepted by a Validator predicate. A null validator accepts
 * everything. Text set from code is checked at once, and rejected values are dropped. Typed text
 * is checked when the box is validated, when Enter is pressed or when Text is read. Invalid typed
 * text is then replaced with the last accepted value. TextChanged is raised only when a value is
 * accepted or rolled back, not on each keystroke.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace SharedControls
{
    public class TextBoxWithValidation : TextBox
    {
        /// <summary>
        /// The last text that passed validation, which is restored when typed text fails.
        /// </summary>
        private string lastKnownGoodValue = "";
        private Predicate<string> validator;

        /// <summary>
        /// This is nonzero while this class is writing base.Text itself, so the getter does not
        /// sync in the middle of a write.
        /// </summary>
        private int textSettingCount;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Predicate<string> Validator
        {
            get { return validator; }
            set { validator = value; }
        }

        [Category("Value"), Description("The text present in the input box")]
        public override string Text
        {
            get
            {
                if (textSettingCount == 0)
                    SyncValues();
                return base.Text;
            }
            set
            {
                Interlocked.Increment(ref textSettingCount);
                // Rejected values are ignored, so the box keeps its current text.
                if (ValidateString(value))
                {
                    base.Text = value;
                    lastKnownGoodValue = value;
                    // The event is raised through the base class because this class's own
                    // OnTextChanged override does nothing.
                    base.OnTextChanged(EventArgs.Empty);
                }
                Interlocked.Decrement(ref textSettingCount);
            }
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            SyncValues();
        }

        private void SyncValues()
        {
            string baseString = base.Text;
            if (baseString != lastKnownGoodValue)
            {
                if (ValidateString(baseString))
                {
                    lastKnownGoodValue = baseString;
                    base.OnTextChanged(EventArgs.Empty);
                }
                else
                {
                    // Typed text that fails is replaced with the last accepted value.
                    Interlocked.Increment(ref textSettingCount);
                    base.Text = lastKnownGoodValue;
                    base.OnTextChanged(EventArgs.Empty);
                    Interlocked.Decrement(ref textSettingCount);
                }
            }
        }

        private bool ValidateString(string str)
        {
            if (validator != null)
                return validator(str);

            return true;
        }

        /// <summary>
        /// Suppresses the TextChanged event that each keystroke would raise.
        /// </summary>
        protected override void OnTextChanged(EventArgs e) { }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Enter commits the typed text and is marked handled, so the text box does not process
            // it further.
            if (e.KeyChar == '\r')
            {
                SyncValues();
                e.Handled = true;
            }
            else
            {
                base.OnKeyPress(e);
            }
        }
    }
}
