using System;
using System.Windows.Forms;
using PcHostGui.Templates;

namespace PcHostGui
{
    /// <summary>
    /// Start of the program: loads settings.ini and the user data, opens the main window (which
    /// connects to the OLTs of the settings) and saves the user data at exit.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Init();

            using (MainForm form = new MainForm())
            {
                Application.Run(form);
            }

            UserData.Current.Save();
        }

        /// <summary>
        /// Loads the settings and user data and hands the settings the templates read to them.
        /// </summary>
        public static void Init()
        {
            Settings.Init();
            UserData.Init();
            ApplyTemplateSettings();
        }

        /// <summary>
        /// Copies the Force*Onu debug settings into the templates.
        /// </summary>
        public static void ApplyTemplateSettings()
        {
            TemplateSettings.ForceTelbezoModeOnu = Settings.Current.ForceTelbezoOnu;
            TemplateSettings.ForceKtModeOnu = Settings.Current.ForceKtOnu;
            TemplateSettings.ForceVelbenexModeOnu = Settings.Current.ForceVelbenexOnu;
            TemplateSettings.ForceLorretorModeOnu = Settings.Current.ForceLorretorOnu;
        }
    }
}
