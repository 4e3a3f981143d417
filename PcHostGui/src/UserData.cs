/*
 * Holds one settings object per IUserDataObject type and persists them all to userdata.dat in the
 * application startup folder. Init must run before Default or Current is used. It makes an empty
 * Default and a Current filled from disk. GetData<T> returns an existing object of type T or
 * creates and registers one. Save and Load use the same binary layout, and both turn any exception
 * into a false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Windows;
using Utilities;

namespace  PcHostGui
{
    public class UserData
    {
        private static readonly string FileName = Path.Combine(System.Windows.Forms.Application.StartupPath, "userdata.dat");

        private static UserData globalDefault = null;
        private static UserData globalCurrent = null;

        public static UserData Default { get { return globalDefault; } }
        public static UserData Current { get { return globalCurrent; } }

        public static void Init()
        {
            globalDefault = new UserData();
            globalCurrent = new UserData();
            globalCurrent.Load();
        }

        private HashSet<IUserDataObject> userData = new HashSet<IUserDataObject>();

        private UserData()
        {
        }

        public T GetData<T>() where T : IUserDataObject, new()
        {
            // "is T" also matches subclasses, and the first match in HashSet order is returned.
            var d = (from l in userData where l is T select l).FirstOrDefault();
            if (d == null)
            {
                d = new T();
                userData.Add(d);
            }
            return (T)d;
        }

        public bool Save()
        {
            try
            {
                // FileMode.Create truncates any existing file before writing.
                using (var f = new FileStream(FileName, FileMode.Create, FileAccess.Write))
                    Save(f);
                return true;
            }
            catch
            { // do nothing
            }
            return false;
        }

        public bool Load()
        {
            try
            {
                using (var f = new FileStream(FileName, FileMode.Open, FileAccess.Read))
                    Load(f);
                return true;
            }
            catch
            { // do nothing
            }
            return false;
        }

        private void Save(Stream str)
        {
            var list = new List<IUserDataObject>(this.userData);
            // Sorting by type name makes the file order stable, since HashSet order is undefined.
            list.Sort((o1, o2) => o1.GetType().ToString().CompareTo(o2.GetType().ToString()));
            var writer = new BinaryWriter(str);
            // Layout: Int32 count, then for each object a length-prefixed type name, an Int32 byte
            // count and the bytes.
            writer.Write(list.Count);
            foreach (var i in list)
            {
                var data = i.Serialize();
                writer.Write(i.GetType().AssemblyQualifiedName);
                writer.Write(data.Length);
                writer.Write(data);
            }
        }
        private void Load(Stream str)
        {
            // Clearing first makes a reload replace the objects rather than merge them.
            userData.Clear();
            var reader = new BinaryReader(str);
            var count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                var className = reader.ReadString();
                // Returns null instead of throwing for an unknown type; its bytes are still read
                // below, keeping the stream aligned.
                var type = Type.GetType(className, false);
                IUserDataObject obj = null;
                if (type != null)
                {
                    // The type needs a public parameterless constructor.
                    obj = (IUserDataObject)Activator.CreateInstance(type);
                    userData.Add(obj);
                }
                var size = reader.ReadInt32();
                var data = reader.ReadBytes(size);
                if (obj != null)
                    obj.Deserialize(data);
            }
        }
    }
}
