using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;
using Microsoft.Win32;

namespace Ixnedex.Utils.SettingsSavers
{
    /// <summary>
    /// A generic dictionary that *can* be serializable.
    /// </summary>
    /// <typeparam name="T">The side settings will be.</typeparam>
    [Serializable]
    public class SettingsDictionary<T> : Dictionary<string, T>
    {
        /// <summary>
        /// Default constructor for SettingsDictionary, needed for serialization.
        /// </summary>
        public SettingsDictionary()
        {
        }

        /// <summary>
        /// Constructor for SettingsDictionary.
        /// </summary>
        /// <param name="info">A deserialized stream on oure hash.</param>
        /// <param name="context">The streaming contexts/</param>
        public SettingsDictionary(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// A settings savers (both loader and saver) for a registry key, under HKCU.
    /// </summary>
    /// <typeparam name="T">Must be serializable. Can (*can*) use SettingsDictionary
    /// (honestly it can be anything, but strings are easier).</typeparam>
    public class SaveToRegistry<T> : ISettingsSaver<T>
    {
        /// <summary>
        /// The registry key in the current user hive (Will be under HKCU\Software)
        /// </summary>
        public string RegistryKey { get; set; }

        #region ISettingsProvider<T> Members

        /// <summary>
        /// Does not required a writeback.
        /// </summary>
        bool ISettingsSaver<T>.RequiresWrite
        {
            // SetSetting writes to the registry straight away, so there is never pending state to
            // flush.
            get { return false; }
        }

        /// <summary>
        /// Get/Sets the registry key's name.
        /// </summary>
        string ISettingsSaver<T>.UniqueName
        {
            get
            {
                return RegistryKey;
            }
            set
            {
                RegistryKey = value;
            }
        }
        #endregion
        /// <summary>
        /// Constructor for SaveToRegistry
        /// </summary>
        /// <param name="registryKey">The registy key to store under.</param>
        public SaveToRegistry(string registryKey)
        {
            RegistryKey = registryKey;
        }

        /// <summary>
        /// Get a setting (and dig through serialization).
        /// </summary>
        /// <param name="name">The name of the setting to get..</param>
        /// <param name="def">The default value to give back.</param>
        /// <returns>A deserialized setting.</returns>
        public T GetSetting(string name, T def)
        {
            // first, open up the key
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\" + RegistryKey);
            // now, get the setting name
            byte[] bin = (byte[])key.GetValue(name);
            // if the value was null, nothing was there.
            if (bin == null) return def; 
            // now, create a binary deserializer
            BinaryFormatter formatter = new BinaryFormatter();
            // read it in as a stream
            MemoryStream stream = new MemoryStream(bin);
            // now, do a cast and deserialize it
            try
            {
                // Only TargetInvocationException is turned into the default here. A failed cast to
                // T or malformed bytes reach the caller as an exception.
                return (T)formatter.Deserialize(stream);
            }
            catch (System.Reflection.TargetInvocationException)
            {
                // oure deserializer failed for some reason, so just grab the default
                return def;
            }

        }
        /// <summary>
        /// Gets the setting (and digs through serialization).
        /// </summary>
        /// <param name="name">The name of the setting.</param>
        /// <returns>The deserialized value (or default).</returns>
        public T GetSetting(string name)
        {
            // just get the setting with the default being null.
            return GetSetting(name, default(T));
        }

        /// <summary>
        /// Sets a setting (and serializes it).
        /// </summary>
        /// <param name="name">The name of the setting.</param>
        /// <param name="value">The value to write back.</param>
        public void SetSetting(string name, T value)
        {
            // first, open up the key
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\" + RegistryKey);
            // now, create a binary serializer
            BinaryFormatter formatter = new BinaryFormatter();
            // read it to a stream
            MemoryStream stream = new MemoryStream();
            // cast and serialize
            formatter.Serialize(stream, value);
            // set the value and get out
            key.SetValue(name, stream.ToArray());
        }

        #region ISettingsProvider<T> Members


        /// <summary>
        /// There is nothing to do, because every GetSetting and SetSetting opens the key itself.
        /// </summary>
        bool ISettingsSaver<T>.Save()
        {
            return true;
        }

        /// <summary>
        /// Values are read from the registry on each GetSetting, so there is nothing to preload.
        /// </summary>
        bool ISettingsSaver<T>.Load()
        {
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Settings-saver for a BinaryFormatter-serialized file.
    /// </summary>
    /// <typeparam name="T">The type of the setting object. Note, mosts classes probably
    /// work here if you throw them in a list. String will always work.</typeparam>
    public class SaveToFile<T> : ISettingsSaver<T>
    {

        /// <summary>
        /// The filename - should be the same for loader and saver.
        /// </summary>
        public string FileName { get; set; }


        bool hasChanged = false;

        /// <summary>
        /// Loader/Saver switches off of this.
        /// </summary>
        public bool RequiresWrite
        {
            // This stays true from the first SetSetting until a Save or Load succeeds. A failed
            // Save leaves it true so the caller can try again.
            get { return hasChanged; }
        }

        SettingsDictionary<T> hash = new SettingsDictionary<T>();

        /// <summary>
        /// Interface to filename
        /// </summary>
        string ISettingsSaver<T>.UniqueName
        {
            get
            {
                return this.FileName;
            }
            set
            {
                this.FileName = value;
            }
        }

        /// <summary>
        /// Constructor to spawn a standalone serializer. 
        /// </summary>
        /// <param name="fileName">The file name to deserialize from.</param>
        public SaveToFile(string fileName)
        {
            this.FileName = fileName;
        }

        /// <summary>
        /// Gets a setting......
        /// </summary>
        /// <param name="name">The setting name.</param>
        /// <param name="def">The default value to use.</param>
        /// <returns>The setting.</returns>
        public T GetSetting(string name, T def)
        {
            // Every member locks this same dictionary instance. A missing name gives def, while a
            // stored default(T) is returned as stored.
            lock (hash)
            {
                if (hash.ContainsKey(name))
                    return hash[name];
                return def;
            }
        }

        /// <summary>
        /// Gets a setting. Use w/ reference values (passing null is valid)
        /// </summary>
        /// <param name="name">The setting name.</param>
        /// <returns>A setting or null if the setting wasn't found.</returns>
        public T GetSetting(string name)
        {
            // pass it up ... since default is null anyway.
            return GetSetting(name, default(T));
        }

        /// <summary>
        /// Set a setting value.
        /// </summary>
        /// <param name="name">The name of the setting.</param>
        /// <param name="value">The value to write.</param>
        public void SetSetting(string name, T value)
        {
            lock (hash)
            {
                // This is set even when the new value equals the old one, so RequiresWrite means
                // "touched", not "different".
                hasChanged = true;
                hash[name] = value;
            }
        }

        /// <summary>
        /// Save the file.
        /// </summary>
        /// <returns>true on success.</returns>
        public bool Save()
        {
            lock (hash)
            {
                try
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    using (Stream file = System.IO.File.OpenWrite(FileName))
                    {
                        bf.Serialize(file, hash);
                    }
                    // The flag is cleared only after the stream has been disposed without an
                    // exception.
                    hasChanged = false;
                    return true;
                }
                catch (Exception)
                {
                    // Every failure gives false, with no exception reaching the caller.
                    return false;

                }
            }
        }

        /// <summary>
        /// Loads a file, with the file name we were given.
        /// </summary>
        /// <returns>true on success.</returns>
        public bool Load()
        {
            lock (hash)
            {
                try
                {
                    // A missing file is reported as false and the values in memory are kept.
                    if (!System.IO.File.Exists(FileName))
                        return false;
                    BinaryFormatter bf = new BinaryFormatter();
                    using (Stream file = File.OpenRead(FileName))
                    {
                        // Any IDictionary is accepted, so the content does not have to be a
                        // SettingsDictionary<T>. Other content raises, and the catch below turns
                        // that into false.
                        IDictionary readHash = bf.Deserialize(file) as IDictionary;
                        if (readHash == null)
                            throw new InvalidOperationException("Failed to deserialize a dictionary");
                        // The dictionary is cleared only after the file has produced a dictionary,
                        // so content that isn't a dictionary leaves the current values in place.
                        // It is refilled in place rather than replaced, which keeps the object
                        // every method locks on the same.
                        hash.Clear();
                        foreach (string key in readHash.Keys)
                        {
                            // ugh, this looks messy, doesn't it. 
                            // That's why kids don't like templates.
                            hash[key] = (T)readHash[key];
                        }
                    }
                    hasChanged = false;
                    return true;
                }
                catch (Exception)
                {
                    return false;

                }
            }
        }

    }

    /// <summary>
    /// Saves data as an XML file.
    /// </summary>
    /// <typeparam name="T">The type of data being stored.</typeparam>
    public class SaveToXml<T> : ISettingsSaver<T>
    {

        /// <summary>
        /// Gets the files of file being stored.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets the root node to find data in.
        /// </summary>
        public string RootNode { get; set; }


        bool hasChanged = false;

        /// <summary>
        /// True if a write-back is necessary.
        /// </summary>
        public bool RequiresWrite
        {
            get { return hasChanged; }
        }

        SettingsDictionary<T> hash = new SettingsDictionary<T>();

        /// <summary>
        /// The key interface to the filename.
        /// </summary>
        string ISettingsSaver<T>.UniqueName
        {
            get
            {
                return this.FileName;
            }
            set
            {
                this.FileName = value;
            }
        }

        /// <summary>
        /// A settings saver that serializes to a flat XML file in the form:
        /// <root><name value="33402934"/></root>
        /// </summary>
        /// <param name="fileName">Path to store XML.</param>
        /// <param name="rootNode">Root node to store values under.</param>
        public SaveToXml(string fileName, string rootNode)
        {
            this.FileName = fileName;
            RootNode = rootNode;
        }

        /// <summary>
        /// Gets a setting, with the default being null.
        /// </summary>
        /// <param name="name">Name of the setting.</param>
        /// <param name="def">Default value.</param>
        /// <returns>A setting, or the default value.</returns>
        public T GetSetting(string name, T def)
        {
            lock (hash)
            {
                if (hash.ContainsKey(name))
                    return hash[name];
                return def;
            }
        }

        /// <summary>
        /// Gets a setting with no default.
        /// </summary>
        /// <param name="name">The name to yank.</param>
        /// <returns>The value or null.</returns>
        public T GetSetting(string name)
        {
            return GetSetting(name, default(T));
        }

        /// <summary>
        /// Write a setting back.
        /// </summary>
        /// <param name="name">The setting name.</param>
        /// <param name="value">The value to set the setting to.</param>
        public void SetSetting(string name, T value)
        {
            lock (hash)
            {
                hasChanged = true;
                hash[name] = value;
            }
        }

        /// <summary>
        /// Used to get all keys so we can display them in optiosn, yo.
        /// </summary>
        /// <returns>A list of keys.</returns>
        public string[] GetKeys()
        {
            lock (hash)
            {
                return hash.Keys.ToArray();
            }
        }

        /// <summary>
        /// Save to an XML file.
        /// </summary>
        /// <returns>True on success.</returns>
        public bool Save()
        {
            lock (hash)
            {
                try
                {
                    XmlTextWriter xWrite = new XmlTextWriter(FileName, System.Text.Encoding.UTF8);

                    xWrite.Formatting = Formatting.Indented;
                    xWrite.Indentation = 4;

                    // RootNode becomes the single document element, and Load only reads values
                    // found inside an element with this name.
                    xWrite.WriteStartElement(RootNode);

                    foreach (string key in hash.Keys)
                    {
                        // The setting name is written as the element name, and Load gets it back
                        // from the element name.
                        xWrite.WriteStartElement(key);

                        // Each value is stored as its ToString text and read back through
                        // TryParse<T>, so T has to round-trip through text. A null value makes
                        // ToString throw, and Save then returns false.
                        xWrite.WriteAttributeString("value", hash[key].ToString());

                        xWrite.WriteEndElement();
                    }

                    xWrite.WriteEndElement();


                    // Close flushes the file, so hasChanged is cleared only once everything has
                    // been written.
                    xWrite.Close();
                    hasChanged = false;

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Load an XML file.
        /// </summary>
        /// <returns>True on success.</returns>
        public bool Load()
        {
            lock (hash)
            {
                try
                {
                    // The values are cleared before the file is opened, so a missing or unreadable
                    // file leaves this saver empty, unlike SaveToFile, which keeps its old values.
                    hash.Clear();

                    using (XmlTextReader xRead = new XmlTextReader(new StreamReader(FileName, System.Text.Encoding.UTF8)))
                    {
                        // With no resolver, nothing outside the file, such as an external DTD, is
                        // fetched while reading.
                        xRead.XmlResolver = null;

                        while (xRead.Read())
                        {
                            // if we're good and on an element that's not empty, check it.
                            if ((xRead.NodeType == XmlNodeType.Element) && (!xRead.IsEmptyElement) &&
                                (xRead.Name == RootNode))
                            {
                                // This walks the children of the root until its matching end
                                // element. Each child element is taken as one setting.
                                while (xRead.Read())
                                {
                                    if (xRead.NodeType == XmlNodeType.Element)
                                    {
                                        // GetAttribute gives null when an element has no value
                                        // attribute.
                                        T val = Utilities.util.TryParse<T>(xRead.GetAttribute("value"));
                                        // For a value type T, such as int, this comparison is
                                        // always true, so whatever the parse returns is stored.
                                        if (val != null)
                                            hash[xRead.Name] = val;
                                    }
                                    else if (xRead.NodeType == XmlNodeType.EndElement &&
                                        xRead.Name == RootNode)
                                        break;
                                }
                                // Only the first non-empty root element is read, and any later
                                // ones are ignored.
                                break;
                            }
                        }
                    }
                    // toss back a value
                    hasChanged = false;
                    // A file without a matching root element still counts as success and leaves no
                    // settings.
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Delete the settings file.
        /// </summary>
        public void Erase()
        {
            lock (hash)
            {
                // Erase does not change RequiresWrite, so it keeps the value it had before.
                if (File.Exists(FileName))
                    File.Delete(FileName);
                hash.Clear();
            }
        }
    }


    /// <summary>
    /// Defines an interface to save and load a setting.
    /// </summary>
    /// <typeparam name="T">The setting type.</typeparam>
    public interface ISettingsSaver<T>
    {

        /// <summary>
        /// Gets if a write-back is needed.
        /// </summary>
        bool RequiresWrite { get; }

        /// <summary>
        /// Gets the "filename" associated with the saver. For database settings or other setup,
        /// this can be the connection string to use.
        /// </summary>
        string UniqueName { get; set; }


        /// <summary>
        /// Gets a setting.
        /// </summary>
        /// <param name="name">Name of the setting.</param>
        /// <param name="def">Default value.</param>
        /// <returns>The value retrieved from the file, or the default if it wasn't found.</returns>
        T GetSetting(string name, T def);

        

        /// <summary>
        /// Write a setting back.
        /// </summary>
        /// <param name="name">Name of the setting.</param>
        /// <param name="value">The value to write back.</param>
        void SetSetting(string name, T value);

        /// <summary>
        /// Save the file.
        /// </summary>
        /// <returns>True if successful</returns>
        bool Save();

        /// <summary>
        /// Load the file.
        /// </summary>
        /// <returns>True if successful</returns>
        bool Load();
    }


}
