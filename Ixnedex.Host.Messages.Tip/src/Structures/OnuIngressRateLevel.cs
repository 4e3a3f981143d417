/*
 * Holds an ingress rate limit level for an ONU: a set of traffic types and a maximum rate. It
 * packs and unpacks as a fixed 5-byte record, and GetByteLength reports the same size. Equality
 * compares both values, and Clone copies both into a new instance.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OnuIngressRateLevel : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OnuIngressRateLevel>
    {
        #region Constructors

        public OnuIngressRateLevel()
        {
            trafficTypes = OnuTrafficType.None;
            maxRate = 0;
        }
        /// <summary>
        /// Chains to the default constructor first, then overwrites both fields through their
        /// properties.
        /// </summary>
        public OnuIngressRateLevel(OnuTrafficType trafficTypes, UInt32 maxRate)
            : this()
        {
            TrafficTypes = trafficTypes;
            MaxRate = maxRate;
        }

        #endregion

        #region Public Properties

        public OnuTrafficType TrafficTypes
        {
            get
            {
                return (trafficTypes);
            }
            set
            {
                trafficTypes = value;
            }
        }
        public UInt32 MaxRate
        {
            get
            {
                return (maxRate);
            }
            set
            {
                maxRate = value;
            }
        }

        #endregion

        #region IEquatable<OnuIngressRateLevel> Members

        public bool Equals(OnuIngressRateLevel other)
        {
            if (((object)other) == null)
            {
                return (false);
            }
            // Compares TrafficTypes first and MaxRate only when the traffic types match, so both
            // must be equal for true.
            if (TrafficTypes.Equals(other.TrafficTypes))
            {
                return (MaxRate.Equals(other.MaxRate));
            }
            return (false);
        }

        #endregion

        #region Object Pack Implementation

        public override void Pack(BinaryWriter writer)
        {
            // Writes one byte for the traffic types, then MaxRate as four little-endian bytes; for
            // example, types 3 and rate 1000 give 03 E8 03 00 00.
            writer.Write((byte)TrafficTypes);
            writer.Write(MaxRate);
        }

        #endregion

        #region Override for Cloneable<OnuIngressRateLevel>

        public OnuIngressRateLevel Clone()
        {
            OnuIngressRateLevel temp = new OnuIngressRateLevel();
            temp.TrafficTypes = TrafficTypes;
            temp.MaxRate = MaxRate;
            return (temp);
        }

        #endregion

        #region HasByteLength Implementation

        /// <summary>
        /// Adds one byte for the traffic types and four for MaxRate, giving 5, which must match the
        /// bytes written by Pack.
        /// </summary>
        public int GetByteLength()
        {
            int temp = 0;
            temp += 1;
            temp += 4;
            return (temp);
        }

        #endregion

        #region Object Unpack Implementation

        /// <summary>
        /// Reads the fields in the same order Pack writes them, so the byte comes first and then
        /// the UInt32.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            TrafficTypes = (OnuTrafficType)reader.ReadByte();
            MaxRate = reader.ReadUInt32();
        }

        #endregion

        #region ICloneable Implementation

        object ICloneable.Clone()
        {
            return (Clone());
        }

        #endregion

        #region Private Fields

        private OnuTrafficType trafficTypes;
        private UInt32 maxRate;

        #endregion
    }
}
