using System;
using System.Collections.Generic;
using System.IO;

namespace PcHostGui.CustomStats
{
    /// <summary>
    /// A named set of statistic categories the user saved (values are not saved).
    /// </summary>
    public class Preset : ICloneable
    {
        public string Name { get; set; }

        public List<StatCategory> Categories { get; private set; }

        public Preset()
        {
            Name = "";
            Categories = new List<StatCategory>();
        }

        public object Clone()
        {
            Preset clone = new Preset { Name = Name };
            foreach (StatCategory category in Categories)
                clone.Categories.Add(category.Clone());
            return clone;
        }

        /// <summary>
        /// Layout: the name, an Int32 category count, then each category's selection.
        /// </summary>
        public byte[] ToBytes()
        {
            using (var mem = new MemoryStream())
            {
                var writer = new BinaryWriter(mem);
                writer.Write(Name ?? "");
                writer.Write(Categories.Count);
                foreach (StatCategory category in Categories)
                    category.Write(writer);
                writer.Flush();
                return mem.ToArray();
            }
        }

        public void FromBytes(byte[] bytes)
        {
            using (var mem = new MemoryStream(bytes))
            {
                var reader = new BinaryReader(mem);
                string name = reader.ReadString();
                int count = reader.ReadInt32();
                var categories = new List<StatCategory>();
                for (int i = 0; i < count; i++)
                    categories.Add(StatCategory.Read(reader));

                Name = name;
                Categories.Clear();
                Categories.AddRange(categories);
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
