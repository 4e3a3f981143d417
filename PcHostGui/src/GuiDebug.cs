using System;

namespace PcHostGui
{
    /// <summary>
    /// Debug lines of the program: written to the debug output and shown in the main window's
    /// console (LineWritten).
    /// </summary>
    public static class GuiDebug
    {
        public static event EventHandler<LogEventArgs> LineWritten;

        public static void WriteLine(string format, params object[] args)
        {
            string line = args.Length == 0 ? format : string.Format(format, args);
            System.Diagnostics.Debug.WriteLine(line);

            var handler = LineWritten;
            if (handler != null)
                handler(null, new LogEventArgs(line));
        }
    }
}
