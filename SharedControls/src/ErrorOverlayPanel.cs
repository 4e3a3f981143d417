using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SharedControls
{
    [DefaultEvent("HideSignaled")]
    public partial class ErrorOverlayPanel : UserControl
    {
        /// <summary>
        /// Raised when the user clicks the "Hide" button.
        /// </summary>
        [Category("Behavior")]
        public event EventHandler HideSignaled;

        /// <summary>
        /// Gets or sets a custom title for the overlay. It should indicate that an error occured.
        /// </summary>
        [Category("Display"), DefaultValue("")]
        public string TitleLabel
        {
            get
            {
                return lblOverlayTitle.Text;
            }
            set
            {
                lblOverlayTitle.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets a custom type field for the overlay. It should display the type of exception thrown.
        /// </summary>
        [Category("Display"), DefaultValue("")]
        public string TypeLabel
        {
            get
            {
                return lblOverlayType.Text;
            }
            set
            {
                lblOverlayType.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets a label to display the stack trace. This should be multiline.
        /// </summary>
        [Category("Display"), DefaultValue("")]
        public string StackLabel
        {
            get
            {
                return lblOverlayStack.Text;
            }
            set
            {
                lblOverlayStack.Text = value;
            }
        }

        /// <summary>
        /// Creates a new ErrorOverlayPanel.
        /// </summary>
        public ErrorOverlayPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the title, type, and stack fields for a particular exception.
        /// </summary>
        /// <param name="ex">The exception to display.</param>
        public void SetDisplay(Exception ex)
        {
            // ex must not be null. StackTrace is null for an exception that was never thrown,
            // which leaves the stack label empty.
            this.TitleLabel = ex.Message;
            // Shows only the short type name in parentheses, for example
            // "(InvalidOperationException)".
            this.TypeLabel = String.Format("({0})", ex.GetType().Name);
            this.StackLabel = ex.StackTrace;
        }

        /// <summary>
        /// Called when the user has signalled the form to close.
        /// </summary>
        /// <param name="e">EventArgs.Empty</param>
        protected void OnHideSignaled(EventArgs e)
        {
            if (HideSignaled != null)
                HideSignaled(this, e);
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            OnHideSignaled(EventArgs.Empty);
        }

        /// <summary>
        /// The button is anchored Bottom|Left, which keeps its vertical place but not horizontal
        /// centering. With width 400 and a 75-wide button, Left is 162, matching the designer
        /// layout.
        /// </summary>
        private void pnlOverlay_SizeChanged(object sender, EventArgs e)
        {
            // Center horizontally

            btnHide.Left = (this.Width - btnHide.Width) / 2;
        }

    }
}
