/*
 * Identifies one statistic in the OnuQueue group as a group value held by the base class plus a
 * one-byte element. The constructor sets the group through the base setter, and the overridden
 * Group setter thereafter accepts only OnuQueue. Pack writes the element byte after the base
 * fields, GetSpecificByteLength counts it, and UnpackClassifiedFields reads it back. GetIdAsByte
 * and SetStatId exchange the element as a raw byte, whose meanings StatOnuQueueDescriptor lists.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary> Uniquely identifies a statistic in the group 'OnuQueue' </summary>
    public class StatElemOnuQueue : StatElemBase, IEquatable<StatElemOnuQueue>
    {
        #region - Constructor -

        /// <summary> Default constructor for StatElemOnuQueue </summary>
        public StatElemOnuQueue()
        {
            element = default(StatOnuQueue);
            // Goes to the base setter because the override below stores nothing.
            base.Group = StatGroup.OnuQueue;
        }

        /// <summary> Partial Constructor for StatElemOnuQueue </summary>
        /// <param name="element"> Statistic element </param>
        public StatElemOnuQueue(StatOnuQueue element)
            : this()
        {
            Element = element;
        }
        #endregion


        #region - Public Properties -

        /// <summary> Statistic element </summary>
        public StatOnuQueue Element
        {
            get
            {
                return element;
            }
            set
            {
                if (value == Element)
                    return;
                element = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Element"));
            }
        }


        public override StatGroup Group
        {
            get
            {
                return base.Group;
            }
            set
            {
                // OnuQueue itself is accepted without effect, while any other group throws.
                if (value != (StatGroup.OnuQueue))
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + ("OnuQueue"));
            }
        }
        #endregion


        #region - Public Methods -

        #region - Equals -

        public bool Equals(StatElemOnuQueue other)
        {
            if (other == null)
                return false;

            return base.Equals(other)
                && Element.Equals(other.Element);
        }

        public override bool Equals(StatElemBase other)
        {
            if (other == null)
                return false;
            // Other element types are rejected before the cast, even when their byte matches.
            if (!typeof(StatElemOnuQueue).IsAssignableFrom(other.GetType()))
                return false;
            return this.Equals((StatElemOnuQueue)other);
        }

        #endregion

        #region - Pack -

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
            // One byte after the base fields. For example, Frames is written as 0x02.
            writer.Write((byte)(Element));
        }

        #endregion

        #region - Clone -

        public StatElemOnuQueue CloneSpecific()
        {
            // The group comes from the constructor, and only Element is copied.
            var result = new StatElemOnuQueue();
            result.Element = this.Element;
            return result;
        }
        #endregion
        #endregion


        #region - Protected Methods -

        #region - ByteLength -

        protected override int GetSpecificByteLength()
        {
            var result = 0;
            result += 1;
            return result;
        }
        #endregion

        #region - UnpackClassifiedFields -

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Bytes that StatOnuQueue does not name are kept as they are. Read failures become
                // MessageUnpackException for Element.
                Element = (StatOnuQueue)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Element");
            }
        }
        #endregion
        #endregion


        #region - ICloneable Members -

        public override object Clone()
        {
            return this.CloneSpecific();
        }
        #endregion


        #region - Explicit IStatElement Members -

        public override byte GetIdAsByte()
        {
            return ((byte)Element);
        }

        public override void SetStatId(byte id)
        {
            // Uses the Element setter, so a change raises PropertyChanged. For example,
            // SetStatId(2) selects Frames and GetIdAsByte() then returns 2.
            Element = (StatOnuQueue)id;
        }

        #endregion


        #region - Private Fields -

        private StatOnuQueue element;
        #endregion
    }
}
