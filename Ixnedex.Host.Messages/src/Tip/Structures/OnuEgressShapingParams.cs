/*
 * Holds ONU egress shaping settings: a traffic-type value, the rate units and a bounded list of
 * OnuEgressShaper entries. The wire layout is three single bytes (traffic types, rate units, entry
 * count) followed by each shaper's own packed bytes, and GetByteLength adds up the same parts.
 * Unpack reads the count first, then clears the list and decodes that many shapers. The list can
 * be replaced only by one with the same minimum and maximum entry bounds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

 namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OnuEgressShapingParams : PackableNotifyBase, IEquatable<OnuEgressShapingParams>, ICloneable
    {
        private OnuTrafficType trafficTypes;
        private OnuRateUnits rateUnits;
        /// <summary>
        /// Never null: created empty in the constructor, and the setter rejects null.
        /// </summary>
        private BoundedList<OnuEgressShaper> shapers;

        public OnuEgressShapingParams() : base()
        {
	        trafficTypes = OnuTrafficType.None;
	        rateUnits = OnuRateUnits.Kbps;
            shapers = new BoundedList<OnuEgressShaper>();
        }

        /// <summary>
        /// Both overloads chain to the default constructor first, then append the given shapers to
        /// the existing empty list rather than replacing it.
        /// </summary>
        public OnuEgressShapingParams(OnuTrafficType trafficTypes, OnuRateUnits rateUnits, IEnumerable<OnuEgressShaper> shapers) : this()
        {
            TrafficTypes = trafficTypes;
            RateUnits = rateUnits;
            Shapers.AddRange(shapers);
        }

        public OnuEgressShapingParams(OnuTrafficType trafficTypes, OnuRateUnits rateUnits, params OnuEgressShaper[] shapers) : this()
        {
            TrafficTypes = trafficTypes;
            RateUnits = rateUnits;
            Shapers.AddRange(shapers);
        }

        /// <summary>
        /// Types of traffic to control
        /// </summary>
        public OnuTrafficType TrafficTypes
        {
            get
            {
                return trafficTypes;
            }
            set
            {
                if (value == TrafficTypes)
                    return;

                trafficTypes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TrafficTypes"));
            }
        }

        /// <summary>
        /// Rate units
        /// </summary>
        public OnuRateUnits RateUnits
        {
            get
            {
                return rateUnits;
            }
            set
            {
                if (value == RateUnits)
                    return;

                rateUnits = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RateUnits"));
            }
        }

        /// <summary>
        /// Number of elements in Shapers
        /// </summary>
        public byte ShapersCount
        {
	        	// Derived from the list's size rather than stored, so it always matches the
	        	// entries that Pack writes after it.
	        	get { return (byte) Shapers.Count; }
        }

        /// <summary>
        /// Egress shapers
        /// </summary>
        public BoundedList<OnuEgressShaper> Shapers
        {
            get
            {
                return shapers;
            }
            set
            {
                if (value == Shapers)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // The replacement must carry the same bounds as the current list, so the list's
                // entry limits stay fixed for this object's lifetime.
                if (value.MinimumEntries != shapers.MinimumEntries || value.MaximumEntries != shapers.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                shapers = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Shapers"));
            }
        }

        #region IEquatable<OnuEgressShapingParams> Members

        public bool Equals(OnuEgressShapingParams other)
        {
            if (other == null)
                return false;

            if (TrafficTypes.Equals(other.TrafficTypes))
            {
                if (RateUnits.Equals(other.RateUnits))
                {
                    // The shaper lists are compared with BoundedList.EntriesEqual, after traffic
                    // types and rate units match.
                    return Shapers.EntriesEqual(other.Shapers);
                }
            }
            return false;
        }

        #endregion

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Enums and the count each take one byte; each shaper then packs itself in list order.
            writer.Write((byte) TrafficTypes);
            writer.Write((byte) RateUnits);
            writer.Write(ShapersCount);
            for (int i1 = 0; i1 < Shapers.Count; i1++)
            {
                Shapers[i1].Pack(writer);
            }
        }


        /// <summary>
        /// Creates a memberwise clone of this OnuEgressShapingParams with the same values
        /// </summary>
        /// <returns>The new OnuEgressShapingParams clone</returns>
        public OnuEgressShapingParams Clone()
        {
            OnuEgressShapingParams result = new OnuEgressShapingParams();

            result.TrafficTypes = TrafficTypes;
            result.RateUnits = RateUnits;
            // The list clone goes through the Shapers setter, so it must keep the same entry
            // bounds as the new object's default list.
            result.Shapers = Shapers.Clone();

            return result;
        }

        public int GetByteLength()
        {
            int result = 0;

			result += 1;

			result += 1;

			result += 1;

            // For example, with two shapers whose GetByteLength each returns 5, the total is 3 + 5
            // + 5 = 13.
            for (int i1 = 0; i1 < Shapers.Count; i1++)
            {
                result += Shapers[i1].GetByteLength();
            }

            return result;
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
	        	try
	        	{
	        		TrafficTypes = (OnuTrafficType) reader.ReadByte();
	        	}
	        	catch (Exception)
	        	{
                throw new MessageUnpackException("TrafficTypes");
	        	}
	        	try
	        	{
	        		RateUnits = (OnuRateUnits) reader.ReadByte();
	        	}
	        	catch (Exception)
	        	{
                throw new MessageUnpackException("RateUnits");
	        	}
	        	// The count is only a local value; ShapersCount is always recomputed from the
	        	// list.
	        	byte count;
	        	try
	        	{
	        		count = reader.ReadByte();
	        	}
	        	catch (Exception)
	        	{
                throw new MessageUnpackException("ShapersCount");
	        	}
	
	        	try
	        	{
	        		// Clearing first makes the decoded list replace any existing entries instead
	        		// of adding to them.
	        		Shapers.Clear();
	
	        		// Loops until the list holds count entries; a count of 0 leaves it empty.
	        		while (Shapers.Count < count)
	        		{
	        			OnuEgressShaper item = new OnuEgressShaper();
	        			item.Unpack(reader);
	        	        	Shapers.Add(item);
	        		}
	        	}
        catch (MessageUnpackException ex)
        {
            // A failure inside a shaper is rethrown under the name "Shapers" together with the
            // inner exception's FailurePath; exceptions of any other type pass through unwrapped.
            throw new MessageUnpackException("Shapers", ex.FailurePath);
        }
	    }


        #region ICloneable Members

        /// <summary>
        /// Routes ICloneable to the strongly typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
