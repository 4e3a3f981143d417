/*
 * Pairs a minimum and a maximum SlaShaperParams for one queue, serialized Min first, then Max. The
 * default constructor creates both and the setters reject null, so Pack, Clone and Equals call
 * into them without checks. Unpack fills the existing instances in place instead of replacing
 * them, and puts "Min" or "Max" in front of any nested failure path.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class SlaQueueParams : PackableNotifyBase, ICustomType, IEquatable<SlaQueueParams>
    {
        SlaShaperParams min;
        SlaShaperParams max;

        public SlaQueueParams()
        {
            min = new SlaShaperParams();
            max = new SlaShaperParams();
        }

        public SlaQueueParams(
            SlaShaperParams min,
            SlaShaperParams max
            )
            : this()
        {
            this.Min = min;
            this.Max = max;
        }
      
        public SlaShaperParams Min
        {
            get { return min; }
            set
            {
                if (value == Min)
                {
                    return;
                }
                else if (value == null)
                {
                    // Rejecting null keeps Min usable by Pack, Equals and Clone, which call into
                    // it directly; Max follows the same rule.
                    throw new ArgumentNullException();
                }
                min = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Min"));
            }
        }
      
        public SlaShaperParams Max
        {
            get { return max; }
            set
            {
                if (value == Max)
                {
                    return;
                }
                else if (value == null)
                {
                    throw new ArgumentNullException();
                }
                max = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Max"));
            }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(SlaQueueParams other)
        {
            if (other == null)
            {
                return false;
            }
            // Hands each half to SlaShaperParams.Equals; both must match.
            return Min.Equals(other.Min) && Max.Equals(other.Max);
        }

        public override void Pack(BinaryWriter writer)
        {
            Min.Pack(writer);
            Max.Pack(writer);
        }

        public SlaQueueParams Clone()
        {
            SlaQueueParams retval = new SlaQueueParams();
            // Copies each shaper through SlaShaperParams.Clone instead of copying the references.
            retval.Min = this.Min.Clone();
            retval.Max = this.Max.Clone();
            return retval;
        }

        /// <summary>
        /// Fixed at 9 bytes per shaper, 9 + 9 = 18; the count is not taken from SlaShaperParams, so
        /// a size change in that structure must be made here too.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 9;
            length += 9;
            return length;
        }

        /// <summary>
        /// Reads into the existing Min and Max objects, so this class raises no Min or Max change
        /// event here. Only MessageUnpackException is caught, and it is thrown again with "Min" or
        /// "Max" ahead of the inner FailurePath; other exceptions pass through unchanged.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Min.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Min", ex.FailurePath);
            }
            try
            {
                Max.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Max", ex.FailurePath);
            }
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
