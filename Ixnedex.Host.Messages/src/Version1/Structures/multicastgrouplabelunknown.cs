/*
 * Represents a multicast group label of unknown type that carries only what
 * MulticastGroupLabelBase holds. Its label type is set to None, it adds zero bytes to the base
 * length, it reads nothing during classified unpacking, and its descriptor lists no fields.
 * Cloning and equality therefore depend only on Length and the base comparison.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    public class MulticastGroupLabelUnknown : MulticastGroupLabelBase, IEquatable<MulticastGroupLabelUnknown>
    {
        public MulticastGroupLabelUnknown()
        {
            base.LabelType = MulticastGroupLabelId.None;
        }

        public MulticastGroupLabelUnknown(byte length)
            : this()
        {
            Length = length;
        }

        public bool Equals(MulticastGroupLabelUnknown other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        /// <summary>
        /// Accepts MulticastGroupLabelUnknown or any subclass and then compares with the typed
        /// overload; a label of another kind, such as MulticastGroupLabelVlanIpV4, is never equal.
        /// </summary>
        public override bool Equals(MulticastGroupLabelBase other)
        {
            return (object)other != null
                && typeof(MulticastGroupLabelUnknown).IsAssignableFrom(other.GetType())
                && Equals((MulticastGroupLabelUnknown)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Copies Length only; LabelType comes from the constructor as None.
        /// </summary>
        public MulticastGroupLabelUnknown CloneSpecific()
        {
            MulticastGroupLabelUnknown clone = new MulticastGroupLabelUnknown();
            clone.Length = Length;
            return clone;
        }

        /// <summary>
        /// Nothing follows the base part on the wire, so this adds 0.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class MulticastGroupLabelUnknownDescriptor : StructureDescriptor<MulticastGroupLabelUnknown>
    {
        public MulticastGroupLabelUnknownDescriptor()
            : base("MulticastGroupLabelUnknown", "Multicast Group Label Unknown", "Unknown type of multicast group label", Categories.Igmp)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
            };
        }
    }
}
