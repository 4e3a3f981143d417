using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Tests.Messages
{
    /// <summary>
    /// A structure with one field, declared like the structures of the host message sets.
    /// </summary>
    public class SampleEntry : PackableNotifyBase, ICustomType, ICloneable
    {
        private ushort vid;

        public SampleEntry() { }

        public SampleEntry(ushort vid) { this.vid = vid; }

        public ushort Vid
        {
            get { return vid; }
            set
            {
                if (value == vid) return;
                vid = value;
                OnPropertyChanged("Vid");
            }
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.Vid);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Vid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Vid");
            }
        }

        public int GetByteLength() { return 2; }

        public SampleEntry Clone() { return new SampleEntry(this.Vid); }

        object ICloneable.Clone() { return Clone(); }
    }

    internal class SampleEntryDescriptor : StructureDescriptor<SampleEntry>
    {
        public SampleEntryDescriptor()
            : base("SampleEntry", "Sample Entry", "One entry", TestCategory.Instance)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new SampleEntry_VidFieldDescriptor() };
        }
    }

    internal class SampleEntry_VidFieldDescriptor : FieldDescriptor<ushort, SampleEntry>
    {
        public SampleEntry_VidFieldDescriptor() : base("Vid", "VID", "VLAN ID") { }

        public override ushort GetValue(SampleEntry parent) { return parent.Vid; }

        public override void SetValue(SampleEntry parent, ushort value) { parent.Vid = value; }
    }
}
