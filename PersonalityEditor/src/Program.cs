using System;
using System.Windows.Forms;

namespace PersonalityEditor
{
    static class Program
    {
        /// <summary>
        /// With arguments (other than a single profile to open) the command-line front end runs
        /// and its CmdError is the exit code; otherwise the editor window opens.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length > 1 || (args.Length == 1 && !args[0].EndsWith(Constants.ProfileExtension, StringComparison.OrdinalIgnoreCase)))
                return (int)Cmd.CmdMain(args);

            Application.EnableVisualStyles();
            Application.Run(new FormPrimary(args.Length == 1 ? args[0] : null));
            return 0;
        }
    }
}
