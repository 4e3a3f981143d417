using System;
using System.IO;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// This class defines a type of StatisticAlarmInfoBase.  Note that it inherits from StatisticAlarmInfoBase, and therefore
    /// must implement or override all virtual and abstract members of its base class.
    /// </summary>
    public class StatisticAlarmInfoTest : StatisticAlarmInfoBase, IEquatable<StatisticAlarmInfoTest>
    {
        /// <summary>
        /// Both periods are unsigned 32-bit counts of seconds, packed as four bytes each.
        /// </summary>
        private uint secondsHigh;
        private uint secondsLow;

        /// <summary>
        /// Create an instance of this class using the default values.
        /// The argument-free constructor for this class instantiates all its fields using the default values (generally 0, "", false)
        /// or, in the case of message structure or buffer fields, invokes the argument-free constructors for those types.
        /// </summary>
        public StatisticAlarmInfoTest()
        {
            secondsHigh = 0;
            secondsLow = 0;

            // The classifier is set directly on the base because this class's own AlarmType setter
            // only checks the value and never stores it.
            base.AlarmType = StatisticAlarmType.Test;
        }


        /// <summary>
        /// Create an instance of this class using the local fields.  This constructor invokes the default
        /// constructor and then sets its properties to the values provided in its arguments.
        /// </summary>
        /// <param name="secondsHigh">This parameter is used to set the corresponding property. \sa SecondsHigh.SecondsHigh</param>
        /// <param name="secondsLow">This parameter is used to set the corresponding property. \sa SecondsLow.SecondsLow</param>
        public StatisticAlarmInfoTest(uint secondsHigh, uint secondsLow)
            : this()
        {
            SecondsHigh = secondsHigh;
            SecondsLow = secondsLow;
        }



        /// <summary>
        /// SecondsHigh
        /// </summary>
        public uint SecondsHigh
        {
            get { return secondsHigh; }
            set
            {
                // An unchanged value returns early, so PropertyChanged fires only on a real
                // change.
                if (value == SecondsHigh)
                {
                    return;
                }

                secondsHigh = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SecondsHigh"));
            }
        }

        /// <summary>
        /// SecondsLow
        /// </summary>
        public uint SecondsLow
        {
            get { return secondsLow; }
            set
            {
                if (value == SecondsLow)
                {
                    return;
                }

                secondsLow = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SecondsLow"));
            }
        }

        /// <summary>
        /// Gets or sets the AlarmType.
        /// </summary>
        public override StatisticAlarmType AlarmType
        {
            get
            {
                return base.AlarmType;
            }
            set
            {
                // The alarm type fixes which subclass reads the rest of the bytes, so any value
                // other than Test is refused; setting Test stores nothing.
                if (value != StatisticAlarmType.Test)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Test");
                }
            }
        }

        /// <summary>
        /// Compare this instance of this class to another; return true if those items are the same.
        /// </summary>
        /// <param name="other">The other item.</param>
        public bool Equals(StatisticAlarmInfoTest other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other) && SecondsHigh.Equals(other.SecondsHigh) && SecondsLow.Equals(other.SecondsLow);
        }

        /// <summary>
        /// This method is required by the parent type.  It determines if another item is equal to this one.
        /// </summary>
        /// <param name="other">The object to test.</param>
        public override bool Equals(StatisticAlarmInfoBase other)
        {
            // Accepts derived types through IsAssignableFrom, then compares field by field through
            // the typed overload.
            return other != null &&
                typeof(StatisticAlarmInfoTest).IsAssignableFrom(other.GetType()) &&
                Equals((StatisticAlarmInfoTest)other);
        }

        /// <summary>
        /// Packs the object into a BinaryWriter.
        /// </summary>
        /// <param name="writer">The byte writer to use to output the packed class.</param>
        public override void Pack(BinaryWriter writer)
        {

            // The base fields are written first, so the byte order is base fields, SecondsHigh,
            // then SecondsLow, each uint being four little-endian bytes.
            base.Pack(writer);

            writer.Write(SecondsHigh);
            writer.Write(SecondsLow);
        }


        /// <summary>
        /// Returns a deep copy of this instance of the StatisticAlarmInfoTest class
        /// </summary>
        public StatisticAlarmInfoTest CloneSpecific()
        {
            // The new instance gets AlarmType Test from its constructor, so only the two periods
            // need copying.
            StatisticAlarmInfoTest retVal = new StatisticAlarmInfoTest();

            retVal.SecondsHigh = this.SecondsHigh;
            retVal.SecondsLow = this.SecondsLow;

            return retVal;
        }

        /// <summary>
        /// Returns the size of the byte representation of this class.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            // Counts only the fields of this class, 4 + 4 = 8 bytes; the base adds its own length.
            int retVal = 0;

            retVal += 4;
            retVal += 4;

            return retVal;
        }

        /// <summary>
        /// Unpacks any fields that are specific to this class into the object
        /// from a BinaryReader.  This method is invoked by base class UnpackClassifiedFields.
        /// </summary>
        /// <param name="reader">The reader that contains the packed class.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {

            // Each read is wrapped so that a short stream reports the field name that failed, not
            // a raw end-of-stream error.
            try
            {
                SecondsHigh = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SecondsHigh");
            }
            try
            {
                SecondsLow = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SecondsLow");
            }
            // Whatever follows the two periods up to the end of the stream is kept in
            // unparsedBytes and not interpreted; with nothing left the collection is empty.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Returns a copy of this instance of the StatisticAlarmInfoTest class as an object.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
