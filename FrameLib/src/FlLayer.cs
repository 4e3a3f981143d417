using System;
using System.IO;
using Utilities;
using System.ComponentModel;
namespace FrameLib
{
    /// <summary>
    /// All layer classes should extend this class to guarantee that all can be packed and unpacked
    /// and to ensure that a meaningful ToString method is provided.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public abstract class FlLayer : IPackable
    {
        /// <summary>
        /// Packs the layer into the given BinaryWriter
        /// </summary>
        /// <param name="b">BinaryWriter</param>
        public virtual void Pack(BinaryWriter b)
        {
            // The base throws, so every concrete layer must override Pack and Unpack, and
            // GetLength depends on that override.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unpacks the layer from the given BinaryReader
        /// </summary>
        /// <param name="b">BinaryReader</param>
        public virtual void Unpack(BinaryReader b)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns length of class when written out using binary writer to a stream
        /// </summary>
        /// <returns>The length in bytes</returns>
        public int GetLength()
        {
            // The size comes from packing, so it throws on any layer that has no Pack override.
            MemoryStream ms = new MemoryStream();
            BinaryWriter b = new BinaryWriter(ms);
            Pack(b);
            b.Close();
            return ms.ToArray().Length;
        }

        /// <summary>
        /// Returns the string representation of the object
        /// </summary>
        /// <returns>The string representation</returns>
        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
    }
}
