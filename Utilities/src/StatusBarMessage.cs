using System.ComponentModel;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Designer component naming the status bar (and optionally the panel of it) that a form
    /// shows its messages on.
    /// </summary>
    public class StatusBarMessage : Component
    {
        public StatusBar StatusBar { get; set; }

        /// <summary>
        /// Null: messages go to the status bar's own text.
        /// </summary>
        public StatusBarPanel StatusBarPanel { get; set; }
    }
}
