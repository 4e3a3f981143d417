/*
 * Starts the WPF application only after two prerequisite checks pass: a .NET version check and a
 * packet-capture probe. If device enumeration throws, the probe offers to run an installer from
 * the application folder. When either check fails, Shutdown is called before base.OnStartup.
 * Otherwise it registers the .plb extension and stores the command-line arguments in Properties.
 */
using System.Windows;
using Tamir.IPLib;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Utilities;
using System.Windows.Controls;

namespace PlaybackEditor
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        static bool TestForPCap()
        {
            try
            {
                // Any exception here is taken to mean the capture library is missing.
                Tamir.IPLib.SharpPcap.GetAllDevices();
                return true;
            }
            catch
            {
                var dlg = new DialogPCap();
                // Declining the dialog ends startup without running the installer.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                try
                {
                    var process = Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WinPcap_4_0_2.exe"));
                    // Startup blocks until the installer exits; only exit code zero counts as
                    // success.
                    process.WaitForExit();

                    return process.ExitCode == 0;
                }
                catch
                {
                    return false;
                }
            }
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            // Shutting down before base.OnStartup means the main window is never created.
            if (!DotNetVersionChecker.CheckForLatestVersionWithDisplay())
            {
                Shutdown();
                return;
            }

            if (!TestForPCap())
            {
                Shutdown();
                return;
            }

            util.AssociateFileTypes("Ixnedex Playback Editor", new[] { ".plb" });
            Properties[CommandLineArgs] = e.Args;

            base.OnStartup(e);
        }

        /// <summary>
        /// A unique object used as the Properties key; readers must use this same reference.
        /// </summary>
        internal static object CommandLineArgs = new object();
    }
}
