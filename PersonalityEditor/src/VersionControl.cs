using System;
using System.IO;
using System.Reflection;

namespace PersonalityEditor
{
    /// <summary>
    /// Build version and build date shown in the About box: the assembly version and the time the
    /// executable was written.
    /// </summary>
    public static class VersionControl
    {
        public static string Version
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public static DateTime Date
        {
            get { return File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location); }
        }
    }
}
