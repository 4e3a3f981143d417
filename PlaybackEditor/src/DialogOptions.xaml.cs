/*
 * Options dialog that copies three stored settings into bindable properties when it opens; OK
 * writes them back, saves them and closes the dialog with a true result.
 */
using System.Windows;
using System.Windows.Controls;

namespace PlaybackEditor
{
    public partial class DialogOptions : Window
    {
        public decimal Offset { get; set; }
        public bool CaptureInNew { get; set; }
        public double WaitForResponses { get; set; }

        public DialogOptions()
        {
            InitializeComponent();

            Offset = Settings.DefaultOffset;
            CaptureInNew = Settings.CaptureInNewTab;
            WaitForResponses = Settings.WaitForResponsesTime;
            // Binding to the window itself lets the XAML controls edit the three properties
            // directly.
            DataContext = this;
        }

        private void OkClick(object sender, RoutedEventArgs e)
        {
            Settings.DefaultOffset = Offset;
            Settings.CaptureInNewTab = CaptureInNew;
            Settings.WaitForResponsesTime = WaitForResponses;
            Settings.Save();

            DialogResult = true;
        }
    }
}
