using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.OltCommunication;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    #region Class Definition

    /// <summary>
    /// Provides the parameters for the Set ONU Egress Shaping ONU message
    /// </summary>
    public class OnuEgressShapingParams : PackableNotifyBase,
                                          ICustomType,
                                          IEquatable<OnuEgressShapingParams>
    {
        #region Fields

        /// <summary>
        /// Each of these three values goes on the wire as one byte, written in declaration order by
        /// Pack.
        /// </summary>
        private OnuTrafficType          trafficTypes;
        private OnuRateUnits            rateUnits;
        private BoundedList<OnuEgressShaper> shapers;

        #endregion

        #region Construction

        /// <summary>Constructs a new OnuEgressShapingParams</summary>
        public OnuEgressShapingParams()
        {
            this.trafficTypes   = OnuTrafficType.None;
            this.rateUnits      = OnuRateUnits.Kbps;
            // The constructor defaults are no traffic types, Kbps units and an empty shaper list.
            this.shapers        = new BoundedList<OnuEgressShaper>();
        }

        /// <summary>
        /// Constructs a new OnuEgressShapingParams with values 
        /// for each property.
        /// </summary>
        /// <param name="trafficTypes">Initial value for TrafficTypes.</param>
        /// <param name="rateUnits">Initial value for RateUnits.</param>
        /// <param name="shapers">Initial value for Shapers.</param>
        public OnuEgressShapingParams(OnuTrafficType trafficTypes, OnuRateUnits rateUnits, IEnumerable<OnuEgressShaper> shapers) :
            this()
        {
            this.TrafficTypes = trafficTypes;
            this.RateUnits = rateUnits;
            // Shapers are appended to the list created by this(), so the bounds of that list apply
            // to them.
            this.Shapers.AddRange(shapers);
        }

        /// <summary>
        /// Constructs a new OnuEgressShapingParams with values 
        /// for each property.
        /// </summary>
        /// <param name="trafficTypes">Initial value for TrafficTypes.</param>
        /// <param name="rateUnits">Initial value for RateUnits.</param>
        /// <param name="shapers">Initial value for Shapers.</param>
        public OnuEgressShapingParams(OnuTrafficType trafficTypes, OnuRateUnits rateUnits, params OnuEgressShaper[] shapers) :
            this()
        {
            this.TrafficTypes = trafficTypes;
            this.RateUnits = rateUnits;
            this.Shapers.AddRange(shapers);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the types of traffic to control
        /// </summary>
        public OnuTrafficType TrafficTypes
        {
            get { return this.trafficTypes; }
            set
            {
                if (value == this.TrafficTypes) { return; }

				this.trafficTypes = value;

                OnPropertyChanged(new PropertyChangedEventArgs("TrafficTypes"));
            }
        }

        /// <summary>
        /// Gets or sets the rate units
        /// </summary>
        public OnuRateUnits RateUnits
        {
            get { return this.rateUnits; }
            set
            {
                if (value == this.RateUnits) { return; }

				this.rateUnits = value;

                OnPropertyChanged(new PropertyChangedEventArgs("RateUnits"));
            }
        }

        /// <summary>Gets  the number of elements in Shapers.</summary>
        public byte ShapersCount
        {
            // The count is narrowed to a byte, so a list holding more than 255 shapers would
            // report the wrong count and pack a count that does not match the shapers written.
            get { return (byte)this.Shapers.Count; }
        }

        /// <summary>Gets or sets the egress shapers.</summary>
        /// <remarks>
        /// The number of shapers must not exceed the capacity 
        /// of the ONU.
        /// </remarks>
        public BoundedList<OnuEgressShaper> Shapers
        {
            get { return this.shapers; }
            set
            {
                // Assigning the same instance returns early and raises no change event.
                if (value == this.Shapers) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // A replacement list must carry the same bounds as the current one, so the entry
                // limits stay fixed for the life of the object.
                if ((value.MinimumEntries != this.shapers.MinimumEntries) ||
                    (value.MaximumEntries != this.shapers.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
	
				this.shapers = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Shapers"));
            }
        }

        #endregion

        #region Custom Type Support

        /// <summary>
        /// Compares the OnuEgressShapingParams to another OnuEgressShapingParams for equality.
        /// </summary>
        /// <param name="other">The OnuEgressShapingParams to compare to.</param>
        /// <returns>True if other is equal to this; false otherwise.</returns>
        public bool Equals(OnuEgressShapingParams other)
        {
            if (other == null)
            {
                return false;
            }

            // Shapers are compared entry by entry, not by list reference.
            return (
                this.TrafficTypes.Equals(other.TrafficTypes) &&
                this.RateUnits.Equals(other.RateUnits) &&
                this.Shapers.EntriesEqual(other.Shapers)
            );
        }
        
        /// <summary>
        /// Packs this OnuEgressShapingParams into the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
			// The wire order is traffic types, rate units, count, then each shaper; Unpack reads
			// the fields in this same order.
			writer.Write((byte)this.TrafficTypes);
			writer.Write((byte)this.RateUnits);
			writer.Write(this.ShapersCount);
            for (int i = 0; i < this.Shapers.Count; i++)
            {   
                this.Shapers[i].Pack(writer);
            }
        }

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public OnuEgressShapingParams Clone()
        {
            OnuEgressShapingParams clone = new OnuEgressShapingParams();

			// Assigning through the setters raises change events on the new clone, which has no
			// subscribers yet.
			clone.TrafficTypes = (OnuTrafficType)this.TrafficTypes;
			clone.RateUnits = (OnuRateUnits)this.RateUnits;
            // The list is cloned so that edits to the copy's shapers leave the original's list
            // unchanged.
            clone.Shapers = this.Shapers.Clone();

            return clone;
        }

         /// <summary>
        /// Gets the length of the message
        /// </summary>
        /// <returns>The length, in bytes, of the message.</returns>
        public int GetByteLength()
        {
            // Three fixed bytes plus the shapers, so two shapers of 4 bytes each give 3 + 8 = 11.
            int length = 0;

            length += sizeof(byte);
            length += sizeof(byte);
            length += sizeof(byte);
            for (int i = 0; i < this.Shapers.Count; i++)
            {
                length += this.Shapers[i].GetByteLength();
            }

            return length;
        }

        /// <summary>
        /// Unpacks this OnuEgressShapingParams from a BinaryReader
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack from.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">
        /// Thrown if the end of the stream is reached before all values 
        /// are read or if some other error occurs while reading the stream.
        /// </exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
			try
			{
                this.TrafficTypes = (OnuTrafficType)reader.ReadByte();
			}
			catch (Exception ex)
			{
                // The underlying exception is dropped; only the field name reaches the caller.
                throw new MessageUnpackException("TrafficTypes");
			}
			try
			{
                this.RateUnits = (OnuRateUnits)reader.ReadByte();
			}
			catch (Exception ex)
			{
                throw new MessageUnpackException("RateUnits");
			}

			// This local hides the ShapersCount property and holds the count read from the wire.
			byte ShapersCount = default(byte);
			try
			{
                 ShapersCount = reader.ReadByte();
			}
			catch (Exception ex)
			{
                throw new MessageUnpackException("ShapersCount");
			}
			try
			{
                // The list is cleared first so that unpacking into an object that already has
                // shapers does not add to them.
                this.Shapers.Clear();
                // A count of 0 reads no shapers. Only MessageUnpackException is caught here, so
                // any other exception from a shaper or from Add passes through unchanged.
                while (this.Shapers.Count < ShapersCount)
                {
                    OnuEgressShaper ShapersItem = new OnuEgressShaper();

                    ShapersItem.Unpack(reader);
                    this.Shapers.Add(ShapersItem);
                }
			}
			catch (MessageUnpackException ex)
			{
				// The inner failure path is kept and Shapers is added to it, so the failing
				// element can be located.
				throw new MessageUnpackException("Shapers", ex.FailurePath);
			}
        }

      /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    #endregion
}
