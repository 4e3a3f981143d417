using System;
using System.IO;
using System.Collections.ObjectModel;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Specifies an OLT rule action of 'SetCosWithReplaceTag'
    /// </summary>
    public sealed class OltRuleActionSetCosWithReplaceTag : OltRuleAction, IEquatable<OltRuleActionSetCosWithReplaceTag>
    {
        /// <summary>
        /// Each field is one byte on the wire, so the specific payload is always two bytes.
        /// </summary>
        private byte vlanLayerBitmap;
        private byte cos;
        
        /// <summary>
        /// Constructs an instance of <see cref="OltRuleActionSetCosWithReplaceTag" />
        /// </summary>
        public OltRuleActionSetCosWithReplaceTag()
        {
            this.vlanLayerBitmap = 0;
            this.cos = 0;
            // The action code is fixed at construction through the base property. The override
            // below refuses any other code, so this is the only place it is set.
            base.Action = OltRuleCmd.SetCosWithReplaceTag;
        }

        /// <summary>
        /// Constructs an instance of <see cref="OltRuleActionSetCosWithReplaceTag" /> with specified parameters
        /// </summary>
        /// <param name="vlanLayerBitmap">Bit [0] indicates outermost VLAN (SVLAN), Bit [1] the next-to-outermost and so on.</param>
        /// <param name="cos">New cos value</param>
        public OltRuleActionSetCosWithReplaceTag(byte vlanLayerBitmap, byte cos)
            : this()
        {
            // Goes through the property setters so any later checks added to them also apply on
            // construction.
            VlanLayerBitmap = vlanLayerBitmap;
            Cos = cos;
        }

        /// <summary>
        /// Bit [0] indicates outermost VLAN (SVLAN), Bit [1] the next-to-outermost and so on.
        /// </summary>
        public byte VlanLayerBitmap
        {
            get { return this.vlanLayerBitmap; }
            set { this.vlanLayerBitmap = value; }
        }

        /// <summary>
        /// The new cos
        /// </summary>
        public byte Cos
        {
            get { return this.cos; }
            set { this.cos = value; }
        }

        /// <summary>
        /// Action code of OLT rule action.  This must be SetCosWithReplaceTag and cannot be changed to any other value.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                // Only SetCosWithReplaceTag is accepted here; any other code throws. Deserialising
                // or copying into this type can therefore never change which action it represents.
                if (value != OltRuleCmd.SetCosWithReplaceTag)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetCosWithReplaceTag");
                }
            }
        }

        /// <summary>
        /// Compares to another <see cref="OltRuleActionSetCosWithReplaceTag" />
        /// </summary>
        /// <param name="other">The other <see cref="OltRuleActionSetCosWithReplaceTag" /> to compare</param>
        /// <returns>True if equal; otherwise, false.</returns>
        public bool Equals(OltRuleActionSetCosWithReplaceTag other)
        {
            if (other == null)
            {
                return false;
            }

            // The base comparison runs first, covering the shared parts such as the action code,
            // before the two bytes are compared.
            if (base.Equals(other))
            {
                {
                    if (this.VlanLayerBitmap.Equals(other.VlanLayerBitmap))
                    {
                        {
                            if (this.Cos.Equals(other.Cos))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <see cref="IEquatable.Equals(object)" />
        public  override  bool Equals(OltRuleAction other)
        {
            // The class is sealed, so the assignability test accepts only this exact type; an
            // action of another kind is never equal to this one.
            return (other != null) && (typeof(OltRuleActionSetCosWithReplaceTag).IsAssignableFrom(other.GetType())) && Equals((OltRuleActionSetCosWithReplaceTag)other);
        }

        /// <see cref="IStructure.Pack" />
   public override void Pack(BinaryWriter writer)
        {
            // The base header is written first, then the bitmap and the class of service, in the
            // same order UnpackClassifiedFields reads them back. Reordering either side would swap
            // the two bytes.
            base.Pack(writer);
            writer.Write(this.VlanLayerBitmap);
            writer.Write(this.Cos);
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public OltRuleActionSetCosWithReplaceTag CloneSpecific()
        {
            // The copy starts from the default constructor, so its action code is already correct.
            // Only the two value fields need copying.
            var clone = new OltRuleActionSetCosWithReplaceTag();

            clone.VlanLayerBitmap = this.VlanLayerBitmap;
            clone.Cos = this.Cos;
            return clone;
        }

        /// <see cref="IStructure.GetByteLength" />
   protected override int GetSpecificByteLength()
        {
            // Counts only the bytes after the base part: 1 + 1 = 2.
            int byteLength = 0;
            byteLength += sizeof(byte); // this.VlanLayerBitmap
            byteLength += sizeof(byte); // this.Cos
            return byteLength;
        }

        /// <see cref="IStructure.Unpack" />
   protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // The read order must mirror Pack: bitmap, then class of service.
            this.VlanLayerBitmap = reader.ReadByte();
            this.Cos = reader.ReadByte();

            // Any bytes left in the stream after the known fields are kept, so trailing data is
            // not lost. If nothing is left, the collection is empty.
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
