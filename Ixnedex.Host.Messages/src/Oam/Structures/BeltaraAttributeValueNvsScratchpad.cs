/*
 * Models an NvsScratchpad attribute value as a raw byte list that follows the base attribute part.
 * Pack writes the bytes one at a time, GetSpecificByteLength counts them, and
 * UnpackClassifiedFields reads bytes until the stream ends and stores any remainder as unparsed.
 * All three skip the data when the inherited widthCache is 128 or more, which is what HasData
 * reports. The Leaf classifier is set to NvsScratchpad by the constructor, and the Leaf override
 * refuses other values.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class BeltaraAttributeValueNvsScratchpad : BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValueNvsScratchpad>
    {
        #region Backing Fields

        /// <summary>
        /// Created by the constructor and not null afterwards, because the Data setter throws on
        /// null.
        /// </summary>
        private BoundedList<byte>                   data;

        #endregion Backing Fields

        #region Properties

        public BoundedList<byte> Data
        {
            get { return data; }

            // Only a list with the same MinimumEntries and MaximumEntries may replace the current
            // one; an accepted list raises PropertyChanged for Data.
            set
            {
                if (value == Data)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if ((value.MinimumEntries != data.MinimumEntries) ||
                     (value.MaximumEntries != data.MaximumEntries))
                {
                    throw new ArgumentException(
                    "MinimumEntries and MaximumEntries must match current value");
                }

                data = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Data"));
            }
        }

        /// <summary>
        /// True below a widthCache of 128 and false at 128 or above; for example 100 gives true.
        /// </summary>
        public bool HasData
        {
            get   { if (widthCache >= 128)      return false;
                    else                        return  true;
                }
        }

        public override BeltaraLeafAttribute Leaf
        {
            get { return base.Leaf; }

            // Stores nothing: NvsScratchpad passes without effect and any other value throws
            // MessageFrameworkOperationException.
            set
            {
                if (value != BeltaraLeafAttribute.NvsScratchpad)
                {
                    throw new MessageFrameworkOperationException(
                    "Classifier value cannot be changed from NvsScratchpad");
                }
            }
        }

        #endregion Properties


        #region Constructors

        public BeltaraAttributeValueNvsScratchpad()
        {
            data                              = new BoundedList<byte>();

            // Set through base.Leaf, because the overriding setter discards its argument.
            base.Leaf                           = BeltaraLeafAttribute.NvsScratchpad;
        }

        public BeltaraAttributeValueNvsScratchpad(
            IEnumerable<byte>                   data) : this()
        {
            Data.AddRange(data);
        }

        /// <summary>
        /// The params form lets callers pass bytes inline: new
        /// BeltaraAttributeValueNvsScratchpad(1, 2, 3) yields a three-entry Data list.
        /// </summary>
        public BeltaraAttributeValueNvsScratchpad(params byte[]  data) : this()
        {
            Data.AddRange(data);
        }

        #endregion Constructors

        #region IEquatable<BeltaraAttributeValueNvsScratchpad> Members

        /// <summary>
        /// Compares the base part, the byte entries according to EntriesEqual, and the HasData
        /// flags.
        /// </summary>
        public bool Equals(BeltaraAttributeValueNvsScratchpad other)
        {

            if (other == null)
            {
                return false;
            }

            return base.Equals(other) &&
                    Data.EntriesEqual(other.Data) &&
                    HasData == other.HasData;
        }

        #endregion IEquatable<BeltaraAttributeValueNvsScratchpad> Members

        public override bool Equals(BeltaraAttributeValueBase other)
        {
            return((other != null) &&
                   (typeof(BeltaraAttributeValueNvsScratchpad).IsAssignableFrom(
                        other.GetType())) &&
                        (Equals((BeltaraAttributeValueNvsScratchpad)other)));
        }

        #region Pack Function

        /// <summary>
        /// Each entry goes out as one byte with no length prefix, so the packed size equals
        /// Data.Count.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            if (HasData)
            {
                for (int i = 0; i < Data.Count; i++)
                {
                    writer.Write(Data[i]);
                }
            }
        }

        #endregion Pack Function

        #region Specific Clone Function

        public BeltaraAttributeValueNvsScratchpad CloneSpecific()
        {
            BeltaraAttributeValueNvsScratchpad clone      =
                new BeltaraAttributeValueNvsScratchpad();
            // Assigned through the setter, so the cloned list must have the same bounds as the
            // default list or the assignment throws.
            clone.Data                          = Data.Clone();

            return clone;
        }

        #endregion Specific Clone Function

        #region Protected Virtual Implementation Methods

        /// <summary>
        /// Returns Data.Count when HasData is true and 0 otherwise; a five-byte scratchpad adds 5.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length                          = 0;

            if (HasData)
            {
                length                              += Data.Count;
            }

            return(length);
        }
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                if(HasData)
                {
                // Clearing first means the result holds only the bytes read in this unpack.
                Data.Clear();
                // Every remaining byte becomes an entry; because bytes are read one at a time, no
                // partial element can be left over.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte tmpData                    = reader.ReadByte();
                    Data.Add(tmpData);

                }
                }
            }
            catch (Exception)
            {
                // Any exception during the read is reported as a failure of Data, with no inner
                // failure path.
                throw new MessageUnpackException("Data");
            }

            // When HasData is true the loop has emptied the stream and this stores an empty
            // collection; otherwise it keeps every remaining byte.
            unparsedBytes                       = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));

        }

        #endregion Protected Virtual Implementation Methods

        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion ICloneable Members
    }
}
