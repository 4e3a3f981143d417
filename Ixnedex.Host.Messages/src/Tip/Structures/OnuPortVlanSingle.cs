/*
 * Holds one port VLAN rule: an ingress tag, a translated tag, an ingress modification, an egress
 * modification and a reserved byte. Both modification fields start as PassUnmodified. The setters
 * raise PropertyChanged only on a real change and reject null tags. Pack and Unpack handle the
 * five fields in a fixed order, and GetByteLength counts 7 bytes for them. Each read failure is
 * rethrown as a MessageUnpackException carrying the name of the failing field.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OnuPortVlanSingle : PackableNotifyBase, ICustomType, IEquatable<OnuPortVlanSingle>
    {
        private VlanTag ingressVlan;
        private VlanTag translatedVlan;
        private OnuPortVlanMod ingressMod;
        private OnuPortVlanMod egressMod;
        private byte reserved;

        /// <summary>
        /// Non-null tags are created up front, so that Pack, Equals and Unpack can dereference them
        /// without checks.
        /// </summary>
        public OnuPortVlanSingle()
        {
            this.ingressVlan = new VlanTag();
            this.translatedVlan = new VlanTag();
            this.ingressMod = OnuPortVlanMod.PassUnmodified;
            this.egressMod = OnuPortVlanMod.PassUnmodified;
            this.reserved = 0;
        }

        /// <summary>
        /// Values are assigned through the properties, so a null tag throws ArgumentNullException
        /// here.
        /// </summary>
        public OnuPortVlanSingle(
            VlanTag ingressVlan,
            VlanTag translatedVlan,
            OnuPortVlanMod ingressMod,
            OnuPortVlanMod egressMod,
            byte reserved)
            : this()
        {
            this.IngressVlan = ingressVlan;
            this.TranslatedVlan = translatedVlan;
            this.IngressMod = ingressMod;
            this.EgressMod = egressMod;
            this.Reserved = reserved;
        }

        public VlanTag IngressVlan
        {
            get
            {
                return this.ingressVlan;
            }
            set
            {
                // Setting the same value returns early, which skips both the null check and the
                // event.
                if (value == IngressVlan)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.ingressVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IngressVlan"));
            }
        }

        public VlanTag TranslatedVlan
        {
            get
            {
                return this.translatedVlan;
            }
            set
            {
                // The equality check comes first, as in IngressVlan, so only a real change reaches
                // the null check.
                if (value == TranslatedVlan)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.translatedVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TranslatedVlan"));
            }
        }

        public OnuPortVlanMod IngressMod
        {
            get
            {
                return this.ingressMod;
            }
            set
            {
                if (value == IngressMod)
                {
                    return;
                }
                this.ingressMod = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IngressMod"));
            }
        }

        public OnuPortVlanMod EgressMod
        {
            get
            {
                return this.egressMod;
            }
            set
            {
                if (value == EgressMod)
                {
                    return;
                }
                this.egressMod = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EgressMod"));
            }
        }

        public byte Reserved
        {
            get
            {
                return this.reserved;
            }
            set
            {
                if (value == Reserved)
                {
                    return;
                }
                this.reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>
        /// All five fields are compared, including Reserved, so two rules that differ only in the
        /// reserved byte are not equal.
        /// </summary>
        public bool Equals(OnuPortVlanSingle other)
        {
            if (other == null)
            {
                return false;
            }

            return IngressVlan.Equals(other.IngressVlan)
                && TranslatedVlan.Equals(other.TranslatedVlan)
                && IngressMod.Equals(other.IngressMod)
                && EgressMod.Equals(other.EgressMod)
                && Reserved.Equals(other.Reserved);
        }

        /// <summary>
        /// This field order has to stay in step with Unpack and GetByteLength. Each enum is written
        /// as a single byte.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            IngressVlan.Pack(writer);
            TranslatedVlan.Pack(writer);
            writer.Write((byte)IngressMod);
            writer.Write((byte)EgressMod);
            writer.Write(Reserved);
        }

        /// <summary>
        /// Both tags are cloned, so the copy shares no VlanTag instance with this rule.
        /// </summary>
        public new OnuPortVlanSingle Clone()
        {
            OnuPortVlanSingle other = new OnuPortVlanSingle();
            other.IngressVlan = this.IngressVlan.Clone();
            other.TranslatedVlan = this.TranslatedVlan.Clone();
            other.IngressMod = this.IngressMod;
            other.EgressMod = this.EgressMod;
            other.Reserved = this.Reserved;
            return other;
        }

        /// <summary>
        /// The sum is 2 + 2 + 1 + 1 + 1 = 7 bytes.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 2; // IngressVlan
            length += 2; // TranslatedVlan
            length += 1; // IngressMod
            length += 1; // EgressMod
            length += 1; // Reserved
            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Each tag is filled in place on its existing instance.
                IngressVlan.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IngressVlan");
            }
            try
            {
                TranslatedVlan.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TranslatedVlan");
            }
            try
            {
                // The byte is cast straight to the enum, so a value with no named member is stored
                // as it is.
                IngressMod = (OnuPortVlanMod)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IngressMod");
            }
            try
            {
                EgressMod = (OnuPortVlanMod)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EgressMod");
            }
            try
            {
                // Reserved is read and kept as received, which lets Equals and Pack carry it
                // through unchanged.
                Reserved = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
