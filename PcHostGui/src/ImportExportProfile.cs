/*
 * Describes which templates take part in import and export, and stores named profiles per device
 * type and product ID. A TemplateProvisioningSpecifier is the chain of template names from just
 * below the first-class device down to one template, written with '>' between names. An
 * ImportExportProfile holds a list of specifiers and includes a template that a specifier names,
 * or that lies on the way down to one. ImportExportProfileCollection keeps a system list and a
 * user list of profiles for each DeviceID. It creates them empty on first access and round-trips
 * the whole map through a binary format sorted by DeviceID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities.ExtensibleObject;

namespace PcHostGui
{
    public class TemplateProvisioningSpecifier : ICloneable
    {
        /// <summary>
        /// Names run from top to bottom; the FirstClassDeviceTemplate itself is never an entry.
        /// </summary>
        private List<string> path;

        public TemplateProvisioningSpecifier()
        {
            path = new List<string>();
        }

        /// <summary>
        /// Inverse of ToString: "A&gt;B&gt;C" becomes the path [A, B, C]. Components are not
        /// trimmed.
        /// </summary>
        public static TemplateProvisioningSpecifier Parse(string s)
        {
            var ret = new TemplateProvisioningSpecifier();
            var comps = s.Split('>');
            ret.path.AddRange(comps);
            return ret;
        }
        /// <summary>
        /// Climbs Parent links, collecting names until it reaches a FirstClassDeviceTemplate or
        /// null, then reverses to top-down order. Passing the device itself, or null, gives an
        /// empty path.
        /// </summary>
        public static TemplateProvisioningSpecifier FromTemplate(Templates.Template t)
        {
            var ret = new TemplateProvisioningSpecifier();

            while(!(t == null || t is Templates.FirstClassDeviceTemplate))
            {
                ret.path.Add(t.Name);
                t = t.Parent;
            }

            ret.path.Reverse();

            return ret;
        }

        public bool IsPathToTemplate(Templates.Template t)
        {
            var other = FromTemplate(t);
            return Equals(other);
        }
        /// <summary>
        /// True when t's path is a strict prefix of this one, meaning this specifier points below
        /// t. With the spec A&gt;B&gt;C, a t at A&gt;B gives true, a t at A&gt;B&gt;C gives false
        /// (same length) and a t at A&gt;X gives false.
        /// </summary>
        public bool IsChildOfTemplate(Templates.Template t)
        {
            var other = FromTemplate(t);

            // This length check also keeps path[i] in range inside the loop.
            if (other.path.Count >= path.Count)
                return false;

            for (int i = 0; i < other.path.Count; i++)
            {
                if (other.path[i] != path[i])
                    return false;
            }

            return true;
        }
        /// <summary>
        /// The reverse of IsChildOfTemplate: true when t lies strictly below this path. With the
        /// spec A&gt;B, a t at A&gt;B&gt;C gives true.
        /// </summary>
        public bool IsParentOfTemplate(Templates.Template t)
        {
            var other = FromTemplate(t);

            if (other.path.Count <= path.Count)
                return false;

            for (int i = 0; i < path.Count; i++)
            {
                if (other.path[i] != path[i])
                    return false;
            }

            return true;
        }

        #region ICloneable Members

        /// <summary>
        /// Copies the name list into a new list, so later changes to one specifier do not affect
        /// the other.
        /// </summary>
        public object Clone()
        {
            var ret = new TemplateProvisioningSpecifier();
            ret.path.AddRange(path);
            return ret;
        }

        #endregion

        public override string ToString()
        {
            return String.Join(">", path.ToArray());
        }
        /// <summary>
        /// Equal only when the lengths match and every name matches by ordinal string comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as TemplateProvisioningSpecifier;

            if (other == null)
                return false;

            if (path.Count != other.path.Count)
                return false;

            for (int i = 0; i < path.Count; i++)
            {
                if (path[i] != other.path[i])
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Consistent with Equals, because equal paths join to the same '&gt;' string.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }
    public class ImportExportProfile : ExtensibleObject
    {
        private List<TemplateProvisioningSpecifier> toExport;
        public List<TemplateProvisioningSpecifier> ToExport
        {
            get { return toExport; }
            set { toExport = value; }
        }

        private string name = "Untitled";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public ImportExportProfile()
        {
            toExport = new List<TemplateProvisioningSpecifier>();
        }

        /// <summary>
        /// Checks the template itself and its ancestors, never its descendants. With the list
        /// [A&gt;B]: a t at A&gt;B matches; a t at A matches as a prefix; the device root has an
        /// empty path, which is a prefix of every non-empty spec, so it matches; a t at A&gt;B&gt;C
        /// does not match, because IsParentOfTemplate is not consulted.
        /// </summary>
        public bool IsIncluded(Templates.Template t)
        {
            if (t == null)
                return false;

            foreach (var loc in toExport)
            {
                if (loc.IsPathToTemplate(t) || loc.IsChildOfTemplate(t))
                    return true;
            }

            return false;
        }

        public void LoadAllFromDevice(Templates.FirstClassDeviceTemplate target)
        {
            LoadAllFromDevice(target, t => true);
        }
        /// <summary>
        /// Appends to ToExport without clearing it, so calling this twice adds duplicate
        /// specifiers.
        /// </summary>
        public void LoadAllFromDevice(Templates.FirstClassDeviceTemplate target, Predicate<Templates.DeviceTemplate> condition)
        {
            LoadAllFromDeviceHelper(target, condition);
        }
        /// <summary>
        /// Depth-first walk over DeviceTemplate children. A template is added only when the
        /// condition passes and it has an apply, is valid on its parent and is not a legacy
        /// feature. Children are visited whether or not their parent was added.
        /// </summary>
        private void LoadAllFromDeviceHelper(Templates.DeviceTemplate target, Predicate<Templates.DeviceTemplate> condition)
        {
            if (condition(target) && target.HasApply && target.ValidOnParent() && !target.IsLegacyFeature)
                toExport.Add(TemplateProvisioningSpecifier.FromTemplate(target));

            foreach (var child in target.Children.OfType<Templates.DeviceTemplate>())
                LoadAllFromDeviceHelper(child, condition);
        }

        public override string ToString()
        {
            return name;
        }
    }
    public class ImportExportProfileCollection : IUserDataObject
    {
        /// <summary>
        /// Key combining a device type name with a product ID. ToString and Parse use the form
        /// "TypeName|XXXX", with the ID as four hex digits, so 0x2A is written "002A".
        /// </summary>
        public class DeviceID : IComparable<DeviceID>
        {
            public string TypeName { get; private set; }
            public ushort ProductID { get; private set; }

            /// <summary>
            /// Stores deviceType.ToString(), so equality is by the type's name string, not by Type
            /// identity.
            /// </summary>
            public DeviceID(Type deviceType, ushort productID)
                : this(deviceType.ToString(), productID)
            {
            }
            private DeviceID(string typeName, ushort productID)
            {
                TypeName = typeName;
                ProductID = productID;
            }

            /// <summary>
            /// Consistent with Equals, since both depend only on TypeName and ProductID.
            /// </summary>
            public override int GetHashCode()
            {
                return TypeName.GetHashCode() ^ ProductID.GetHashCode();
            }
            public override bool Equals(object obj)
            {
                var other = obj as DeviceID;

                if (other == null)
                    return false;

                return TypeName == other.TypeName && ProductID == other.ProductID;
            }
            public override string ToString()
            {
                return String.Format("{0}|{1:X4}", TypeName, ProductID);
            }

            public static DeviceID Parse(string str)
            {
                var spl = str.Split('|');
                return new DeviceID(spl[0], UInt16.Parse(spl[1], System.Globalization.NumberStyles.HexNumber));
            }

            #region IComparable<DeviceID> Members

            /// <summary>
            /// Orders by type name using String.CompareTo, then by product ID. A null other counts
            /// as smaller, so it sorts first.
            /// </summary>
            public int CompareTo(DeviceID other)
            {
                if (other == null)
                    return 1;

                var comp1 = TypeName.CompareTo(other.TypeName);
                if (comp1 != 0)
                    return comp1;

                return ProductID.CompareTo(other.ProductID);
            }

            #endregion
        }

        private class DeviceConfig
        {
            public List<ImportExportProfile> SysProfiles { get; private set; }
            public List<ImportExportProfile> UserProfiles { get; private set; }

            public DeviceConfig(List<ImportExportProfile> sysProfiles, List<ImportExportProfile> userProfiles)
            {
                SysProfiles = sysProfiles;
                UserProfiles = userProfiles;
            }
            public DeviceConfig() : this(new List<ImportExportProfile>(), new List<ImportExportProfile>())
            {
            }
        }

        /// <summary>
        /// Entries appear on first Get*Profiles call or through Deserialize; nothing here removes
        /// them.
        /// </summary>
        private Dictionary<DeviceID, DeviceConfig> perProductID;

        public ImportExportProfileCollection()
        {
            perProductID = new Dictionary<DeviceID, DeviceConfig>();
        }

        /// <summary>
        /// Creates an empty entry for an unknown device. The returned list is the stored one, so
        /// the caller's additions persist and are included by Serialize.
        /// </summary>
        public List<ImportExportProfile> GetSysProfiles(DeviceID device)
        {
            if (!perProductID.ContainsKey(device))
                perProductID[device] = new DeviceConfig();

            return perProductID[device].SysProfiles;
        }
        public List<ImportExportProfile> GetUserProfiles(DeviceID device)
        {
            if (!perProductID.ContainsKey(device))
                perProductID[device] = new DeviceConfig();

            return perProductID[device].UserProfiles;
        }

        #region IUserDataObject Members

        /// <summary>
        /// Layout: an Int32 device count, then for each device its ToString (a length-prefixed
        /// BinaryWriter string), its system list and its user list. Sorting the keys first makes
        /// the byte output independent of dictionary order.
        /// </summary>
        public byte[] Serialize()
        {
            using (var ms = new System.IO.MemoryStream())
            {
                var writer = new System.IO.BinaryWriter(ms);

                var devices = new List<DeviceID>(perProductID.Keys);
                devices.Sort();

                writer.Write(devices.Count);
                foreach (var device in devices)
                {
                    writer.Write(device.ToString());
                    Serialize(perProductID[device].SysProfiles, writer);
                    Serialize(perProductID[device].UserProfiles, writer);
                }

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Each list is written as an Int32 count, then an Int32 length and the ToBytes payload for
        /// each profile. That length prefix is what lets Deserialize read each payload separately.
        /// </summary>
        private static void Serialize(List<ImportExportProfile> lst, System.IO.BinaryWriter writer)
        {
            writer.Write(lst.Count);
            foreach (var x in lst)
            {
                var data = x.ToBytes();
                writer.Write(data.Length);
                writer.Write(data);
            }
        }
        /// <summary>
        /// Reads one list in the same layout Serialize wrote, creating a new ImportExportProfile
        /// for each payload.
        /// </summary>
        private static List<ImportExportProfile> Deserialize(System.IO.BinaryReader reader)
        {
            var ret = new List<ImportExportProfile>();

            int num = reader.ReadInt32();
            for (int i = 0; i < num; i++)
            {
                var x = new ImportExportProfile();

                int len = reader.ReadInt32();
                var bytes = reader.ReadBytes(len);
                x.FromBytes(bytes);
                ret.Add(x);
            }

            return ret;
        }

        /// <summary>
        /// Reads into a fresh dictionary and replaces perProductID only after every record is read,
        /// so an exception part-way leaves the current profiles untouched. If a device appears
        /// twice, the later record wins through the indexer.
        /// </summary>
        public void Deserialize(byte[] bytes)
        {
            using (var ms = new System.IO.MemoryStream(bytes))
            {
                var reader = new System.IO.BinaryReader(ms);

                var dict = new Dictionary<DeviceID, DeviceConfig>();

                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    var device = DeviceID.Parse(reader.ReadString());
                    var sys = Deserialize(reader);
                    var user = Deserialize(reader);

                    dict[device] = new DeviceConfig(sys, user);
                }

                perProductID = dict;
            }
        }

        #endregion
    }
}
