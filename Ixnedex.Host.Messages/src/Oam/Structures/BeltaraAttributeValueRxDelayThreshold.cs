/*
 * Models an RxDelayThreshold attribute value that holds one byte after the base attribute part.
 * Pack writes that byte, GetSpecificByteLength counts 1 for it, and UnpackClassifiedFields reads
 * it and keeps any remaining bytes as unparsed. All three skip the byte when the inherited
 * widthCache is 128 or more, which is what HasDelayThreshold reports. Leaf is set to
 * RxDelayThreshold by the constructor, and the Leaf override refuses other values.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class BeltaraAttributeValueRxDelayThreshold : BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValueRxDelayThreshold>
    {
        #region Backing Fields

        private byte                                delayThreshold;

        #endregion Backing Fields

        #region Properties

        public byte DelayThreshold
        {
            get { return delayThreshold; }

            // Raises PropertyChanged only when the value actually changes.
            set
            {
                if (value == DelayThreshold)
                {
                    return;
                }

                delayThreshold = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DelayThreshold"));
            }
        }

        /// <summary>
        /// True below a widthCache of 128; at 128 or above, the threshold byte is not packed,
        /// counted or read.
        /// </summary>
        public bool HasDelayThreshold
        {
            get   { if (widthCache >= 128)      return false;
                    else                        return  true;
                }
        }

        public override BeltaraLeafAttribute Leaf
        {
            get { return base.Leaf; }

            // Accepts RxDelayThreshold without effect and throws for anything else; the stored
            // classifier is set only through base.Leaf.
            set
            {
                if (value != BeltaraLeafAttribute.RxDelayThreshold)
                {
                    throw new MessageFrameworkOperationException(
                    "Classifier value cannot be changed from RxDelayThreshold");
                }
            }
        }

        #endregion Properties


        #region Constructors

        public BeltaraAttributeValueRxDelayThreshold()
        {
            // The field already holds 0, so this assignment hits the setter's early return and
            // raises no PropertyChanged.
            DelayThreshold                      = 0;
            base.Leaf                           = BeltaraLeafAttribute.RxDelayThreshold;
        }

        /// <summary>
        /// A nonzero delayThreshold changes the value after this() and so raises PropertyChanged
        /// once.
        /// </summary>
        public BeltaraAttributeValueRxDelayThreshold(
            byte                                delayThreshold) : this()
        {
            DelayThreshold                      = delayThreshold;
        }

        #endregion Constructors

        #region IEquatable<BeltaraAttributeValueRxDelayThreshold> Members

        /// <summary>
        /// Equal when the base parts, the threshold bytes and the HasDelayThreshold flags all
        /// match.
        /// </summary>
        public bool Equals(BeltaraAttributeValueRxDelayThreshold other)
        {

            if (other == null)
            {
                return false;
            }

            return base.Equals(other) &&
                    DelayThreshold.Equals(other.DelayThreshold) &&
                    HasDelayThreshold == other.HasDelayThreshold;
        }

        #endregion IEquatable<BeltaraAttributeValueRxDelayThreshold> Members

        /// <summary>
        /// Null, or an object that is neither this type nor a subclass, is unequal.
        /// </summary>
        public override bool Equals(BeltaraAttributeValueBase other)
        {
            return((other != null) &&
                   (typeof(BeltaraAttributeValueRxDelayThreshold).IsAssignableFrom(
                        other.GetType())) &&
                        (Equals((BeltaraAttributeValueRxDelayThreshold)other)));
        }

        #region Pack Function

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            if (HasDelayThreshold)
            {
                // BinaryWriter.Write(byte) writes exactly one byte.
                writer.Write(DelayThreshold);
            }
        }

        #endregion Pack Function

        #region Specific Clone Function

        /// <summary>
        /// Copies only DelayThreshold; Leaf comes from the new instance's constructor.
        /// </summary>
        public BeltaraAttributeValueRxDelayThreshold CloneSpecific()
        {
            BeltaraAttributeValueRxDelayThreshold clone      =
                new BeltaraAttributeValueRxDelayThreshold();
            clone.DelayThreshold                = DelayThreshold;

            return clone;
        }

        #endregion Specific Clone Function

        #region Protected Virtual Implementation Methods

        /// <summary>
        /// Gives 1 when HasDelayThreshold is true and 0 otherwise, matching the single byte Pack
        /// writes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length                          = 0;

            if (HasDelayThreshold)
            {
                length                              += 1;
            }

            return(length);
        }
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // If the byte is missing, ReadByte throws, and the failure is reported as a
                // MessageUnpackException naming DelayThreshold.
                if (HasDelayThreshold)
                {
                    DelayThreshold                  = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DelayThreshold");
            }

            // Bytes after the threshold, or all remaining bytes when the threshold is skipped, are
            // kept as unparsedBytes.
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
