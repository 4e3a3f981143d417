/*
 * Holds a statistic whose group has no dedicated class, keeping the element as a raw byte so any
 * encoding can be packed and unpacked without an enum. It uses the same layout as the typed
 * element classes: base fields, then one element byte, with GetSpecificByteLength matching that
 * byte. Unlike those classes, Group is an ordinary settable value that starts at zero, so callers
 * must set it explicitly to describe a real group.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents a statistic in an unknown group.  Used as a catch-all for stat element encodings that are not explicitly listed in this library.
    /// </summary>
    public class StatElemUnknown : StatElemBase, IEquatable<StatElemUnknown>
    {
        private byte element;

        public StatElemUnknown()
        {
            element = 0;
            // Uses the inherited Group setter, which this class does not override, so the group
            // can later be changed freely.
            Group = (StatGroup) 0x00;
        }

        public StatElemUnknown(byte element) : this()
        {
            Element = element;
        }

        /// <summary>
        /// Statistic element
        /// </summary>
        public byte Element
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
        public bool Equals(StatElemUnknown other)
        {
            if (ReferenceEquals(null, other)) return false;
            return base.Equals(other) && Element.Equals(other.Element);
        }

        /// <inheritdoc />
        public override bool Equals(StatElemBase other)
        {
            // Requires a StatElemUnknown or a subclass, so an unknown element never equals a typed
            // one such as StatElemOnuEponTx even with the same group and byte.
            return !ReferenceEquals(null, other) && typeof (StatElemUnknown).IsAssignableFrom(other.GetType()) && Equals((StatElemUnknown) other);
        }

        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(Element);
        }

        /// <summary>
        /// The clone gets Element and Group from this instance.
        /// </summary>
        public StatElemUnknown CloneSpecific()
        {
            // The new instance starts with group zero, so Group must be copied here explicitly.
            // The typed classes differ because their constructors fix the group.
            var clone = new StatElemUnknown();
            clone.Group = Group;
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
                Element = reader.ReadByte();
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
            return Element;
        }

        public override void SetStatId(byte id)
        {
            Element = id;
        }
    }
}
