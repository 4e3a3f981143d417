/*
 * Pairs a set of ONU traffic types with a maximum rate as one 5-byte ingress rate level, and
 * describes both fields to the message framework. Setters raise PropertyChanged only when the
 * value changes. Pack writes TrafficTypes as one byte and MaxRate as four. Unpack reads them back
 * in the same order through the setters, and GetByteLength returns the matching total.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using Utilities;
    using Ixnedex.Host.MessageFramework;


    public class OnuIngressRateLevel : PackableNotifyBase, ICustomType, IEquatable<OnuIngressRateLevel>
    {
        /// <summary>
        /// Both fields start at zero; the default constructor then sets trafficTypes to None and
        /// maxRate to 0 explicitly.
        /// </summary>
        private OnuTrafficType trafficTypes = 0;
        private uint maxRate = 0;

        public OnuIngressRateLevel()
        {
            trafficTypes = OnuTrafficType.None;
            maxRate = 0;
        }

        /// <summary>
        /// Runs the default constructor first, so assigning None or 0 here raises no notification.
        /// </summary>
        public OnuIngressRateLevel(OnuTrafficType trafficTypes, uint maxRate) : this()
        {
            this.TrafficTypes = trafficTypes;
            this.MaxRate = maxRate;
        }

        public OnuTrafficType TrafficTypes
        {
            get { return this.trafficTypes; }
            set 
            {
                // The guard keeps an unchanged assignment from raising PropertyChanged.
                if (value != this.TrafficTypes)
                {
                    trafficTypes = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("TrafficTypes"));
                }
            }
        }
        public uint MaxRate
        {
            get { return this.maxRate; }
            set 
            {
                if (value != this.MaxRate)
                {
                    maxRate = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("MaxRate"));
                }
            }
        }
        

        #region ICustomType Members

        /// <summary>
        /// Null gives false; otherwise both the traffic types and the rate must be equal.
        /// </summary>
        public bool Equals(OnuIngressRateLevel other)
        {
            if (null == other)
                return false;
            if (!TrafficTypes.Equals(other.TrafficTypes))
                return false;
            if (!MaxRate.Equals(other.MaxRate))
                return false;
            return true;
        }
        
        /// <summary>
        /// TrafficTypes is narrowed to a single byte, and MaxRate goes out little-endian. For
        /// example, a rate of 1000 is written as E8 03 00 00 after the type byte.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)TrafficTypes);
            writer.Write(MaxRate);
        }

        /// <summary>
        /// Fills a fresh instance through the setters, so the clone starts from defaults and raises
        /// its own notifications for any non-default values.
        /// </summary>
        public OnuIngressRateLevel Clone()
        {
            var clone = new OnuIngressRateLevel();
            clone.TrafficTypes = TrafficTypes;
            clone.MaxRate = MaxRate;
            return clone;
        }

        /// <summary>
        /// One byte for the traffic types plus 4 for the rate, 5 in total.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 1;
            length += 4;
            return length;
        }

        /// <summary>
        /// Read failures, such as the stream ending early, are wrapped in MessageUnpackException
        /// naming the field. If the MaxRate read fails, TrafficTypes has already been replaced.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { TrafficTypes = (OnuTrafficType)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("TrafficTypes"); }
            try { MaxRate = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("MaxRate"); }
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

    }

    internal class OnuIngressRateLevelDescriptor : StructureDescriptor<OnuIngressRateLevel>
    {
        public OnuIngressRateLevelDescriptor() : base("OnuIngressRateLevel", "ONU Ingress Rate Level", "Single ingress rate level", Categories.SwitchProvisioning, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The fields are listed in the same order they are packed.
            return new IFieldDescriptor[]
            {
                new OnuIngressRateLevel_TrafficTypesFieldDescriptor(),
                new OnuIngressRateLevel_MaxRateFieldDescriptor()
            };
        }
    }

    internal class OnuIngressRateLevel_TrafficTypesFieldDescriptor : FieldDescriptor<OnuTrafficType, OnuIngressRateLevel>
    {
        public OnuIngressRateLevel_TrafficTypesFieldDescriptor() : base("TrafficTypes", "Traffic Types", "Types of traffic to control") { }

        public override OnuTrafficType GetValue(OnuIngressRateLevel parent) { return parent.TrafficTypes; }

        public override void SetValue(OnuIngressRateLevel parent, OnuTrafficType value) { parent.TrafficTypes = value; }
    }

    internal class OnuIngressRateLevel_MaxRateFieldDescriptor : FieldDescriptor<uint, OnuIngressRateLevel>
    {
        public OnuIngressRateLevel_MaxRateFieldDescriptor() : base("MaxRate", "Max Rate", "Maximum data rate") { }

        public override uint GetValue(OnuIngressRateLevel parent) { return parent.MaxRate; }

        public override void SetValue(OnuIngressRateLevel parent, uint value) { parent.MaxRate = value; }
    }
}
