/*
 * IPv4 destination-address variant of MulticastGroupFieldBase, with its Mask classifier fixed at
 * IPv4DA and one added field, a four-byte IpAddress. Pack writes the base fields through base.Pack
 * and then Da. UnpackClassifiedFields and GetSpecificByteLength cover only Da.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class MulticastGroupFieldIPv4DA
        : MulticastGroupFieldBase, IEquatable<MulticastGroupFieldIPv4DA>
    {
        private IpAddress da;

        public MulticastGroupFieldIPv4DA()
            : base()
        {
            // Starts with a fresh IpAddress so that Da is not null from the outset; the setter
            // rejects null afterwards.
            da = new IpAddress();
            base.Mask = MulticastGroupType.IPv4DA;
        }
        public MulticastGroupFieldIPv4DA(IpAddress da)
            :this()
        {
            Da = da;
        }

        #region Properties

        public IpAddress Da
        {
            get { return da; }
            set {
                if (value != Da)
                {
                    if (value == null)
                        throw new ArgumentNullException();
                    
                    da = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Da"));
                }
            }
        }

        public override MulticastGroupType Mask
        {
            get { return base.Mask; }
            // Re-assigning IPv4DA does nothing; any other value throws
            // MessageFrameworkOperationException.
            set { 
            if(value != MulticastGroupType.IPv4DA)
                throw new MessageFrameworkOperationException("Classifier value cannot be changed from IPv4DA");
            }
        }

        #endregion

        public bool Equals(MulticastGroupFieldIPv4DA other)
        {
            if (other == null)
                return false;

            return base.Equals(other) &&
                this.Da.Equals(other.Da);
        }

        /// <summary>
        /// Only this type or a subclass can compare equal; the typed Equals then requires base
        /// equality and equal Da values.
        /// </summary>
        public override bool Equals(MulticastGroupFieldBase other)
        {
            return other != null &&
            typeof( MulticastGroupFieldIPv4DA ).IsAssignableFrom( other.GetType() ) &&
            Equals( (MulticastGroupFieldIPv4DA) other );
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            this.Da.Pack(writer);
        }

        public MulticastGroupFieldIPv4DA CloneSpecific()
        {
            MulticastGroupFieldIPv4DA copy = new MulticastGroupFieldIPv4DA();
            // Goes through the Da setter, so a null result from Clone would be rejected there.
            copy.Da = this.Da.Clone();
            return copy;
        }

        protected override int GetSpecificByteLength()
        {
            int bytePackedSize = 0;
            // An IPv4 address takes 4 bytes; this count must match what Da.Pack writes.
            bytePackedSize += 4 /*Da*/;
            return bytePackedSize;
        }

#pragma warning disable 168
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing IpAddress instance instead of assigning a new one, so
                // the Da setter is bypassed and no PropertyChanged is raised for it.
                this.Da.Unpack(reader);
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Da");
            }
        }
#pragma warning restore 168

        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }
}
