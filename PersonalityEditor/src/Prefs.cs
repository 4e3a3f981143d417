using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Collections;

using Utilities;
using OltCommunicationLib;

namespace PersonalityEditor
{
    public static class Prefs
    {
        private const int MaxRecentConnections = 4;

        private const string RecentConnectionsName = "RecentSerialConnections";
        private static LinkedList<ConnectionInfo> recentSerialConnections = new LinkedList<ConnectionInfo>();
        /// <summary>
        /// Returns an enumeration of the recent serial connections.
        /// </summary>
        /// <returns>An enumerable object which will iterate over all recent connections starting with the most
        /// recent connection.</returns>
        public static IEnumerable<ConnectionInfo> GetRecentSerialConnections()
        {
            // This is the live list rather than a copy, so adding a connection while the caller is
            // iterating invalidates the enumeration.
            return recentSerialConnections;
        }

        /// <summary>
        /// Adds a new serial connection to the list of recent connections.  If the connection info already
        /// exists in the recent connections, it is moved to the beginning of the list.  If the recent 
        /// connections list is full, the oldest connection is removed from the list.
        /// </summary>
        /// <param name="info">The connection to add.</param>
        public static void AddRecentSerialConnection(ConnectionInfo info)
        {
            // Duplicates are detected with FullEquals. A match is moved to the front and the list
            // does not grow.
            ConnectionInfo match = recentSerialConnections.FirstOrDefault(i => i.FullEquals(info));
            if (match != null)
            {
                recentSerialConnections.Remove(match);
                recentSerialConnections.AddFirst(match);
            }
            else
            {
                // Remove oldest item if the recent list is full.
                if (recentSerialConnections.Count == MaxRecentConnections)
                {
                    recentSerialConnections.RemoveLast();
                }
                recentSerialConnections.AddFirst(info);
            }
        }
        
        public static string AuthorModePassword = "";
        public static string Recent1 = "";
        public static string Recent2 = "";
        public static string Recent3 = "";
        public static string Recent4 = "";
        public static int WindowWidth = 720;
        public static int WindowHeight = 560;
        public static int SplitterVertPos = 192;
        public static int SplitterHorizPos = 196;
        public static string QuickProfilesPath = Application.StartupPath;

        // save our app preferences from class Prefs, name value pairs in file
        public static bool SaveToFile()
        {
            try
            {
                LocalSettingsFile localSettings = new LocalSettingsFile("PersEditorPrefs.ini");
                using (StreamWriter writer = new StreamWriter(localSettings.GetWriteStream()))
                {
                    // Only public static fields are written, so the private recent-connection list
                    // and the constants are skipped here and saved separately below. Any new
                    // public static field is persisted automatically.
                    FieldInfo[] flds = typeof(Prefs).GetFields(BindingFlags.Public | BindingFlags.Static);
                    foreach (FieldInfo info in flds)
                    {
                        string name = info.Name;
                        string value = info.GetValue(null).ToString();
                        writer.WriteLine(String.Concat(name, "=", value));
                    }
                    // save serial connection strings
                    WriteSerialConnections(writer);
                }
            }
            catch (Exception)
            {
                // Any failure while saving is reported only as false.
                return false;
            }
            return true;
        }

        // recover our app preferences from class Prefs, name value pairs in file
        public static bool LoadFromFile()
        {
            try
            {
                LocalSettingsFile localSettings = new LocalSettingsFile("PersEditorPrefs.ini");
                using (StreamReader reader = new StreamReader(localSettings.GetReadStream()))
                {
                    string line;
                    int count = 0;
                    while ((line = reader.ReadLine()) != null)
                    {
                        count++;
                        int idx = line.IndexOf('=');
                        // A line without '=' gives an index of -1, and Substring then throws; only
                        // FileNotFoundException is caught, so such a line propagates out of
                        // LoadFromFile.
                        string name = line.Substring(0, idx);
                        string value = line.Substring(idx + 1);
                        FieldInfo info = typeof(Prefs).GetField(name);
                        // The recent-connections entry is checked first because it matches no
                        // public field.
                        if (!ReadSerialConnections(name, value) && info != null)
                        {
                            // Each value is converted back to the field's declared type, so only
                            // types that Convert.ChangeType handles from a string can round-trip.
                            // Names with no matching field are ignored.
                            info.SetValue(null, Convert.ChangeType(value, info.FieldType));
                        }
                    }
                    // An empty file counts as a failed load even though no exception occurred.
                    if (count == 0) return false;
                }
            }
            catch (FileNotFoundException)
            {
                return false;
            }

            return true;
        }
        
        private static void WriteSerialConnections(StreamWriter writer)
        {
            // Written most recent first, one comma-separated entry per connection. This depends on
            // ConnectionInfo.ToString never containing a comma, or the entry splits wrongly on
            // reload.
            writer.WriteLine("{0}={1}", RecentConnectionsName, string.Join(",", recentSerialConnections.Select(c => c.ToString()).ToArray()));
        }

        private static bool ReadSerialConnections(string name, string value)
        {
            if (name == RecentConnectionsName)
            {
                string[] parts = value.Split(new char[] { ',' });
                IEnumerable<string> filtered = parts.Where(s => !string.IsNullOrEmpty(s));
                recentSerialConnections.Clear();
                // AddLast keeps the saved order, so the most recent connection stays at the front.
                // Loading does not enforce MaxRecentConnections.
                ListOps.ForEach(filtered, c => recentSerialConnections.AddLast(ConnectionInfo.Parse(c)));
                return true;
            }
            return false;
        }

    }
}
