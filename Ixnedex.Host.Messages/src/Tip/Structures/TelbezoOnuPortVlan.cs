using System;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
#if NEVER_DEFINED_DUPLICATE
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public enum TelbezoOnuPortVlanMode : byte
    {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Transparent = 0x00,
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Tag = 0x01,
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Translate = 0x02,
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Aggreation = 0x03,
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Trunk = 0x04,
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        SpecialTransparent = 0xFF
    }
#endif

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class TelbezoOnuPortVlanTlv : Host.MessageFramework.PackableNotifyBase, Host.MessageFramework.ICustomType, IEquatable<TelbezoOnuPortVlanTlv>
    {
        private TelbezoOnuPortVlanMode mode;

        public TelbezoOnuPortVlanTlv()
        {
            this.mode = TelbezoOnuPortVlanMode.Transparent;
        }

        public virtual TelbezoOnuPortVlanMode Mode
        {
            get { return this.mode; }
            set
            {
                // Skips the change notification when the value does not change.
                if (value == this.Mode)
                    return;
                this.mode = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Mode"));
            }
        }

        /// <summary>
        /// Only Mode is compared, so two variants with the same mode are equal here.
        /// </summary>
        public virtual new bool Equals(TelbezoOnuPortVlanTlv other)
        {
            if ((object)other == null)
                return false;
            return this.Mode.Equals(other.Mode);
        }

        /// <summary>
        /// Only the mode byte is written here; the byte-backed enum keeps it to one byte on the
        /// wire.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write((byte)this.Mode);
        }

        /// <summary>
        /// The mode byte must come before the variant fields; the reader has to be positioned on
        /// the mode byte.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.UnpackCommonFields(ref reader);

            this.UnpackClassifiedFields(reader);
        }

        protected void UnpackCommonFields(ref System.IO.BinaryReader reader)
        {
            try
            {
                Mode = (TelbezoOnuPortVlanMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw (new Host.MessageFramework.MessageUnpackException("Mode"));
            }
        }


        protected abstract void UnpackClassifiedFields(System.IO.BinaryReader reader);

        public abstract new object Clone();


        /// <summary>
        /// Reads the mode byte once and uses it to pick the variant. Any byte outside the listed
        /// modes (0x05 to 0xFE) falls to TelbezoOnuPortVlanUnknown instead of throwing, so reading the
        /// rest can continue.
        /// </summary>
        public static new TelbezoOnuPortVlanTlv StaticUnpack(System.IO.BinaryReader reader)
        {
            TelbezoOnuPortVlanMode mode = TelbezoOnuPortVlanMode.Transparent;
            try
            {
                mode = (TelbezoOnuPortVlanMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw (new Host.MessageFramework.MessageUnpackException("Mode"));
            }


            if (mode == TelbezoOnuPortVlanMode.Transparent)
            {
                TelbezoOnuPortVlanTransparent o = new TelbezoOnuPortVlanTransparent();
                // The mode byte has already been consumed, so it is set here and only the variant
                // fields are read; calling Unpack would read the mode a second time.
                o.Mode = mode;
                o.UnpackClassifiedFields(reader);
                return o;
            }
            else if (mode == TelbezoOnuPortVlanMode.Tag)
            {
                TelbezoOnuPortVlanTag o = new TelbezoOnuPortVlanTag();
                o.Mode = mode;
                o.UnpackClassifiedFields(reader);
                return o;
            }
            else if (mode == TelbezoOnuPortVlanMode.Translate)
            {
                TelbezoOnuPortVlanTranslate o = new TelbezoOnuPortVlanTranslate();
                o.Mode = mode;
                o.UnpackClassifiedFields(reader);
                return o;
            }
            else if (mode == TelbezoOnuPortVlanMode.Aggreation)
            {
                TelbezoOnuPortVlanAggregation o = new TelbezoOnuPortVlanAggregation();
                o.Mode = mode;
                o.UnpackClassifiedFields(reader);
                return o;
            }
            else if (mode == TelbezoOnuPortVlanMode.Trunk)
            {
                TelbezoOnuPortVlanTrunk o = new TelbezoOnuPortVlanTrunk();
                o.Mode = mode;
                o.UnpackClassifiedFields(reader);
                return o;
            }
            else if (mode == TelbezoOnuPortVlanMode.SpecialTransparent)
            {
                TelbezoOnuPortVlanSpecialTransparent o = new TelbezoOnuPortVlanSpecialTransparent();
                o.Mode = mode;
                o.UnpackClassifiedFields(reader);
                return o;
            }
            else
            {

                TelbezoOnuPortVlanUnknown o = new TelbezoOnuPortVlanUnknown();
                o.Mode = mode;
                o.UnpackClassifiedFields(reader);
                return o;
            }

        }


        #region IHasByteLength Members

        protected int GetCommonByteLength()
        {
            int len = 0;
            len += 1;
            return len;
        }

        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// One mode byte plus the variant's own length; a variant reporting 4 gives 5.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        #endregion
    }
}
