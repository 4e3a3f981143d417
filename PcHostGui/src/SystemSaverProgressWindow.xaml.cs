/*
 * A WPF window that runs a single SystemSaver export or import of one file on a background thread
 * and shows its progress. The factory methods decide the direction: an exporter has an ExportMode
 * and an importer has none. Loading the window starts the worker. Progress events are marshalled
 * to the UI thread and drive two progress bars and a text log. User attempts to close the window
 * are cancelled until the worker sets isFinished, and the worker then closes the window itself.
 */
using System;
using System.Linq;
using System.Windows;
using System.Threading;

namespace PcHostGui
{
    /// <summary>
    /// A progress window that imports or exports from a SystemSaver.
    /// Automatically spawns a SystemSaver thread
    /// </summary>
    public partial class SystemSaverProgressWindow : Window
    {
        public StateManager StateManager { get; private set; }
        public SystemSaverExportMode? ExportMode { get; private set; }
        public string Filename { get; private set; }
        public bool IncludeOnus { get; private set; }
        public bool IncludeDomains { get; private set; }

        public static SystemSaverProgressWindow GetExporter(StateManager stateManager, SystemSaverExportMode exportMode,
            string filename, bool includeOnus, bool includeDomains)
        {
            return new SystemSaverProgressWindow(stateManager, exportMode, filename, includeOnus, includeDomains);
        }
        public static SystemSaverProgressWindow GetImporter(StateManager stateManager, string filename,
            bool includeOnus, bool includeDomains)
        {
            return new SystemSaverProgressWindow(stateManager, null, filename, includeOnus, includeDomains);
        }

        public bool IsExporter { get { return ExportMode.HasValue; } }
        public bool IsImporter { get { return !IsExporter; } }

        private SystemSaverProgressWindow(StateManager stateManager, SystemSaverExportMode? exportMode,
            string filename, bool includeOnus, bool includeDomains)
        {
            this.StateManager = stateManager;
            this.ExportMode = exportMode;
            this.Filename = filename;
            this.IncludeOnus = includeOnus;
            this.IncludeDomains = includeDomains;

            InitializeComponent();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // Cancels every close request made while the worker is running, including one from the
            // title bar.
            if (!isFinished)
            {
                e.Cancel = true;
            }
        }

        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            SpawnThread();
        }

        private bool isFinished = false;
        private void SpawnThread()
        {
            Thread thread = new Thread(ThreadMain);
            thread.Name = "Save System";
            // As a background thread, it does not keep the process alive if the application exits
            // while it is running.
            thread.IsBackground = true;
            thread.Start();
        }
        private void ThreadMain()
        {
            SystemSaver saver = new SystemSaver(this.StateManager);
            saver.IncludeOnus = this.IncludeOnus;
            saver.IncludeDomains = this.IncludeDomains;
            saver.ProgressReady += new SystemSaverProgressEventHandler(SaverProgressReady);

            try
            {
                if (IsExporter)
                {
                    saver.ExportNetworkConfig(Filename, ExportMode.Value);
                }
                else
                {
                    saver.ImportNetworkConfig(Filename);
                }
            }
            catch (Exception ex)
            {
                // Invoke blocks the worker until the error dialog is dismissed, and the window
                // closes afterwards.
                this.Dispatcher.Invoke(new Action<Exception>(e => Utilities.ExceptionDialog.ShowDialog(e)), ex);
            }

            // Set before Close is dispatched, so OnClosing lets this close through.
            isFinished = true;

            this.Dispatcher.Invoke(new Action(this.Close));
        }

        private void SaverProgressReady(object sender, SystemSaverProgressEventArgs e)
        {
            // Invoke is synchronous, so the saver waits for each UI update before it carries on.
            this.Dispatcher.Invoke(new Action<SystemSaverProgressEventArgs>(ProcessProgress), e);
        }
        private void ProcessProgress(SystemSaverProgressEventArgs e)
        {
            pbOverall.Minimum = 0;
            // The maximum is count minus one, so the last index fills the bar. For example, with
            // 15 devices, index 14 reaches the end, and with 2 operations, index 1 does.
            pbOverall.Maximum = e.DeviceCount - 1;
            pbOverall.Value = e.CurrentDeviceIndex;

            pbDevice.Minimum = 0;
            pbDevice.Maximum = e.OperationCount - 1;
            pbDevice.Value = e.CurrentOperationIndex;

            // A newline is added only between messages, so the log does not start with a blank
            // line.
            if (!string.IsNullOrEmpty(txtLog.Text))
            {
                txtLog.AppendText(Environment.NewLine);
            }
            txtLog.AppendText(e.Message);
            txtLog.ScrollToEnd();
        }
    }
}
