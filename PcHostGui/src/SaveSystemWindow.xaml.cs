/*
 * Dialog that collects export settings and then starts the export. It gathers a revert/save mode
 * from three radio buttons, a target file, and the chkIncludeOnus and chkIncludeDomains flags. It
 * passes them to SystemSaverProgressWindow.GetExporter and shows the window that call returns. The
 * target path is kept between sessions through the shared Settings: it is read when the window is
 * built and written whenever it closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.IO;

namespace PcHostGui
{
    /// <summary>
    /// Interaction logic for SaveSystemWindow.xaml
    /// </summary>
    public partial class SaveSystemWindow : Window
    {
        public StateManager StateManager { get; private set; }

        public SystemSaverExportMode ExportMode
        {
            get
            {
                // IsChecked is a nullable bool, hence the comparison with true; if no button is
                // checked the getter throws NotSupportedException.
                if (radioRevertAllSaveAll.IsChecked == true)
                    return SystemSaverExportMode.RevertAllSaveAll;
                else if (radioRevertDirtySaveAll.IsChecked == true)
                    return SystemSaverExportMode.RevertDirtySaveAll;
                else if (radioRevertNoneSaveChanged.IsChecked == true)
                    return SystemSaverExportMode.RevertNoneSaveChanged;
                else
                    throw new NotSupportedException();
            }
            set
            {
                switch (value)
                {
                    case SystemSaverExportMode.RevertAllSaveAll: radioRevertAllSaveAll.IsChecked = true; break;
                    case SystemSaverExportMode.RevertDirtySaveAll: radioRevertDirtySaveAll.IsChecked = true; break;
                    case SystemSaverExportMode.RevertNoneSaveChanged: radioRevertNoneSaveChanged.IsChecked = true; break;
                    default: throw new NotSupportedException();
                }
            }
        }

        public SaveSystemWindow(StateManager stateManager)
        {
            StateManager = stateManager;
            // The text box exists only after InitializeComponent, so the remembered path must be
            // set afterwards.
            InitializeComponent();
            txtFile.Text = GetLastFile();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // Runs on every close, Cancel included, so a typed path is remembered even when
            // nothing is exported.
            SetLastFile(txtFile.Text);
        }

        void ExportClick(object sender, RoutedEventArgs e)
        {
            // Closing first stores the path through OnClosing; the controls read on the next line
            // still hold their values.
            this.Close();
            // IsChecked.Value throws if a checkbox is in its null (indeterminate) state.
            var window = SystemSaverProgressWindow.GetExporter(this.StateManager, this.ExportMode, this.txtFile.Text, this.chkIncludeOnus.IsChecked.Value, this.chkIncludeDomains.IsChecked.Value);
            window.Show();
        }

        void CancelClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        void BrowseClick(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.SaveFileDialog();
            dialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            // The dialog opens on the current path, and only a confirmed choice replaces it.
            dialog.FileName = this.txtFile.Text;
            if (dialog.ShowDialog() == true)
                txtFile.Text = dialog.FileName;
        }

        internal static string GetLastFile()
        {
            var fn = Settings.Current.GetGenericParameter("LastSavedSystemFilename");
            // With no stored setting, the default is system.xml next to the executable.
            if (fn == null)
                fn = System.IO.Path.Combine(Utilities.FileFinder.ExecutablePath.DirectoryName, "system.xml");
            return fn;
        }

        internal static void SetLastFile(string filename)
        {
            Settings.Current.SetGenericParameter("LastSavedSystemFilename", filename);
            // Writes the settings out at once, not only at shutdown.
            Settings.Current.Save();
        }
    }
}
