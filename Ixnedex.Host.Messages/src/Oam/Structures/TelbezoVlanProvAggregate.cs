using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    ///   TELBEZO VLAN Prov Aggregate
    /// </summary>
    public class TelbezoVlanProvAggregate : TelbezoVlanProvBase, IEquatable<TelbezoVlanProvAggregate>
    {
        private TelbezoVlanElement defaultVlan;

        /// <summary>
        /// The list bounds are fixed by the constructor. The Tables setter rejects any list whose
        /// bounds differ.
        /// </summary>
        private BoundedList<TelbezoVlanAggregateTable> tables;

        /// <summary>
        /// Creates a new instance of the <see cref="TelbezoVlanProvAggregate"/> class.
        /// </summary>
        public TelbezoVlanProvAggregate()
        {
            // Both members are created here, so they are never null unless replaced, and the
            // setters reject null.
            defaultVlan = new TelbezoVlanElement();
            tables = new BoundedList<TelbezoVlanAggregateTable>();

            base.Mode = TelbezoVlanMode.Aggregate;
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="TelbezoVlanProvAggregate" /> class.
        /// </summary>
        /// <param name="defaultVlan">Default VLAN</param>
        /// <param name="tables">Tables</param>
        public TelbezoVlanProvAggregate(TelbezoVlanElement defaultVlan, IEnumerable<TelbezoVlanAggregateTable> tables) : this()
        {
            DefaultVlan = defaultVlan;
            // A null sequence is passed on to AddRange. How that is handled depends on
            // BoundedList.
            Tables.AddRange(tables);
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="TelbezoVlanProvAggregate" /> class.
        /// </summary>
        /// <param name="defaultVlan">Default VLAN</param>
        /// <param name="tables">Tables</param>
        public TelbezoVlanProvAggregate(TelbezoVlanElement defaultVlan, params TelbezoVlanAggregateTable[] tables) : this()
        {
            DefaultVlan = defaultVlan;
            Tables.AddRange(tables);
        }

        /// <summary>
        ///   Default VLAN
        /// </summary>
        [FieldName("Default VLAN")]
        [Description("")]
        public TelbezoVlanElement DefaultVlan
        {
            get
            {
                return defaultVlan;
            }

            set
            {
                if (ReferenceEquals(value, DefaultVlan)) return;
                // The reference check runs first, so assigning the current instance back is a
                // no-op, while null throws.
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                defaultVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DefaultVlan"));
            }
        }

        /// <summary>
        ///   Tables Count
        /// </summary>
        [FieldName("Tables Count")]
        [Description("")]
        public ushort TablesCount
        {
            get
            {
                // The count is derived from Tables, and the cast truncates if there are more than
                // 65535 entries.
                return (ushort) Tables.Count;
            }
        }

        /// <summary>
        ///   Tables
        /// </summary>
        [FieldName("Tables")]
        [Description("")]
        public BoundedList<TelbezoVlanAggregateTable> Tables
        {
            get
            {
                return tables;
            }

            set
            {
                if (ReferenceEquals(value, Tables)) return;
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                // A replacement list must have the same minimum and maximum entries as the current
                // one.
                if ((value.MinimumEntries != tables.MinimumEntries) || (value.MaximumEntries != tables.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                tables = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Tables"));
            }
        }

        /// <summary>
        ///   Mode
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        public override TelbezoVlanMode Mode
        {
            get
            {
                return base.Mode;
            }

            set
            {
                // Mode is fixed at Aggregate.
                if (value != TelbezoVlanMode.Aggregate)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Aggregate");
            }
        }

        /// <summary>
        ///   Equals comparison with another  class.
        /// </summary>
        /// <param name="other">Object to compare with</param>
        /// <returns>
        /// True if <paramref name="other"/> has the same value as this object.
        /// </returns>
        public bool Equals(TelbezoVlanProvAggregate other)
        {
            //other should not be null.
            if (ReferenceEquals(other, null))
                return false;

            //Invoke base for checking standard values and/or base classes.
            if (!base.Equals(other))
                return false;

            if (!DefaultVlan.Equals(other.DefaultVlan))
                return false;

            // The tables are compared entry by entry, not by reference.
            if (!Tables.EntriesEqual(other.Tables))
                return false;

            //Nothing to do now.
            return true;
        }

        /// <summary>
        ///   Equals comparison with another abstract class.
        /// </summary>
        /// <param name="other">Object to compare with</param>
        /// <returns>
        /// True if <paramref name="other"/> has the same value as this object.
        /// </returns>
        public override bool Equals(TelbezoVlanProvBase other)
        {
            return !ReferenceEquals(other, null) && typeof (TelbezoVlanProvAggregate).IsAssignableFrom(other.GetType()) && Equals((TelbezoVlanProvAggregate) other);
        }

        /// <summary>
        ///   Writes the byte version of this class to a writer.
        /// </summary>
        /// <param name="writer">Message writer to write the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            DefaultVlan.Pack(writer);

            // A 16-bit count precedes the tables so that the reader knows how many to read.
            writer.Write(TablesCount);

            for (int i = 0; i < Tables.Count; ++i)
            {
                Tables[i].Pack(writer);
            }
        }

        /// <summary>
        /// Method to do the typed deep clone
        /// </summary>
        /// <returns>A deep copy of the instance</returns>
        public TelbezoVlanProvAggregate CloneSpecific()
        {
            TelbezoVlanProvAggregate retVal = new TelbezoVlanProvAggregate();

            // The default VLAN and tables are cloned deeply so the copy shares no mutable state.
            // The cloned list keeps the same bounds, as the Tables setter requires.
            retVal.DefaultVlan = DefaultVlan.Clone();

            retVal.Tables = Tables.Clone();

            return retVal;
        }

        /// <summary>
        /// Gets the length of the DataObject.
        /// </summary>
        /// <returns>
        /// The length of the DataObject if known at this time.
        /// Will return a length of 0 if length is unknown.
        /// </returns>
        protected override int GetSpecificByteLength()
        {
            int retVal = 0;

            // This assumes the packed default VLAN element is 4 bytes. Example: with two tables of
            // 6 bytes each, the length is 4 + 2 + 12 = 18.
            retVal += 4;

            retVal += sizeof (ushort);
            for (int i = 0; i < Tables.Count; ++i)
            {
                retVal += Tables[i].GetByteLength();
            }

            return retVal;
        }

        /// <summary>
        /// Unpacks the message's classified fields, without reading the leaf action.
        /// </summary>
        /// <param name="reader">Binary reader for the message data. It is expected that
        /// the first element in the reader should be the leaf information.</param>
        /// <exception cref="MessageUnpackException">Exception occurred during unpacking.</exception>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            //Decode DefaultVlan field
            try
            {
                DefaultVlan.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // The failure path from the nested unpack is kept, with this field's name
                // prefixed.
                throw new MessageUnpackException("DefaultVlan", ex.FailurePath);
            }

            ushort tablesLength = 0;

            //Decode TablesCount field
            try
            {
                tablesLength = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TablesCount");
            }

            //Decode Tables field
            try
            {
                // The list is cleared first so that unpacking into a reused instance does not
                // append to old entries.
                Tables.Clear();
                // A count of 0 reads no tables. Only MessageUnpackException is caught here, so any
                // other exception passes through unwrapped.
                while (Tables.Count < tablesLength)
                {
                    TelbezoVlanAggregateTable val = new TelbezoVlanAggregateTable();
                    val.Unpack(reader);
                    Tables.Add(val);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Tables", ex.FailurePath);
            }
        }

        /// <summary>
        /// Method to do the shallow clone.
        /// </summary>
        /// <returns>A shallow clone of the instance</returns>
        public override object Clone()
        {
            return (object) CloneSpecific();
        }
    }
}
