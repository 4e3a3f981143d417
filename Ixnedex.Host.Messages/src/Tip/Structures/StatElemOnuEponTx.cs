/*
 * Represents one statistic in the OnuEponTx group as a fixed group plus a one-byte element code,
 * with change notification, equality, cloning and binary packing. The constructor stores the group
 * once, and the Group override then refuses any other value, so every instance stays in OnuEponTx.
 * Pack writes the base fields and then the element byte. UnpackClassifiedFields reads that byte
 * back, and GetSpecificByteLength reports that same single byte, so the three must change
 * together.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Uniquely identifies a statistic in the group 'OnuEponTx'
    /// </summary>
    public class StatElemOnuEponTx : StatElemBase, IEquatable<StatElemOnuEponTx>
    {
        private StatOnuEponTx element;

        /// <summary>
        /// Writes base.Group directly because the overriding setter below only validates and never
        /// stores. The field is set without raising PropertyChanged.
        /// </summary>
        public StatElemOnuEponTx()
        {
            element = StatOnuEponTx.None;
            base.Group = StatGroup.OnuEponTx;
        }

        /// <summary>
        /// Runs the default constructor first and then goes through the setter, so an event is
        /// raised only when the element differs from None.
        /// </summary>
        public StatElemOnuEponTx(StatOnuEponTx element) : this()
        {
            Element = element;
        }

        /// <summary>
        /// Statistic element
        /// </summary>
        public StatOnuEponTx Element
        {
            get => element;
            set
            {
                if (value == Element) return;
                element = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Element)));
            }
        }

        /// <inheritdoc />
        public override StatGroup Group
        {
            get
            {
                return base.Group;
            }
            set {
                // Assigning OnuEponTx again is a silent no-op, and any other group throws.
                if (value != StatGroup.OnuEponTx)
                {
                    throw new MessageFrameworkOperationException($"Classifier value cannot be changed from {nameof(StatGroup.OnuEponTx)}");
                }
            }
        }

        /// <inheritdoc />
        public bool Equals(StatElemOnuEponTx other)
        {
            if (ReferenceEquals(null, other)) return false;
            return base.Equals(other) && Element.Equals(other.Element);
        }

        /// <inheritdoc />
        public override bool Equals(StatElemBase other)
        {
            // The runtime type check makes an element of another class, such as StatElemUnknown,
            // unequal even when the base fields match.
            return !ReferenceEquals(null, other) && typeof (StatElemOnuEponTx).IsAssignableFrom(other.GetType()) && Equals((StatElemOnuEponTx) other);
        }

        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write((byte) Element);
        }

        public StatElemOnuEponTx CloneSpecific()
        {
            var clone = new StatElemOnuEponTx();
            clone.Element = Element;
            return clone;
        }

        /// <inheritdoc />
        protected override int GetSpecificByteLength()
        {
            var length = 0;
            length++;
            return length;
        }

        /// <inheritdoc />
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // The cast accepts any byte, including one with no named StatOnuEponTx member. A
                // failed read, such as hitting end of stream, surfaces as MessageUnpackException
                // naming Element.
                Element = (StatOnuEponTx) reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException(nameof(Element));
            }
        }

        /// <inheritdoc />
        public override object Clone()
        {
            return CloneSpecific();
        }

        public override byte GetIdAsByte()
        {
            return (byte) Element;
        }

        public override void SetStatId(byte id)
        {
            Element = (StatOnuEponTx) id;
        }
    }
}
