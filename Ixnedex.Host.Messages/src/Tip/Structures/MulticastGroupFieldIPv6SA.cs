/*
 * Multicast group match field that carries an IPv6 source address, with its classifier fixed at
 * IPv6SA. It packs as the base Mask byte followed by the address.
 * MulticastGroupFieldBase.StaticUnpack creates it when the Mask byte is IPv6SA and then calls
 * UnpackClassifiedFields to read the address into the instance the constructor made.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class MulticastGroupFieldIPv6SA : MulticastGroupFieldBase, IEquatable<MulticastGroupFieldIPv6SA>
    {
        private Ipv6Address sa;

        public MulticastGroupFieldIPv6SA()
        {
            this.sa = new Ipv6Address();

            // Sets the backing field through base.Mask, because this class's own Mask setter only
            // validates and never stores.
            base.Mask = MulticastGroupType.IPv6SA;
        }

        public MulticastGroupFieldIPv6SA(Ipv6Address sa) : this()
        {
            Sa = sa;
        }

        public Ipv6Address Sa
        {
            get
            {
                return sa;
            }

            set
            {
                if (value == Sa)
                {
                    return;
                }

                // Rejecting null lets Pack, Equals, Clone and UnpackClassifiedFields dereference
                // Sa without checks.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                sa = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Sa"));
            }
        }

        public override MulticastGroupType Mask
        {
            get
            {
                return base.Mask;
            }

            set
            {
                // Any other value throws. IPv6SA itself is accepted and ignored, which lets
                // StaticUnpack and the base Unpack assign the mask without error.
                if (value != MulticastGroupType.IPv6SA)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IPv6SA");
                }
            }
        }

        /// <summary>
        /// Checks if this instance is considered to be the same value
        /// as another object.
        /// </summary>
        /// <param name="other">The other object.</param>
        /// <returns>A boolean value indicating whether this instance is
        /// considered to be the same value as <c>other</c>.</returns>
        public bool Equals(MulticastGroupFieldIPv6SA other)
        {
            if (other == null)
            {
                return false;
            }

            return true
                && base.Equals(other) && Sa.Equals(other.Sa);
        }

        public override bool Equals(MulticastGroupFieldBase other)
        {
            // Requires other to be this type or derived from it, so a different subtype is never
            // equal even if its payload compared equal.
            return other != null && typeof(MulticastGroupFieldIPv6SA).IsAssignableFrom(other.GetType()) && Equals((MulticastGroupFieldIPv6SA)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            Sa.Pack(writer);
        }

        public MulticastGroupFieldIPv6SA CloneSpecific()
        {
            var clone = new MulticastGroupFieldIPv6SA();

            // Deep-copies the address so the clone and the original do not share it. Mask needs no
            // copy, since the constructor sets it.
            clone.Sa = Sa.Clone();

            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int len = 0;
            // 16 bytes for the IPv6 address, counted as 4 * 4. With the base Mask byte the packed
            // size is 17.
            len += 4 * 4;
            return len;
        }
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Unpacks in place into the existing address object rather than replacing it, so
                // Sa keeps the same instance.
                Sa.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Sa");
            }
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
