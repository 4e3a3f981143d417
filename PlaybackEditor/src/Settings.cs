/*
 * Holds application-wide settings in static properties, with defaults from the static constructor,
 * and persists them to pbcfg.xml in the startup folder. Save writes one element per Setting
 * member, in enum order, each carrying a value attribute. Load reads them back by child position,
 * not by element name, so the enum order is the file layout. A missing file silently keeps the
 * defaults. Any other error shows a message box and stops loading partway, keeping whatever was
 * already read. Recent files, OLT history and connection history are stored as comma-joined
 * strings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using OltCommunicationLib;
using System.Collections.Generic;
using System.Linq;

namespace PlaybackEditor
{
    public static class Settings
    {
        const string configFile = "pbcfg.xml";
        public static NamedConnectionInfo ConnInfo { get; set; }
        public static List<string> OltHistory { get; set; }
        public static List<NamedConnectionInfo> ConnHistory { get; set; }
        public static decimal DefaultOffset { get; set; }
        public static bool CaptureInNewTab { get; set; }
        public static double WaitForResponsesTime { get; set; }

        static Settings()
        {
            ConnInfo = new NamedConnectionInfo();
            OltHistory = new List<string>();
            ConnHistory = new List<NamedConnectionInfo>();
            DefaultOffset = 100;
            CaptureInNewTab = false;
            // Two seconds expressed in milliseconds, i.e. 2000.
            WaitForResponsesTime = new TimeSpan(0, 0, 2).TotalMilliseconds;
        }

        public static void Load()
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                // Resolved against the executable's folder rather than the current working
                // directory.
                xmlDoc.Load(Path.Combine(Application.StartupPath, configFile));
                
                // Save writes the settings element as the document's only child, so index 0 is
                // that root.
                XmlElement settings = (XmlElement)xmlDoc.ChildNodes[0]; 

                // A malformed value makes Parse throw into the general catch below, leaving the
                // later settings unread.
                ConnInfo = NamedConnectionInfo.Parse(GetSetting(settings, Setting.ConnInfo)); 
                DefaultOffset = decimal.Parse(GetSetting(settings, Setting.DefaultOffset));
                CaptureInNewTab = bool.Parse(GetSetting(settings, Setting.CaptureInNewTab));
                WaitForResponsesTime = double.Parse(GetSetting(settings, Setting.WaitForResponsesTime));

                string s;

                s = GetSetting(settings, Setting.RecentFiles);

                // An empty string, or the null default that list settings get, adds nothing.
                if (s != null && s != "")
                {
                    foreach (var item in s.Split(','))
                    {
                        // Recent files go into the shared RecentFiles list rather than a property
                        // of this class.
                        Utilities.ListOps.AddLast(RecentFiles.FileList, item);
                    }
                }

                s = GetSetting(settings, Setting.OltHistory);
                if (s != null && s != "")
                {
                    // Entries are added to the existing list rather than replacing it.
                    OltHistory.AddRange(s.Split(','));
                }

                s = GetSetting(settings, Setting.ConnectionHistory);
                if (s != null && s != "")
                {
                    foreach (var item in s.Split(','))
                    {
                        ConnHistory.Add(NamedConnectionInfo.Parse(item));
                    }
                }
            }

            // No saved config
            catch (FileNotFoundException)
            { }

            // Corrupted saved file
            catch (Exception e)
            {
                MessageBox.Show("Error loading settings:\n" + e.Message, "Error");
            }
        }

        static string GetSetting(XmlElement settings, Setting setting)
        {
            try
            {
                // The lookup is positional: (int)setting indexes the child nodes, so DefaultOffset
                // (7) reads the eighth child; element names are never checked.
                return settings.ChildNodes[(int)setting].Attributes["value"].Value;
            }
            catch
            {
                // A missing child or a missing value attribute falls back to the default.
                return GetDefault(setting);
            }
        }

        /// <summary>
        /// These mirror the static-constructor defaults; list and host/port settings have no
        /// default and return null.
        /// </summary>
        static string GetDefault(Setting setting)
        {
            switch (setting)
            {
                case Setting.DefaultOffset:
                    return "100";
                case Setting.CaptureInNewTab:
                    return bool.FalseString;
                case Setting.ConnInfo:
                    return (new NamedConnectionInfo()).ToString();
                case Setting.WaitForResponsesTime:
                    return new TimeSpan(0, 0, 2).TotalMilliseconds.ToString();
                default:
                    return null;

            }
        }

        public static void Save()
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement settings = xmlDoc.CreateElement("settings");
                // Enum.GetValues yields members in ascending numeric order, matching the positions
                // GetSetting reads.
                foreach (Setting setting in Enum.GetValues(typeof(Setting)))
                {
                    AddSetting(setting, GetSettingString(setting), xmlDoc, settings);
                }
                xmlDoc.AppendChild(settings);
                // Any failure while building or writing the file is swallowed by the empty catch.
                xmlDoc.Save(Path.Combine(Application.StartupPath, configFile));
            }
            catch { }
        }

        static void AddSetting(Setting name, string value, XmlDocument doc, XmlElement whereToAdd)
        {
            XmlElement setting = doc.CreateElement(name.ToString());
            whereToAdd.AppendChild(setting);
            XmlAttribute address = doc.CreateAttribute("value");
            address.Value = value;
            setting.Attributes.Append(address);
        }

        static string GetSettingString(Setting name)
        {
            switch (name)
            {
                case Setting.ConnectionHistory:
                    // Each connection is written with ToString, the same form
                    // NamedConnectionInfo.Parse reads back in Load.
                    return string.Join(",", ConnHistory.Select(nci => { return nci.ToString(); }).ToArray());
                case Setting.DefaultOffset:
                    return DefaultOffset.ToString();
                case Setting.OltHistory:
                    return string.Join(",", OltHistory.ToArray());
                case Setting.RecentFiles:
                    return string.Join(",", RecentFiles.FileList.ToArray());
                case Setting.CaptureInNewTab:
                    return CaptureInNewTab.ToString();
                case Setting.ConnInfo:
                    return ConnInfo.ToString();
                case Setting.WaitForResponsesTime:
                    return WaitForResponsesTime.ToString();
                // HostIp, HostPort, OltIp and OltPort are written as empty values, keeping their
                // slots so later positions line up.
                default:
                    return "";
            }
        }

        /// <summary>
        /// The member order defines the file format; inserting or reordering members shifts the
        /// positions Load reads from existing files.
        /// </summary>
        enum Setting
        {
            HostIp,
            HostPort,
            OltIp,
            OltPort,
            OltHistory,
            RecentFiles,
            ConnectionHistory,
            DefaultOffset,
            CaptureInNewTab,
            ConnInfo,
            WaitForResponsesTime
        }
    }
}
