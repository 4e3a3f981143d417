/*
 * Keeps the application's user settings and saves them to, and loads them from, an INI file by
 * reflecting over the public instance fields. Init builds two instances: Default, which keeps the
 * field initializer values, and Current, which is filled from disk. Saving writes a version key
 * and then each settable public field under the section of the nearest preceding
 * CategoryAttribute. After that come the authentication, window-info, generic-parameter and
 * product-ID-mapping sections. Loading checks the version, clears and reloads those stores, then
 * assigns each INI value whose key matches a public field name. Connections and ConnectionsEnabled
 * are parallel lists that are realigned by index before each use.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IniFormat;
using System.Diagnostics;
using System.Reflection;
using Utilities;
using OltCommunicationLib;
using PcHostGui.Templates;

namespace PcHostGui
{
    public class Settings
    {
        public const string SettingsFilename = "settings.ini";

        /// <summary>
        /// Computed once per process: the first read probes whether a network share directory
        /// exists, and later reads return the cached answer. Directory.Exists returns false rather
        /// than throwing when the path is unreachable.
        /// </summary>
        public static bool IxnedexDeveloperFeaturesEnabled
        {
            get
            {
                if (!ixnedexDeveloperFeaturesEnabled.HasValue)
                {
                    ixnedexDeveloperFeaturesEnabled = Directory.Exists(@"\\devshare.example\Ixnedex");
                }
                return ixnedexDeveloperFeaturesEnabled.Value;
            }
        }
        /// <summary>
        /// Null means the share has not been probed yet.
        /// </summary>
        private static bool? ixnedexDeveloperFeaturesEnabled = null;

        public enum AlarmDisplayMode
        {
            IgnoreNone,
            IgnoreUserPortLoS,
            IgnoreUserPortLoSNonZero
        }

        public enum ViewMode
        {
            NoPreferenceAsk,
            NoPreferenceDontAsk,
            Simple,
            Advanced
        }
        public enum AutoExtensionSetBehavior
        {
            None,
            EnableTek,
            EnableTekTelbezo,
            EnableAll
        }
        public enum NotAppliedBehavior
        {
            Ask,
            ApplyAndContinue,
            DiscardAndCountinue
        }
        #region Category / Parameter List

        /*  Add new, settable properties here.  To add a new category, simply
         *  create a new instance of the CategoryAttribute attribute and assign
         *  it to a FIELD (like below):
         *      
         *      [CategoryAttribute("My New Category")]
         *      
         *  This will assign every FIELD below the attribute to that category until a new
         *  category is defined.
         *  
         *  PROPERTIES are never saved in this configuration file.
         */

        [CategoryAttribute("Connections")]
        public List<NamedConnectionInfo> Connections = new List<NamedConnectionInfo> { new NamedConnectionInfo() };
        /// <summary>
        /// Holds the enabled flag for the connection at the same index in Connections. A loaded
        /// file can leave the two lists with different lengths, so every connection method first
        /// calls SyncConnectionsAndEnabled.
        /// </summary>
        public List<bool> ConnectionsEnabled = new List<bool>();

        // OLT Bring Up
        [CategoryAttribute("OLT Bringup")]
        public bool EnableOltAfterBoot;
        public AutoExtensionSetBehavior AutoOamExtensionSets;
        public bool SetDiscPeriodOnOltBringup;
        public bool EnableVlanStuffingOnOltBringup;

        // Link Bring Up
        [CategoryAttribute("Link Bringup")]
        public bool AuthenticateLinks;
        public bool EnableLinkOnDiscovery;
        public bool SetKeyExchangeTimerOnDiscovery;
        public int KeyExchangeTimer;
        public bool QueryGreenPonOnOnuDiscovery;
        
        // Core Settings
        [CategoryAttribute("Core")]
        public int NumRetries;
        public bool AuditAlarms;

        // Logging
        [CategoryAttribute("Console")]
        public int BufferCapacity;
        public bool LogAlarmAudits;
        public bool LogGpioChangeAlerts;
        public bool LogOamDebugMessages;
        public bool ShowOnuSpeeds;
        public bool RememberWindowPositions;
        public bool RememberWindowSizes;
        public NotAppliedBehavior NotAppliedWarning;
        public ViewMode SlaViewMode;
        public AlarmDisplayMode AlarmDisplay;

        /*  All settings need to be decorated with this attribute.  Any new settings put in place
         *  should be decorated with this attribute.  Any existing settings you wish to remain compatible
         *  should be decorated with this attribute. */
        [AttributeUsage(AttributeTargets.Field, AllowMultiple=false)]
        class CategoryAttribute : Attribute
        {
            private string _cat;
            
            public string Category
            {
                get { return _cat; }
            }
            public CategoryAttribute(string pCategory)
            {
                _cat = pCategory;
            }
        }
        #endregion Category / Parameter List

        #region Authentication Data

        public AuthDb AuthDb
        {
            get { return _authDb; }
            set { _authDb = value; }
        }

        /// <summary>
        /// Cleared and refilled by LoadIni, and written to its own section by GetIni, so it is
        /// never mixed with the field-based settings.
        /// </summary>
        private AuthDb _authDb = new AuthDb();

        #endregion Authentication Data

        #region Window Info

        public WindowInfoDb WindowInfoDb
        {
            get { return _windowInfoDb; }
            set { _windowInfoDb = value; }
        }

        private WindowInfoDb _windowInfoDb = new WindowInfoDb();

        #endregion Window Info

        #region Generic Parameters

        /// <summary>
        /// Returns null for an unknown name, which matches how SetGenericParameter treats a null
        /// value as removal.
        /// </summary>
        public string GetGenericParameter(string name)
        {
            if (_genericParams.ContainsKey(name))
                return _genericParams[name];

            return null;
        }
        public void SetGenericParameter(string name, string val)
        {
            // A null value deletes the key, so a parameter can never be stored as null and later
            // fail to serialize.
            if (val == null)
            {
                if (_genericParams.ContainsKey(name))
                    _genericParams.Remove(name);
            }
            else
            {
                _genericParams[name] = val;
            }
        }

        /// <summary>
        /// Kept in its own INI section, and replaced wholesale on each load.
        /// </summary>
        private Dictionary<string, string> _genericParams = new Dictionary<string, string>();

        #endregion Generic Parameters

        #region Saved parameters

        /// <summary>
        /// These keep their -1 or false initializers until a saved file supplies values.
        /// </summary>
        [CategoryAttribute("Saved Parameters")]
        public int SavedWindowWidth = -1;
        public int SavedWindowHeight = -1;
        public int SavedLeftSplitterPos = -1;
        public int SavedBottomSplitterPos = -1;
        public bool SavedWindowMaximized = false;
        public string LastFirmwareFileSelected = "";

        #endregion Saved parameters

        #region Debug Parameters

        [CategoryAttribute("Debug")]
        public int OltResponseTimeout = 1500;
        public int SetDiscPeriodOnOltBringupTo = 100;
        public int LinkBringupWaitInitialMs = 15000;
        public int LinkBringupWaitSubsequentMs = 2000;
        public int AuditAlarmsPeriod = 3000;
        public bool ShowTimestamps = true;
        public bool LogAutoAlarms = true;
        public bool LogStatsGathering = true;
        public bool ForceTelbezoOnu = false;
        public bool ForceKtOnu = false;
        public bool ForceVelbenexOnu = false;
        public bool ForceLorretorOnu = false;
        public List<ushort> SupressedMessageIDs = new List<ushort>();

        #endregion Debug Parameters

        #region UI Parameters

        [CategoryAttribute("UI Settings")]
        public bool EnumerateDevices = true;
        public bool RememberSelectedTabs = true;
        /// <summary>
        /// Depends on whether a debugger is attached when the instance is constructed, so Default
        /// and Current may differ from one run to another.
        /// </summary>
        public bool ShowLegacyFeatures = Debugger.IsAttached;

        #endregion UI Parameters

        /// <summary>
        /// Null until Init runs. It is never loaded from disk, so its fields show the built-in
        /// initializer values.
        /// </summary>
        private static Settings _default = null;

        public static Settings Default
        {
            get { return _default; }
        }
        
        private static Settings _current = null;

        public static Settings Current
        {
            get { return _current; }
        }


        /// <summary>
        /// Private, so instances exist only through Init.
        /// </summary>
        private Settings()
        { }

        /// <summary>
        /// Rebuilds the whole INI from the current state and overwrites the file. Disposing the
        /// writer flushes and closes the underlying stream.
        /// </summary>
        public void Save()
        {
            LocalSettingsFile settings = new LocalSettingsFile(SettingsFilename);

            using(StreamWriter writer = new StreamWriter(settings.GetWriteStream()))
                GetIni().Save(writer);
        }

        /// <summary>
        /// When the file is missing, an empty IniFile still goes through LoadIni. That clears the
        /// databases and generic parameters but leaves the fields at their current values.
        /// </summary>
        public void Load()
        {
            LocalSettingsFile settings = new LocalSettingsFile(SettingsFilename);

            IniFile Ini = new IniFile();
            if (settings.Exists)
                using (StreamReader reader = new StreamReader(settings.GetReadStream()))
                    Ini.Load(reader);

            LoadIni(Ini);
        }

        /// <summary>
        /// Must run before Default or Current is read, because both are null until then. A version
        /// mismatch or a parse failure in the file throws out of this call.
        /// </summary>
        public static void Init()
        {
            _default = new Settings();
            _current = new Settings();
            _current.Load();
        }


        // add multiple connection support
        public IEnumerable<NamedConnectionInfo> GetAllEnabledConnections()
        {
            // Each element goes through GetIsConnectionEnabled, which realigns the lists and does
            // a linear search. For n connections the cost is therefore O(n²).
            return Connections.Where(GetIsConnectionEnabled);
        }
        public bool GetIsConnectionEnabled(NamedConnectionInfo info)
        {
            SyncConnectionsAndEnabled();
            // Matching is by reference, so an equal-looking but different object is treated as not
            // in the list and reports false.
            int index = Connections.FindIndex(n => ReferenceEquals(n, info));
            if (index < 0)
                return false;
            return ConnectionsEnabled[index];
        }
        public void SetIsConnectionEnabled(NamedConnectionInfo info, bool isEnabled)
        {
            SyncConnectionsAndEnabled();
            int index = Connections.FindIndex(n => ReferenceEquals(n, info));

            if (index >= 0)
                ConnectionsEnabled[index] = isEnabled;
        }
        public void ToggleIsConnectionEnabled(NamedConnectionInfo info)
        {
            SyncConnectionsAndEnabled();
            int index = Connections.FindIndex(n => ReferenceEquals(n, info));

            if (index >= 0)
                ConnectionsEnabled[index] = !ConnectionsEnabled[index];
        }
        public void AddConnection(NamedConnectionInfo info)
        {
            // Realigning first makes the appended flag land at the same index as the appended
            // connection.
            SyncConnectionsAndEnabled();
            Connections.Add(info);
            // Newly added connections start enabled.
            ConnectionsEnabled.Add(true);
        }
        public void RemoveConnection(NamedConnectionInfo info)
        {
            SyncConnectionsAndEnabled();
            int index = Connections.FindIndex(n => ReferenceEquals(n, info));
            if (index >= 0)
            {
                Connections.RemoveAt(index);
                // Both lists lose the same index so later entries stay paired.
                ConnectionsEnabled.RemoveAt(index);
            }
        }
        /// <summary>
        /// Pads missing flags with true and trims extras from the end. For example, 3 connections
        /// and 1 flag [false] become [false, true, true], while 1 connection and 3 flags keep only
        /// the first flag.
        /// </summary>
        private void SyncConnectionsAndEnabled()
        {
            while (ConnectionsEnabled.Count < Connections.Count)
                ConnectionsEnabled.Add(true);
            while (ConnectionsEnabled.Count > Connections.Count)
                ConnectionsEnabled.RemoveAt(ConnectionsEnabled.Count - 1);
        }
        
        #region Serialization / Deserialization
        private IniFile GetIni()
        {
            IniFile Ini = new IniFile();

            // Get the settings
            Ini[CATEGORY_NAME, INI_VERSION_NAME] = INI_VERSION.ToString();
            // Starts as the main section and then carries forward. A field with no attribute is
            // written under the category of the last attributed field before it in GetFields
            // order.
            string Category = CATEGORY_NAME;
            foreach (FieldInfo fi in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                // GetFields returns only fields, so properties such as AuthDb are never written
                // here.
                if (!fi.IsLiteral && !fi.IsInitOnly)  // Don't save const or readonly fields
                {
                    object[] atts;
                    if ((atts = fi.GetCustomAttributes(typeof(CategoryAttribute), false)).Length > 0)
                        Category = ((CategoryAttribute)atts[0]).Category;

                    Ini[Category, fi.Name] = ToString(fi.GetValue(this));
                }
            }

            // Get the authentication data
            this.AuthDb.SaveToIni(Ini, AUTH_CATEGORY);
            // Get the window info data
            this.WindowInfoDb.SaveToIni(Ini, WINDOW_INFO_CATEGORY);

            // Save generic parameters
            foreach (var kvp in _genericParams)
                Ini[GENERIC_PARAMS_CATEGORY, kvp.Key] = kvp.Value;

            // Save product ID mapping
            ProductIdMapping.Instance.SaveToIni(Ini, PRODUCT_ID_MAPPING_CATEGORY);

            return Ini;
        }

        private const string CATEGORY_NAME = "Settings";
        private const string INI_VERSION_NAME = "INI Version";
        private const string AUTH_CATEGORY = "Authentication Data";
        private const string WINDOW_INFO_CATEGORY = "Window Info";
        private const string PRODUCT_ID_MAPPING_CATEGORY = "Product ID Mapping";
        private const string GENERIC_PARAMS_CATEGORY = "Generic Parameters";
        private const int INI_VERSION = 1;

        private const int DEFAULT_UPGRADE_TIME = 21454;

        private void LoadIni(IniFile pIni)
        {
            // A missing version key, as in an empty or absent file, is accepted. Any other value
            // must equal INI_VERSION, which is "1".
            string version = pIni[CATEGORY_NAME, INI_VERSION_NAME];
            if (version != null)
                if (version != INI_VERSION.ToString())
                    throw new ApplicationException("INI file version (" + version + ") did not match expected version (" + INI_VERSION + ")!");
                    
            // Clear databases
            this.AuthDb.Clear();
            this.WindowInfoDb.Clear();
            
            // Retrieve authentication data
            this.AuthDb.LoadFromIni(pIni, AUTH_CATEGORY);
            // Retrieve window info data
            this.WindowInfoDb.LoadFromIni(pIni, WINDOW_INFO_CATEGORY);

            // Retrieve product ID mapping
            ProductIdMapping.Instance.LoadFromIni(pIni, PRODUCT_ID_MAPPING_CATEGORY);

            // Clear generic parameter
            _genericParams.Clear();
            // Load generic parameters
            string[,] genParams = pIni.GetAllValues(GENERIC_PARAMS_CATEGORY);
            // Each row of the returned array is [key, value] for that section.
            for (int i = 0; i < genParams.GetLength(0); i++)
                _genericParams[genParams[i, 0]] = genParams[i, 1];

            // Load settings
            string[,] allValues = pIni.GetAllValues();
            // Each row is [section, key, value] across all sections. The section is used only for
            // the skip test below, so a key matches a field by name whatever section it sits in.
            for (int i = 0; i < allValues.GetLength(0); i++)
            {
                string category = allValues[i, 0];
                string name = allValues[i, 1];
                string val = allValues[i, 2];

                // Only these two sections are skipped. Keys in the generic-parameter and
                // product-ID sections still reach the name lookup and would set a field of the
                // same name.
                if (category == AUTH_CATEGORY || category == WINDOW_INFO_CATEGORY)
                    continue;

                FieldInfo fi = GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public);
                if (fi != null && !fi.IsLiteral && !fi.IsInitOnly)
                {
                    // A null result leaves the field at its current value. A Parse that throws
                    // propagates out of Load, wrapped by Invoke in TargetInvocationException.
                    object obj = FromString(val, fi.FieldType);
                    if (obj != null)
                        fi.SetValue(this, obj);
                }
            }
            
        }

        /// <summary>
        /// Lists are written as "[a,b,c]" and an empty list as "[]", which FromString reads back.
        /// Items are written as-is with no escaping, so an item only round-trips if its text
        /// contains no comma.
        /// </summary>
        public static string ToString(object obj)
        {
            IList list = obj as IList;
            if (list != null)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("[");
                foreach (object o in list)
                {
                    // A length above 1 means something already follows the opening bracket, so
                    // this is how the code tells the first item from the rest.
                    if (sb.Length > 1)
                        sb.Append(",");
                    sb.Append(o.ToString());
                }
                sb.Append("]");
                return sb.ToString();
            }
            else
                return obj.ToString();
        }

        

        public static object FromString(string str, Type type)
        {
            if (type == typeof(string))
                return str;

            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type itemType = type.GetGenericArguments()[0];

                // Text without brackets gives null, so the list field keeps its previous contents.
                if (!str.StartsWith("[") || !str.EndsWith("]"))
                    return null;

                string arrPortion = str.Substring(1, str.Length - 2);
                // "[]" gives an empty list rather than one empty item. For example, "[3,5]" splits
                // into "3" and "5", and for SupressedMessageIDs each goes through ushort.Parse to
                // give {3, 5}.
                string[] items = (arrPortion.Length == 0) ? new string[0] : arrPortion.Split(',');
                IList list = (IList)Activator.CreateInstance(type);
                for (int i = 0; i < items.Length; i++)
                    list.Add(FromString(items[i], itemType));

                return list;
            }
            else if (type.IsEnum)
            {
                // Accepts the enum member names that ToString wrote, matched case-sensitively, or
                // a numeric string. Unknown text throws ArgumentException.
                return Enum.Parse(type, str);
            }
            else
            {
                // Finds a public static Parse(string), such as int.Parse or bool.Parse. bool.Parse
                // accepts the "True" and "False" that bool.ToString produces.
                MethodInfo Parse = type.GetMethod("Parse", BindingFlags.Static | BindingFlags.Public, null,
                            new Type[] { typeof(String) }, null);
                if (Parse != null)
                {
                    return Parse.Invoke(null, new object[] { str });
                }
            }

            // Reached by types that have no Parse(string). For a list item, this null is added to
            // the list.
            return null; // couldn't convert
        }
        #endregion Serialization / Deserialization
    }
}
