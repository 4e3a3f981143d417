using System.Windows.Forms;

namespace PersonalityEditor
{
    //Constants describing files this program uses.
    public static class Constants
    {
        #region Personality Constants

        public const string PrefsFilename = "PersEditorPrefs.ini";

        //Personality Profile extension
        public const string ProfileExtension = ".tkp";

        public const string ReservedFieldDescription =
            "Reserved: Not used (always 0).";

        /// <summary>
        /// Resolved from the running executable's folder, not the working directory, so the manual
        /// must ship in a doc subfolder beside the exe.
        /// </summary>
        public static readonly
            string ManualFilePath = Application.StartupPath + "\\doc\\PersEditor_Manual.pdf";

        public static string GetFileFilter()
        {
            // The "*.tkp" patterns repeat ProfileExtension as literal text, so changing the
            // extension means editing this filter too.
            return "Personality Profiles (*.tkp)|*.tkp|All Files (*.*)|*.*";
        }

        #endregion
        #region CLI Options

        public const string CliBeginTransferString = "binary transfer";
        /// <summary>
        /// Terminal output containing any of these words counts as a successful upload.
        /// </summary>
        public static readonly string[] CliSuccessStrings = new[] {
            "saving", "successful", "succeeded", "copying"
        };
        //CLI prompt
        public static readonly string CliPromptString = "/>";

        #endregion
        #region Assembly Info Consts

        //Although not class-specific values, these consts let us see what
        // the Assembly name and EXE name is through Intellisense.
        //Otherwise they would be buried away in the project options.

        public const string AssemblyName = "tkPersEditor";
        /// <summary>
        /// Derived from AssemblyName, so it stays "tkPersEditor.exe" only while the project's
        /// assembly name matches.
        /// </summary>
        public const string ExeName = AssemblyName + ".exe";

        #endregion
    }
}
