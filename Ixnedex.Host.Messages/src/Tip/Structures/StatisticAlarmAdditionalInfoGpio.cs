/*
 * Extra alarm information of type Gpio that carries a one-byte OltGpioPurpose for a statistic
 * alarm. The InfoType classifier is fixed to Gpio at construction, and other values are rejected.
 * Pack writes the base bytes and then the purpose byte. Unpacking reads the purpose and then keeps
 * every remaining byte of the stream as unparsedBytes. Two descriptors expose GpioPurpose to the
 * message framework.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class StatisticAlarmAdditionalInfoGpio : StatisticAlarmAdditionalInfoBase, IEquatable<StatisticAlarmAdditionalInfoGpio>
    {
        private OltGpioPurpose gpioPurpose;

        public StatisticAlarmAdditionalInfoGpio()
        {
            // Starts at Unused and stores InfoType through base.InfoType directly, because the
            // overriding setter below only validates and never stores.
            gpioPurpose = OltGpioPurpose.Unused;

            base.InfoType = StatisticAlarmAdditionalInfoType.Gpio;
        }

        public StatisticAlarmAdditionalInfoGpio(OltGpioPurpose gpioPurpose): this()
        {
            GpioPurpose = gpioPurpose;
        }

        public OltGpioPurpose GpioPurpose
        {
            get { return gpioPurpose; }
            set
            {
                if (value == GpioPurpose) return;
                
                gpioPurpose = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("GpioPurpose"));
            }
        }

        /// <summary>
        /// Assigning Gpio is a no-op; any other type throws MessageFrameworkOperationException.
        /// </summary>
        public override StatisticAlarmAdditionalInfoType InfoType
        {
            get { return base.InfoType; }
            set
            {
                if (value != StatisticAlarmAdditionalInfoType.Gpio)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Gpio");
                }
            }
        }

        public bool Equals(StatisticAlarmAdditionalInfoGpio other)
        {
            if ((object)other == null)
                return false;

            return base.Equals(other) &&
                        GpioPurpose.Equals(other.GpioPurpose);
        }

        public override bool Equals(StatisticAlarmAdditionalInfoBase other)
        {
            // Returns false for null or for a runtime type that is not this class or derived from
            // it, then compares the base fields and GpioPurpose.
            return (object)other != null &&
                    typeof(StatisticAlarmAdditionalInfoGpio).IsAssignableFrom(other.GetType()) &&
                        Equals((StatisticAlarmAdditionalInfoGpio)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write((byte)GpioPurpose);
        }

        public StatisticAlarmAdditionalInfoGpio CloneSpecific()
        {
            // Copies GpioPurpose only; InfoType comes from the new instance's constructor.
            StatisticAlarmAdditionalInfoGpio clone = new StatisticAlarmAdditionalInfoGpio();
            clone.GpioPurpose = GpioPurpose; // Attempt to set
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            // Counts one byte for the purpose; the bytes later kept in unparsedBytes are not part
            // of this count.
            int length = 0;
            length++;// Gpio Purpose
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // The cast keeps any byte, even one with no named OltGpioPurpose member.
                GpioPurpose = (OltGpioPurpose)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("GpioPurpose");
            }
            // Takes everything from the current position to the end of the underlying stream, so
            // the stream must support Length and Position; with a 12-byte stream positioned at 9
            // after the purpose byte, the last 3 bytes are kept.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class StatisticAlarmAdditionalInfoGpioDescriptor : StructureDescriptor<StatisticAlarmAdditionalInfoGpio>
    {
        public StatisticAlarmAdditionalInfoGpioDescriptor()
            : base("StatisticAlarmAdditionalInfoGpio", "Statistic Alarm Additional Info Gpio", "GPIO purpose information for statistic alarms", Categories.Alarms)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new StatisticAlarmAdditionalInfoGpio_GpioPurposeFieldDescriptor()
            };
        }
    }

    internal class StatisticAlarmAdditionalInfoGpio_GpioPurposeFieldDescriptor : FieldDescriptor<OltGpioPurpose, StatisticAlarmAdditionalInfoGpio>
    {
        public StatisticAlarmAdditionalInfoGpio_GpioPurposeFieldDescriptor()
            : base("GpioPurpose", "Gpio Purpose", "GPIO purpose for this alarm")
        {
        }

        public override OltGpioPurpose GetValue(StatisticAlarmAdditionalInfoGpio parent)
        {
            return parent.GpioPurpose;
        }

        public override void SetValue(StatisticAlarmAdditionalInfoGpio parent, OltGpioPurpose value)
        {
            parent.GpioPurpose = value;
        }
    }
}
