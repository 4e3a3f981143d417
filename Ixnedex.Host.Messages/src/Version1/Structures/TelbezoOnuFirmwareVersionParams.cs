/*
 * Holds a firmware version as a bounded list of bytes and packs it as a one-byte count followed by
 * those bytes. VersionCount is not stored but read from the list, which is why its descriptor
 * refuses writes and the list descriptor names it as the count field. Unpack reads the count and
 * then that many bytes into the existing list. GetByteLength gives the matching size of one plus
 * the entry count. The minimum and maximum bounds are fixed by the list the constructor creates,
 * because the Version setter rejects any list with other bounds.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    public class TelbezoOnuFirmwareVersionParams : PackableNotifyBase, ICustomType, IEquatable<TelbezoOnuFirmwareVersionParams>
    {
        private BoundedList<byte> version;

        public TelbezoOnuFirmwareVersionParams()
        {
            // The bounds of this list become the only ones the Version setter will accept later.
            version = new BoundedList<byte>();
        }
        
        public TelbezoOnuFirmwareVersionParams(IEnumerable<byte> version)
            : this()
        {
            // Values are added to the default list instead of replacing it, so that list's bounds
            // apply.
            Version.AddRange(version);
        }

        public TelbezoOnuFirmwareVersionParams(params byte[] version)
            : this()
        {
            Version.AddRange(version);
        }

        public byte VersionCount
        {
            get
            {
                // The count is a single byte, which matches the byte Pack writes ahead of the
                // entries.
                return (byte)this.Version.Count;
            }
        }
        
        /// <summary>
        /// Firmware version (ASCII)
        /// </summary>
        public BoundedList<byte> Version
        {
            get
            {
                return this.version;
            }

            set
            {
                // Assigning the same list does nothing and raises no PropertyChanged.
                if (value == Version)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must carry the same bounds as the current one, so the limits
                // set at construction stay in force.
                if (value.MinimumEntries != this.version.MinimumEntries || value.MaximumEntries != this.version.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.version = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Version"));
            }
        }

        public bool Equals(TelbezoOnuFirmwareVersionParams other)
        {
            if ((object)other == null)
            {
                return false;
            }

            // Only the list contents are compared, through EntriesEqual.
            return Version.EntriesEqual(other.Version);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is a count byte followed by one byte per entry; three entries give
            // four bytes, the same total GetByteLength returns.
            writer.Write(VersionCount);
            for (int i = 0; i < Version.Count; i++)
            {
                writer.Write(Version[i]);
            }
        }

        public new TelbezoOnuFirmwareVersionParams Clone()
        {
            TelbezoOnuFirmwareVersionParams clone = new TelbezoOnuFirmwareVersionParams();
            // The copy goes through the Version setter, so the cloned list must keep the
            // original's bounds or the setter throws.
            clone.Version = Version.Clone();
            return clone;
        }

        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength++;
            byteLength += Version.Count;
            return byteLength;
        }

        public override void Unpack(BinaryReader reader)
        {
            byte tmpVersionCount = 0;
            try
            {
                // A missing count byte throws MessageUnpackException naming VersionCount before
                // the list is touched.
                tmpVersionCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VersionCount");
            }
            try
            {
                // The list is cleared and refilled in place, so a failed read leaves only the
                // bytes read so far, and no PropertyChanged is raised for Version.
                Version.Clear();
                while (Version.Count < tmpVersionCount)
                {
                    byte newVersion = reader.ReadByte();
                    Version.Add(newVersion);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Version");
            }
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    internal class TelbezoOnuFirmwareVersionParamsDescriptor : StructureDescriptor<TelbezoOnuFirmwareVersionParams>
    {
        public TelbezoOnuFirmwareVersionParamsDescriptor()
            : base("TelbezoOnuFirmwareVersionParams", "Telbezo ONU Firmware Version Params", "Parameters for TELBEZO \"get ONU firmware version\" TLV", Categories.Telbezo, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] descriptors =
            {
                new TelbezoOnuFirmwareVersionParams_VersionCountFieldDescriptor(),
                new TelbezoOnuFirmwareVersionParams_VersionFieldDescriptor(),
            };

            return descriptors;
        }
    }

    internal class TelbezoOnuFirmwareVersionParams_VersionCountFieldDescriptor : FieldDescriptor<byte, TelbezoOnuFirmwareVersionParams>
    {
        public TelbezoOnuFirmwareVersionParams_VersionCountFieldDescriptor()
            : base("VersionCount", "Version Count", "Number of elements in Version")
        {
        }

        /// <summary>
        /// VersionCount comes from the list length, so it can only be read.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override byte GetValue(TelbezoOnuFirmwareVersionParams parent)
        {
            return parent.VersionCount;
        }
    }

    internal class TelbezoOnuFirmwareVersionParams_VersionFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuFirmwareVersionParams>
    {
        public TelbezoOnuFirmwareVersionParams_VersionFieldDescriptor()
            : base("Version", "Version", "Firmware version (ASCII)")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Names the VersionCount descriptor as the list's count field; each call creates a new
            // instance.
            return new ListFieldInfo<byte>(null, null, new TelbezoOnuFirmwareVersionParams_VersionCountFieldDescriptor(), null);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuFirmwareVersionParams parent)
        {
            return parent.Version;
        }

        public override void SetValue(TelbezoOnuFirmwareVersionParams parent, BoundedList<byte> value)
        {
            // Assignment goes through the property, so null and lists with different bounds are
            // rejected.
            parent.Version = value;
        }
    }
}
