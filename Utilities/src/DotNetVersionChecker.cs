using System.Windows.Forms;
using Microsoft.Win32;

namespace Utilities {
    /// <summary>
    /// Helper methods to deal with installed .NET framework versions.
    /// </summary>
    public static class DotNetVersionChecker {
        /// <summary>
        /// Checks to see if .NET Version 3.5 with Service Pack 1 is installed.
        /// </summary>
        public static bool HasDotNet35SP1 {
            get {
                // Any missing key along the chain throws from the next OpenSubKey call; the catch
                // turns that into false.
                try {
                    // The following registry path is for the official install of .Net Version 3.5.
                    RegistryKey RootKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE").OpenSubKey(@"Microsoft").OpenSubKey(@"NET Framework Setup").OpenSubKey(@"NDP").OpenSubKey(@"v3.5");

                    // If the installed version is 3.5.30729.01, then Service Pack 1 has been installed.
                    if (object.Equals(RootKey.GetValue(@"Version"), @"3.5.30729.01")) return true;

                    // If SP1 is already installed, this registry value will be present.
                    if (object.Equals(RootKey.GetValue(@"SP"), 1)) return true;
                } catch {
                    // If the registry key can't be read the version is not installed.
                }
                // Reached when the key exists but neither value matches, or when reading failed.
                return false;
            }
        }

        /// <summary>
        /// Checks to see if .NET Version 3.5 with Service Pack 1 is installed. If it's not, prompt the user with a message and return the result.
        /// </summary>
        /// <returns>True if .NET Version 3.5 with Service Pack 1 is installed</returns>
        public static bool CheckForLatestVersionWithDisplay() {
            // Shows the message only when the check fails, so callers should not display their own
            // warning as well.
            if (HasDotNet35SP1) return true;
            // If SP1 for .NET 3.5 is not installed, show an error message and return.
            MessageBox.Show("You must have Microsoft .NET Framework 3.5 Service Pack 1 installed to run this program.\nPlease download an update from Microsoft.", @".NET Framework Missing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // The caller decides whether to exit; this method only warns.
            return false;
        }
    }
}
