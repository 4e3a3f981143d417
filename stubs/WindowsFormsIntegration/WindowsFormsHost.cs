// Test-only stand-in for WindowsFormsIntegration (Mono has no WPF): the one member PlaybackEditor calls.
namespace System.Windows.Forms.Integration
{
    /// <summary>
    /// Holds a WinForms control for a WPF window; here it only keeps the control.
    /// </summary>
    public class WindowsFormsHost
    {
        public Control Child { get; set; }
    }
}
