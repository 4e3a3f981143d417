/*
 * Identifies one statistic in the AppCapture group as a group value held by the base class plus a
 * one-byte element. The constructor sets the group once through the base setter, and the
 * overridden Group setter then accepts only AppCapture, so the group cannot change. Pack writes
 * the base fields followed by the element byte, GetSpecificByteLength counts that byte, and
 * UnpackClassifiedFields reads it back. GetIdAsByte and SetStatId expose the element as a raw byte
 * for code that handles any group.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary> Uniquely identifies a statistic in the group 'AppCapture' </summary>
    public class StatElemAppCapture : StatElemBase, IEquatable<StatElemAppCapture>
    {
        #region - Constructor -

        /// <summary> Default constructor for StatElemAppCapture </summary>
        public StatElemAppCapture()
        {
            element = default(StatAppCapture);
            // Writes through the base setter because the override below stores nothing.
            base.Group = StatGroup.AppCapture;
        }

        /// <summary> Partial Constructor for StatElemAppCapture </summary>
        /// <param name="element"> Statistic element </param>
        public StatElemAppCapture(StatAppCapture element)
            : this()
        {
            Element = element;
        }
        #endregion


        #region - Public Properties -

        /// <summary> Statistic element </summary>
        public StatAppCapture Element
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
                // Assigning AppCapture again is accepted and does nothing, while any other group
                // throws.
                if (value != (StatGroup.AppCapture))
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + ("AppCapture"));
            }
        }
        #endregion


        #region - Public Methods -

        #region - Equals -

        public bool Equals(StatElemAppCapture other)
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
            // Rejects other element types before the cast, so a StatElemOnuQueue holding the same
            // byte compares unequal.
            if (!typeof(StatElemAppCapture).IsAssignableFrom(other.GetType()))
                return false;
            return this.Equals((StatElemAppCapture)other);
        }

        #endregion

        #region - Pack -

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
            // One byte after the base fields, matching the 1 counted in GetSpecificByteLength.
            writer.Write((byte)(Element));
        }

        #endregion

        #region - Clone -

        public StatElemAppCapture CloneSpecific()
        {
            // The new instance gets its group from the constructor, and only Element is copied
            // over.
            var result = new StatElemAppCapture();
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
                // The cast stores any byte, including values the enum does not name. A read
                // failure such as end of stream becomes MessageUnpackException for Element.
                Element = (StatAppCapture)reader.ReadByte();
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
            // Goes through the Element setter, so a change raises PropertyChanged. SetStatId(3)
            // followed by GetIdAsByte() returns 3.
            Element = (StatAppCapture)id;
        }

        #endregion


        #region - Private Fields -

        private StatAppCapture element;
        #endregion
    }
}
