using System;
using System.Diagnostics;

namespace Utilities
{
    /// <summary>
    /// A class implementing static methods for executing programs
    /// </summary>
    public static class ProgramLauncher
    {
        /// <summary>
        /// Launch an application with no wait
        /// </summary>
        /// <param name="ProgramToRun">The full path to the application</param>
        public static void LaunchApplicationNoWait(string ProgramToRun)
        {
            LaunchApplicationNoWait(ProgramToRun, "");
        }

        /// <summary>
        /// Launch an application with no wait
        /// </summary>
        /// <param name="ProgramToRun">The full path to the application</param>
        /// <param name="args">the commandline arguments to pass to the application</param>
        public static void LaunchApplicationNoWait(string ProgramToRun, string args)
        {
            // No redirection or waiting; the started Process is not kept, so the caller cannot
            // observe exit or output.
            ProcessStartInfo info2 = new ProcessStartInfo() { FileName = ProgramToRun, Arguments = args, CreateNoWindow = true, UseShellExecute = false };
            System.Diagnostics.Process.Start(info2);
        }

        /// <summary>
        /// Launches an application
        /// </summary>
        /// <param name="ProgramToRun">The full path to the application</param>
        /// <param name="RedirectOutput">True to also pass the captured console output to the Output delegate, false to only return it</param>
        /// <param name="Output">The delegate to use to accept the programs output</param>
        /// <param name="maxSecondsToWait">The amount of time to wait for 'ProgramToRun' to complete before throwing an exception</param>
        /// <returns>The full console output of the program</returns>
        public static string LaunchApplication(string ProgramToRun, bool RedirectOutput, StringSender Output, int maxSecondsToWait)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = ProgramToRun;
            info.CreateNoWindow = true;
            info.RedirectStandardOutput = true;
            info.UseShellExecute = false;
            Process p = Process.Start(info);
            System.Threading.Tasks.Task<string> outputTask = p.StandardOutput.ReadToEndAsync();
            int i;
            // Polls once per second, so the wait is rounded up to whole seconds and a quick
            // program still costs up to one second. A zero or negative limit skips the loop
            // entirely.
            for (i = 0; i < maxSecondsToWait && !p.HasExited; i++)
            {
                System.Threading.Thread.Sleep(1000);
            }
            // The counter reaches the limit only when the loop ran out of time; a program that
            // exits during the last sleep still counts as timed out. With a limit of zero, i is 0
            // and the program is killed at once.
            if (i == maxSecondsToWait)
            {
                p.Kill();
                throw new Exception(ProgramToRun + " failed to exit in " + maxSecondsToWait + " seconds");
            }
            string s = "";
            // Output is read while the program runs, so a full pipe buffer does not block it.
            System.IO.StreamReader reader = p.StandardOutput;
            s = outputTask.Result;
            // Output is invoked without a null check, so passing true with a null delegate throws
            // after the program has finished.
            if (RedirectOutput)
                Output(s);
            return s;
        }

        /// <summary>
        /// Launches an application
        /// </summary>
        /// <param name="ProgramToRun">The full path to the application</param>
        /// <param name="RedirectOutput">True to also pass the captured console output to the Output delegate, false to only return it</param>
        /// <param name="Output">The delegate to use to accept the program's output</param>
        /// <returns>The full console output of the program</returns>
        public static string LaunchApplication(string ProgramToRun, bool RedirectOutput, StringSender Output)
        {
            // Sixty seconds is the default limit for this overload.
            return LaunchApplication(ProgramToRun, RedirectOutput, Output, 60);
        }

        /// <summary>
        /// Launches an application
        /// </summary>
        /// <param name="ProgramToRun">The full path to the application</param>
        /// <param name="arguments">The commands line arguments</param>
        /// <param name="RedirectOutput">True to also pass the captured console output to the Output delegate, false to only return it</param>
        /// <param name="Output">The delegate to use to accept the program's output</param>
        /// <param name="maxSecondsToWait">The amount of time to wait for 'ProgramToRun' to complete before throwing an exception</param>
        /// <returns>The full console output of the program</returns>
        public static string LaunchApplication(string ProgramToRun, string arguments, bool RedirectOutput, StringSender Output, int maxSecondsToWait)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = ProgramToRun;
            info.Arguments = arguments;
            // Unlike the overload without arguments, this one lets the program open a console
            // window.
            info.CreateNoWindow = false;
            info.RedirectStandardOutput = true;
            info.UseShellExecute = false;
            Process p = Process.Start(info);
            System.Threading.Tasks.Task<string> outputTask = p.StandardOutput.ReadToEndAsync();
            int i;
            for (i = 0; i < maxSecondsToWait && !p.HasExited; i++)
            {
                System.Threading.Thread.Sleep(1000);
            }
            if (i == maxSecondsToWait)
            {
                p.Kill();
                throw new Exception(ProgramToRun + " failed to exit in " + maxSecondsToWait + " seconds");
            }
            string s = "";
            System.IO.StreamReader reader = p.StandardOutput;
            s = outputTask.Result;
            // Here a null delegate is tolerated, unlike the overload without arguments.
            if (RedirectOutput && Output != null)
              Output(s);
            return s;
        }

        /// <summary>
        /// Launches an application
        /// </summary>
        /// <param name="ProgramToRun">The full path to the application</param>
        /// <param name="arguments">The commands line arguments</param>
        /// <param name="RedirectOutput">True to also pass the captured console output to the Output delegate, false to only return it</param>
        /// <param name="Output">The delegate to use to accept the program's output</param>
        /// <returns>The full console output of the program</returns>
        public static string LaunchApplication(string ProgramToRun, string arguments,  bool RedirectOutput, StringSender Output)
        {
            // Sixty seconds is the default limit here too.
            return LaunchApplication(ProgramToRun, arguments, RedirectOutput, Output, 60);
        }
    }
}
