/*
 * Identifies one statistic inside the EponLifRx statistics group by pairing that group, fixed at
 * construction, with a one-byte element code. Pack writes whatever the base writes and then the
 * element byte; UnpackClassifiedFields reads just that byte back. A structure descriptor and a
 * field descriptor expose Element to the message framework.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class StatElemEponLifRx : StatElemBase, IEquatable<StatElemEponLifRx>
    {
        private StatEponLifRx element;

        public StatElemEponLifRx()
        {
            element = StatEponLifRx.None;

            // Stored through base.Group directly, because this class's own Group setter only
            // validates and never stores.
            base.Group = StatGroup.EponLifRx;
        }

        public StatElemEponLifRx(StatEponLifRx element): this()
        {
            Element = element;
        }

        public StatEponLifRx Element
        {
            get { return element; }
            set
            {
                if (value == Element) return;
                
                element = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Element"));
            }
        }

        /// <summary>
        /// Group is fixed: assigning EponLifRx does nothing and any other value throws
        /// MessageFrameworkOperationException.
        /// </summary>
        public override StatGroup Group
        {
            get { return base.Group; }
            set
            {
                if (value != StatGroup.EponLifRx)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from EponLifRx");
                }
            }
        }

        public bool Equals(StatElemEponLifRx other)
        {
            if ((object)other == null)
                return false;

            return base.Equals(other) &&
                        Element.Equals(other.Element);
        }

        public override bool Equals(StatElemBase other)
        {
            // Matches only when other's runtime type is this class or derives from it; anything
            // else is unequal before the typed comparison runs.
            return (object)other != null &&
                    typeof(StatElemEponLifRx).IsAssignableFrom(other.GetType()) &&
                        Equals((StatElemEponLifRx)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write((byte)Element);
        }

        public StatElemEponLifRx CloneSpecific()
        {
            // Copies only Element; the group comes from the new instance's constructor.
            StatElemEponLifRx clone = new StatElemEponLifRx();
            clone.Element = Element; // Attempt to set
            return clone;
        }

        /// <summary>
        /// One byte for the element, on top of whatever the base counts for its own part.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length++;// Element
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // The cast keeps any byte, even one with no named StatEponLifRx member.
                Element = (StatEponLifRx)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Element");
            }
        }

        public override object Clone()
        {
            return CloneSpecific();
        }

        /// <summary>
        /// GetIdAsByte and SetStatId convert between Element and its byte code; SetStatId(5) sets
        /// Element to (StatEponLifRx)5.
        /// </summary>
        public override byte GetIdAsByte()
        {
            return (byte)Element;
        }

        public override void SetStatId(byte id)
        {
            Element = (StatEponLifRx)id;
        }
    }

    internal class StatElemEponLifRxDescriptor : StructureDescriptor<StatElemEponLifRx>
    {
        public StatElemEponLifRxDescriptor()
            : base("StatElemEponLifRx", "Stat Elem EPON Lif Rx", "Uniquely identifies a statistic in the group 'EponLifRx'", Categories.Statistics)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new StatElemEponLifRx_ElementFieldDescriptor()
            };
        }
    }

    internal class StatElemEponLifRx_ElementFieldDescriptor : FieldDescriptor<StatEponLifRx, StatElemEponLifRx>
    {
        public StatElemEponLifRx_ElementFieldDescriptor()
            : base("Element", "Element", "Statistic element")
        {
        }

        public override StatEponLifRx GetValue(StatElemEponLifRx parent)
        {
            return parent.Element;
        }

        public override void SetValue(StatElemEponLifRx parent, StatEponLifRx value)
        {
            parent.Element = value;
        }
    }
}
