using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.StructureFields;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// OnuMinMaxPri structure
    /// </summary>
    public class OnuMinMaxPri : PackableNotifyBase, ICustomType, IEquatable<OnuMinMaxPri>
    {
        #region Properties
        private byte minPri;
        private byte maxPri;
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor
        /// </summary>
        public OnuMinMaxPri()
        {
            // Both priorities default to 0; no check makes MinPri less than or equal to MaxPri,
            // here or in the setters.
            minPri = 0;
            maxPri = 0;
        }

        /// <summary>
        /// Value constructor
        /// </summary>
        /// <param name="minPri">Minimum priority</param>
        /// <param name="maxPri">Maximum priority</param>
        public OnuMinMaxPri(byte minPri, byte maxPri)
            : this()
        {
            MinPri = minPri;
            MaxPri = maxPri;
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Minimum priority
        /// </summary>
        public byte MinPri
        {
            get { return minPri; }
            set
            {
                if (value != MinPri)
                {
                    minPri = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("MinPri"));
                };
            }
        }

        /// <summary>
        /// Maximum priority
        /// </summary>
        public byte MaxPri
        {
            get { return maxPri; }
            set
            {
                if (value != MaxPri)
                {
                    maxPri = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("MaxPri"));
                };
            }
        }

        #endregion
        
        #region IEquatable<OnuMinMaxPri> Members

        /// <summary>
        /// Test for equality
        /// </summary>
        /// <param name="other">The object to test against</param>
        /// <returns>True if equal, false otherwise</returns>
        public bool Equals(OnuMinMaxPri other)
        {
            if (other == null) return false;
            if (MinPri.Equals(other.MinPri) == false) return false;
            if (MaxPri.Equals(other.MaxPri) == false) return false;

            return true;
        }
        #endregion

        #region Packing/Unpacking
        /// <summary>
        /// Packs the structure instance into the binary writer.
        /// </summary>
        /// <param name="writer">The binary writer to pack into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is MinPri, then MaxPri, one byte each (2 bytes in total); Unpack
            // reads in the same order.
            writer.Write(MinPri);
            writer.Write(MaxPri);
        }
        #endregion
        
        #region ICloneable members
        /// <summary>
        /// Creates a duplicate of this instance.
        /// </summary>
        /// <returns>A copy of this instance</returns>
        public OnuMinMaxPri Clone()
        {
            var other = new OnuMinMaxPri();
            other.MinPri = MinPri;
            other.MaxPri = MaxPri;
            return other;
        }
        #endregion
        
        #region IByteLength Members

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        /// <value>The byte length.</value>
        public int GetByteLength()
        {
            // This total must match Pack: 1 + 1 = 2 bytes.
            var length = 0;
            length += FieldLengths.OneByte; // MinPri
            length += FieldLengths.OneByte; // MaxPri
            return length;
        }
        #endregion

        /// <summary>
        /// Unpacks the structure instance from the binary reader.
        /// </summary>
        /// <param name="reader">The binary reader to retrieve the data from.</param>
        public override void Unpack(BinaryReader reader)
        {

            // Any read failure, including end of stream, becomes a MessageUnpackException that
            // names the field. MinPri is assigned before MaxPri is read, so a failure partway
            // leaves MinPri updated.
            try { MinPri = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("MinPri"); }

            try { MaxPri = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("MaxPri"); }
        }

        /// <summary>
        /// Creates a duplicate of this instance.
        /// </summary>
        /// <returns>A copy of this instance</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
