using System;
using System.IO;
using System.Collections.ObjectModel;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Specifies an OLT rule action of 'SetDiscardFlag'
    /// </summary>
    public sealed class OltRuleActionSetDiscardFlag : OltRuleAction, IEquatable<OltRuleActionSetDiscardFlag>
    {
        /// <summary>
        /// A 16-bit bitmap, written as two bytes in little-endian order by BinaryWriter.
        /// </summary>
        private ushort portBitmap;
        
        /// <summary>
        /// Constructs an instance of <see cref="OltRuleActionSetDiscardFlag" />
        /// </summary>
        public OltRuleActionSetDiscardFlag()
        {
            this.portBitmap = 0;
            // The action code is fixed here. The override below throws on any other code, so it
            // cannot drift after construction.
            base.Action = OltRuleCmd.SetDiscardFlag;
        }

        /// <summary>
        /// Constructs an instance of <see cref="OltRuleActionSetDiscardFlag" /> with specified parameters
        /// </summary>
        /// <param name="portBitmap">Which OLT ports [EPON-0=0...NNI-1=3] to set the discard flag on (0 for auto)</param>
        public OltRuleActionSetDiscardFlag(ushort portBitmap)
            : this()
        {
            // Per the field's own description, 0 means automatic port selection, not "no ports".
            PortBitmap = portBitmap;
        }

        /// <summary>
        /// Which OLT ports [EPON-0=0...NNI-1=3] to set the discard flag on (0 for auto)
        /// </summary>
        public ushort PortBitmap
        {
            get { return this.portBitmap; }
            set { this.portBitmap = value; }
        }

        /// <summary>
        /// Action code of OLT rule action.  This must be SetDiscardFlag and cannot be changed to any other value.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                // Only SetDiscardFlag is accepted; any other code throws
                // MessageFrameworkOperationException.
                if (value != OltRuleCmd.SetDiscardFlag)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetDiscardFlag");
                }
            }
        }

        /// <summary>
        /// Compares to another <see cref="OltRuleActionSetDiscardFlag" />
        /// </summary>
        /// <param name="other">The other <see cref="OltRuleActionSetDiscardFlag" /> to compare</param>
        /// <returns>True if equal; otherwise, false.</returns>
        public bool Equals(OltRuleActionSetDiscardFlag other)
        {
            if (other == null)
            {
                return false;
            }

            // The shared base fields are compared before the port bitmap.
            if (base.Equals(other))
            {
                {
                    if (this.PortBitmap.Equals(other.PortBitmap))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <see cref="IEquatable.Equals(object)" />
        public  override  bool Equals(OltRuleAction other)
        {
            // Because the class is sealed, the type test matches this exact type only.
            return (other != null) && (typeof(OltRuleActionSetDiscardFlag).IsAssignableFrom(other.GetType())) && Equals((OltRuleActionSetDiscardFlag)other);
        }

        /// <see cref="IStructure.Pack" />
   public override void Pack(BinaryWriter writer)
        {
            // The base header is written before the bitmap. Unpack reads the bitmap as the first
            // specific field, so this order must hold.
            base.Pack(writer);
            writer.Write(this.PortBitmap);
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public OltRuleActionSetDiscardFlag CloneSpecific()
        {
            // The default constructor already sets the action code; only the bitmap is copied.
            var clone = new OltRuleActionSetDiscardFlag();

            clone.PortBitmap = this.PortBitmap;
            return clone;
        }

        /// <see cref="IStructure.GetByteLength" />
   protected override int GetSpecificByteLength()
        {
            // The payload is sizeof(ushort) = 2 bytes.
            int byteLength = 0;
            byteLength += sizeof(ushort); // this.PortBitmap
            return byteLength;
        }

        /// <see cref="IStructure.Unpack" />
   protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Reads two bytes little-endian, mirroring BinaryWriter.Write(ushort) in Pack; for
            // example bytes 05 00 give 0x0005.
            this.PortBitmap = reader.ReadUInt16();

            // Trailing bytes beyond the bitmap are kept as unparsed data. This is empty when the
            // stream ends exactly here.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
