/*
 * Spell checks text through an aspell child process driven over its standard input and output in
 * pipe mode (-a). Init starts that one static process, with data, dictionary, personal word list
 * and replacement paths under the application's Aspell folder. If the executable is missing, Init
 * sets a flag that makes later calls do nothing. Check splits text into lines and sends each one
 * to the process, then turns the reply lines into Result objects with offsets into the whole text.
 * Init must run before AddToDictionary, IgnoreForSession or Check, which all write to the
 * process's input.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PersonalityEditor
{
    public class SpellChecker
    {
        public static readonly string ASPELL_DIR = Path.Combine(Application.StartupPath, "Aspell");
        public static readonly string ASPELL_EXE = Path.Combine(
            ASPELL_DIR, "aspell.exe");
        public static readonly string ASPELL_DICT = Path.Combine(
            ASPELL_DIR, "dict");
        public static readonly string ASPELL_DATA = Path.Combine(
            ASPELL_DIR, "data");

        public static readonly string ASPELL_LOCAL_WORDLIST = Path.Combine(
            ASPELL_DIR, "local_wordlist.pws");
        public static readonly string ASPELL_LOCAL_REPLACEMENTS = Path.Combine(
            ASPELL_DIR, "local_replacements.pws");

        public const int MAX_SUGGESTIONS = 5;

        private static Process _aspell = null;
        private static bool _skipAllOps = false;

        /// <summary>
        /// One misspelling: Start is an offset into the text passed to Check, and Suggestions holds
        /// at most MAX_SUGGESTIONS entries.
        /// </summary>
        public class Result
        {
            private int _start;
            private string _orig;
            private string[] _suggestions;

            public Result(int start, string original, string[] suggestions)
            {
                _start = start;
                _orig = original;
                _suggestions = suggestions;
            }

            public int Start
            {
                get { return _start; }
            }

            public string Original
            {
                get { return _orig; }
            }

            public string[] Suggestions
            {
                get { return _suggestions; }
            }
        }

        public static bool LoadedProperly
        {
            get { return !_skipAllOps && _aspell != null; }
        }

        /// <summary>
        /// Repeated calls do nothing once the process exists. A missing executable disables every
        /// operation for the rest of the run.
        /// </summary>
        public static void Init()
        {
            if (_skipAllOps || _aspell != null)
                return;

            if (!File.Exists(ASPELL_EXE))
            {
                _skipAllOps = true;
                return;
            }

            _aspell = new Process();
            _aspell.StartInfo.FileName = ASPELL_EXE;
            _aspell.StartInfo.CreateNoWindow = true;
            _aspell.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            _aspell.StartInfo.Arguments = "--data-dir=\"" + ASPELL_DATA +
                "\" --dict-dir=\"" + ASPELL_DICT + "\" --personal=\"" +
                ASPELL_LOCAL_WORDLIST + "\" --repl=\"" +
                ASPELL_LOCAL_REPLACEMENTS + "\" -a";
            _aspell.StartInfo.RedirectStandardInput = true;
            _aspell.StartInfo.RedirectStandardOutput = true;
            _aspell.StartInfo.RedirectStandardError = true;
            _aspell.StartInfo.UseShellExecute = false;
            _aspell.Start();
            // "!" switches aspell to terse mode, in which correctly spelled words produce no reply
            // lines.
            _aspell.StandardInput.WriteLine("!");
        }

        public static void Destroy()
        {
            if (_skipAllOps || _aspell == null)
                return;

            _aspell.StandardInput.Close();
            // Closing the input lets aspell finish; if it has not exited within a second it is
            // killed.
            if (!_aspell.WaitForExit(1000))
            {
                _aspell.Kill();
            }
        }

        public static void AddToDictionary(string word)
        {
            if (_skipAllOps)
                return;
            // "*word" adds the word to the personal word list and "#" saves that list to its file.
            _aspell.StandardInput.WriteLine("*{0}", word);
            _aspell.StandardInput.WriteLine("#", word);
        }

        public static void IgnoreForSession(string word)
        {
            if (_skipAllOps)
                return;
            // "@word" accepts the word only for the lifetime of this process.
            _aspell.StandardInput.WriteLine("@{0}", word);
        }

        private static ArrayList ResultsForLine(string line, int lineStart)
        {
            ArrayList results = new ArrayList();
            // The "^" prefix makes aspell check the line as text even when it starts with a
            // command character. The reply ends at a blank line.
            _aspell.StandardInput.WriteLine("^{0}", line);
            string val;
            while ((val = _aspell.StandardOutput.ReadLine()) != null)
            {
                if (val == "")
                {
                    break;
                }

                string[] parts = val.Split(' ');

                // Keeps at most MAX_SUGGESTIONS entries from the comma-separated list after ": ".
                // The reported offset minus one is added to lineStart; for example, lineStart 10
                // and offset 4 give 13.
                if (parts[0] == "&")
                {
                    // ex: & orig 3 30: sug1, sug2, sug3

                    int suggestions = int.Parse(parts[2]);

                    if (suggestions > MAX_SUGGESTIONS)
                        suggestions = MAX_SUGGESTIONS;

                    string[] sugs = new string[suggestions];
                    string[] sugList = val.Substring(val.IndexOf(": ") + 2).Split(
                        new string[] { ", " }, StringSplitOptions.None);

                    for (int i = 0; i < suggestions; i++)
                    {
                        sugs[i] = sugList[i];
                    }

                    results.Add(new Result(
                        lineStart + int.Parse(parts[3].Trim(':')) - 1,
                        parts[1],
                        sugs
                        ));
                }
                else if (parts[0] == "#")
                {
                    // ex: # waord 14

                    results.Add(new Result(
                        lineStart + int.Parse(parts[2]) - 1,
                        parts[1],
                        new string[0]
                        ));
                }
            }

            return results;
        }

        public static Result[] Check(string txt)
        {
            if (_skipAllOps)
                return new Result[0];

            ArrayList results = new ArrayList();
            StringBuilder curline = new StringBuilder();

            for (int i = 0; i < txt.Length; ++i)
            {
                // Both '\r' and '\n' end a line, so "\r\n" yields an empty line, which is skipped.
                // The start passed along is i - curline.Length, the index of the line's first
                // character; for example, "ab\ncd" gives starts 0 and 3.
                if (txt[i] == '\n' || txt[i] == '\r')
                {
                    if (curline.Length > 0)
                    {
                        results.AddRange(ResultsForLine(
                            curline.ToString(), i - curline.Length));
                    }

                    curline.Length = 0;
                }
                else
                {
                    curline.Append(txt[i]);
                }
            }

            // Sends the text after the last line break, which has no terminating newline.
            if (curline.Length > 0)
            {
                results.AddRange(ResultsForLine(
                    curline.ToString(), txt.Length - curline.Length));
            }

            return (Result[]) results.ToArray(typeof(Result));
        }
    }
}
