/*
 * Holds a list of Preset objects and converts it to and from a byte array. The format is a 32-bit
 * count followed, for each preset, by a 32-bit length and that preset's own bytes.
 */
using System;
using System.Collections.Generic;
namespace PcHostGui.CustomStats
{
    public class PresetCollection: List<Preset>, IUserDataObject
    {
        #region IUserDataObject Members

        public PresetCollection() : base() {}

        public byte[] Serialize()
        {
            byte[] retBytes;

            using (System.IO.MemoryStream memStream = new System.IO.MemoryStream())
            {

                System.IO.BinaryWriter writer = new System.IO.BinaryWriter(memStream);

                byte[] presetBytes;

                // The count goes first so that Deserialize knows how many length-prefixed records
                // to read.
                writer.Write(this.Count);

                foreach (Preset p in this)
                {
                    presetBytes = p.ToBytes();
                    // The length prefix lets the reader take exactly one preset's bytes, whatever
                    // size ToBytes produces.
                    writer.Write(presetBytes.Length);
                    writer.Write(presetBytes);
                }

                retBytes = memStream.ToArray();
            }

            return retBytes;
        }

        public void Deserialize(byte[] bytes)
        {
            // Records are read into a temporary list, and the collection is replaced only after
            // the loop ends, so a read that throws part way leaves the current contents unchanged.
            List<Preset> tmpPresets = new List<Preset>();

            using (System.IO.MemoryStream memStream = new System.IO.MemoryStream(bytes))
            {
                System.IO.BinaryReader reader = new System.IO.BinaryReader(memStream);

                int numPresets = reader.ReadInt32();
                Preset p;
                int len;
                for (int ii = 0; ii < numPresets; ii++)
                {
                    p = new Preset();
                    len = reader.ReadInt32();
                    p.FromBytes(reader.ReadBytes(len));
                    tmpPresets.Add(p);
                }
            }

            this.Clear();
            this.AddRange(tmpPresets);
        }
        #endregion
    }
}
