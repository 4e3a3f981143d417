using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// A DHCP unique identifier (RFC 3315 section 9): the 2-byte DUID type followed by the type's
    /// fields. DuidLength is the packed length, which the client/server id options use as their
    /// option length.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public abstract class FlDhcpV6DuidBase : IPackable
    {
        public FlDhcpV6DuidTypes DuidType { get; set; }

        public ushort DuidLength { get; set; }

        public virtual void Pack(BinaryWriter b)
        {
            b.Write((ushort)DuidType);
        }

        public virtual void Unpack(BinaryReader b)
        {
            DuidType = (FlDhcpV6DuidTypes)b.ReadUInt16();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
    }
}
