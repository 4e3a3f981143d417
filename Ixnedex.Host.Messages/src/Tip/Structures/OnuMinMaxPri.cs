/*
 * A pair of priority bytes, minimum then maximum, that packs to exactly two bytes and raises
 * PropertyChanged when either value changes. The setters accept any byte pair in either order.
 * Unpack reads the bytes back in Pack's order, and Clone and Equals copy and compare both fields.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OnuMinMaxPri : PackableNotifyBase, ICustomType, ICloneable, IEquatable<OnuMinMaxPri>
    {
        private Byte minPri;
        /// <summary>
        /// Minimum priority
        /// </summary>
        public Byte MinPri
        {
            get { return minPri; }
            set
            {
                if (value == MinPri) { return; }
                minPri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinPri"));
            }
        }

        private Byte maxPri;
        /// <summary>
        /// Maximum priority
        /// </summary>
        public Byte MaxPri
        {
            get { return maxPri; }
            set
            {
                if (value == MaxPri) { return; }
                maxPri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxPri"));
            }
        }

        /// <summary>
        /// Assigning 0 to the already-zero fields hits the no-change return, so construction raises
        /// no events.
        /// </summary>
        public OnuMinMaxPri() { MinPri = 0; MaxPri = 0; }

        public OnuMinMaxPri(Byte minPri, Byte maxPri) : this() { MinPri = minPri; MaxPri = maxPri; }

        #region IEquatable<OnuMinMaxPri> Members

        public Boolean Equals(OnuMinMaxPri other)
        {
            if ((Object)other == null) { return false; }
            return MinPri.Equals(other.MinPri) &&
                MaxPri.Equals(other.MaxPri);
        }

        #endregion

        /// <summary>
        /// MinPri is written first, then MaxPri, one byte each; Unpack and GetByteLength rely on
        /// this order and size.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(MinPri);
            writer.Write(MaxPri);
        }

        #region ICloneable<OnuMinMaxPri> Members

        public OnuMinMaxPri Clone()
        {
            OnuMinMaxPri result = new OnuMinMaxPri();
            result.MinPri = this.MinPri;
            result.MaxPri = this.MaxPri;
            return result;
        }

        #endregion

        #region ICustomType Members

        /// <summary>
        /// Fixed at 2, since neither field has variable length.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 len = 0;
            len += 1; //MinPri
            len += 1; //MaxPri

            return len;
        }

        #endregion

        /// <summary>
        /// A stream that ends after one byte leaves MinPri set and throws a MessageUnpackException
        /// naming "MaxPri".
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { MinPri = reader.ReadByte(); } catch (Exception ex) { throw new MessageUnpackException("MinPri"); }
            try { MaxPri = reader.ReadByte(); } catch (Exception ex) { throw new MessageUnpackException("MaxPri"); }
        }

        #region ICloneable Members

        Object ICloneable.Clone() { return Clone(); }

        #endregion
    }
}
