/*
 * Identifies one statistic in the OnuLinkRx group as a group value held by the base class plus a
 * one-byte element. The constructor fixes the group through the base setter, and the overridden
 * Group setter afterwards accepts only OnuLinkRx. Pack appends the element byte after the base
 * fields, GetSpecificByteLength counts it, and UnpackClassifiedFields reads it back. GetIdAsByte
 * and SetStatId give group-independent code raw byte access to the element.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary> Uniquely identifies a statistic in the group 'OnuLinkRx' </summary>
    public class StatElemOnuLinkRx : StatElemBase, IEquatable<StatElemOnuLinkRx>
    {
        #region - Constructor -

        /// <summary> Default constructor for StatElemOnuLinkRx </summary>
        public StatElemOnuLinkRx()
        {
            element = default(StatOnuLinkRx);
            // Uses the base setter because the override below only validates and never stores.
            base.Group = StatGroup.OnuLinkRx;
        }

        /// <summary> Partial Constructor for StatElemOnuLinkRx </summary>
        /// <param name="element"> Statistic element </param>
        public StatElemOnuLinkRx(StatOnuLinkRx element)
            : this()
        {
            Element = element;
        }
        #endregion


        #region - Public Properties -

        /// <summary> Statistic element </summary>
        public StatOnuLinkRx Element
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
                // Repeating OnuLinkRx is a silent no-op, while any other group throws, so the
                // group never changes after construction.
                if (value != (StatGroup.OnuLinkRx))
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + ("OnuLinkRx"));
            }
        }
        #endregion


        #region - Public Methods -

        #region - Equals -

        public bool Equals(StatElemOnuLinkRx other)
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
            // A different element type, such as StatElemAppCapture with the same byte, makes this
            // return false before any cast.
            if (!typeof(StatElemOnuLinkRx).IsAssignableFrom(other.GetType()))
                return false;
            return this.Equals((StatElemOnuLinkRx)other);
        }

        #endregion

        #region - Pack -

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
            // Written as one byte after the base fields, which is the 1 that GetSpecificByteLength
            // reports.
            writer.Write((byte)(Element));
        }

        #endregion

        #region - Clone -

        public StatElemOnuLinkRx CloneSpecific()
        {
            // Only Element is copied, and the group comes from the constructor.
            var result = new StatElemOnuLinkRx();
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
                // Any byte value is kept, whether or not the enum names it. Reader failures such
                // as end of stream are reported as MessageUnpackException for Element.
                Element = (StatOnuLinkRx)reader.ReadByte();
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
            // Uses the Element setter, so a different id raises PropertyChanged. SetStatId(4)
            // followed by GetIdAsByte() gives 4.
            Element = (StatOnuLinkRx)id;
        }

        #endregion


        #region - Private Fields -

        private StatOnuLinkRx element;
        #endregion
    }
}
