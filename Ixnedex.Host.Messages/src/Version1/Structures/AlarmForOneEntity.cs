/*
 * Holds one entity label together with the list of alarms reported for it, and converts the pair
 * to and from bytes. The wire form is the entity, then a one-byte alarm count, then each alarm in
 * order. Unpack reads the count and then unpacks exactly that many alarms, and GetByteLength adds
 * up the same pieces. Property setters refuse null and raise PropertyChanged only on change, and
 * the descriptor lists the entity, the read-only count and the alarm list for the framework.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Utilities;

using System.IO;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Entity and Alarms are set in the constructor and the setters reject null, so Pack, Clone,
    /// Equals and GetByteLength use them without null checks.
    /// </summary>
    public class AlarmForOneEntity : PackableNotifyBase, ICustomType, IEquatable<AlarmForOneEntity>
    {
    #region Constructors

        public AlarmForOneEntity()
            : base()
        {
            entity = new TaggedLabelUnknown();
            // The bounds given here are the ones every replacement list must match, since the
            // Alarms setter compares them.
            alarms = new BoundedList<AlarmInfoBase>(-1, 256);
        }

        public AlarmForOneEntity(TaggedLabelBase entity, IEnumerable<AlarmInfoBase> alarms)
            : this()
        {
            // Set through the property, so a null entity throws ArgumentNullException; the alarms
            // are then appended to the bounded list created by this().
            Entity = entity;
            Alarms.AddRange(alarms);
        }

        public AlarmForOneEntity(TaggedLabelBase entity, params AlarmInfoBase[] alarms)
            : this()
        {
            Entity = entity;
            Alarms.AddRange(alarms);
        }

        #endregion


    #region Values

        private TaggedLabelBase entity;

        /// <summary>
        /// The entity for which the alarms are reported
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [ReadOnly(false)]
        [DisplayName("Entity")]
        [Description("The entity for which the alarms are reported")]
        [Category("AlarmForOneEntity")]
        public TaggedLabelBase Entity
        {
            get { return entity; }
            set
            {
                if (value == Entity)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                this.entity = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Entity"));
            }
        }

        /// <summary>
        /// Number of elements in Alarms
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Alarms Count")]
        [Description("Number of elements in Alarms")]
        [Category("AlarmForOneEntity")]
        public byte AlarmsCount
        {
            // Computed from the list on each read rather than stored, so it always reflects
            // Alarms; Pack writes this value as the count byte.
            get { return (byte)Alarms.Count; }
        }

        private BoundedList<AlarmInfoBase> alarms;

        [ReadOnly(false)]
        [Browsable(false)]
        public BoundedList<AlarmInfoBase> Alarms
        {
            get { return alarms; }
            set
            {
                if (value == Alarms)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // A replacement list must have the same minimum and maximum entries as the current
                // one, so the constructor's bounds cannot be changed through this setter.
                if (value.MinimumEntries != alarms.MinimumEntries || value.MaximumEntries != alarms.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.alarms = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Alarms"));
            }
        }


    #endregion

    #region IEquatable<AlarmForOneEntity> Members

        /// <summary>
        /// Strongly typed equals
        /// </summary>
        public bool Equals(AlarmForOneEntity other)
        {
            if(ReferenceEquals(other, null))
                return false;

            // Alarms are compared entry by entry with EntriesEqual rather than by list reference.
            if (
                Entity.Equals(other.Entity)
                &&
                Alarms.EntriesEqual(other.Alarms)
                )
            {
                return true;
            }

            return false;
        }

    #endregion

    #region IBytePackable Members

    #region IPackable Members
    
        // Packs the contents of this packable to the given BinaryWriter.
        // Implementor must guarantee that this method can succeed if they have verified the
        // object with the verify method.
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Entity.Pack(writer);
            // The count is written before the alarms so that Unpack knows how many to read back.
            writer.Write(AlarmsCount);
			
			for (int i = 0; i < Alarms.Count; ++i)
			{
				Alarms[i].Pack(writer);
			}

        }

    #endregion

    #endregion

    #region Clone

        public AlarmForOneEntity Clone()
        {
            AlarmForOneEntity clone = new AlarmForOneEntity();
            
            // The entity clone is cast back to TaggedLabelBase, and the cloned alarm list must
            // keep the same bounds or the Alarms setter throws.
            clone.Entity = (TaggedLabelBase)Entity.Clone();
            clone.Alarms = Alarms.Clone();
            
            return clone;
        }

    #endregion

    #region IHasByteLength

        public int GetByteLength()
        {
            int length = 0;
            length += Entity.GetByteLength();
            // Example: an entity of 5 bytes and two alarms of 4 bytes each give 5 + 1 + 8 = 14.
            length += 1; // AlarmsCount
            for (int i = 0; i < Alarms.Count; ++i)
            {
                length += Alarms[i].GetByteLength();
            }
		
            return length;
        }


    #endregion

    #region Unpack

        /// <summary>
        /// Builds this class from the given stream
        /// </summary>
        /// <param name="reader">Stream from which class is built. Must have current position at start of the class</param>
        /// <exception cref="MessageFramework.MessageUnpackException">Thrown when data in the stream does not satisfy the standard</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // StaticUnpack reads the tagged entity from the stream; an unpack failure is
                // rethrown with Entity added to its path.
                Entity = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException unpackExp)
            {
                throw new MessageUnpackException("Entity", unpackExp.FailurePath);
            }

                byte tempAlarmsCount = 0;
				
                try
                {
                    // Any read error here, such as the stream ending, is reported as AlarmsCount.
                    tempAlarmsCount = reader.ReadByte();
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("AlarmsCount");
                }
			
			try
			{
                // The list is cleared first so existing alarms are replaced rather than appended
                // to; with a count of 0 it stays empty.
                Alarms.Clear();
				// Reads until the list holds the count read above; for a count of 3, three alarms
				// are unpacked in order.
				while (Alarms.Count < tempAlarmsCount)
				{
					AlarmInfoBase tempAlarms;
					
					tempAlarms = AlarmInfoBase.StaticUnpack(reader);
					
					Alarms.Add(tempAlarms);
				}
			}
			catch (MessageUnpackException unpackExp)
			{
				// Only MessageUnpackException is rewrapped with Alarms in its path; other
				// exceptions pass through unchanged.
				throw new MessageUnpackException("Alarms", unpackExp.FailurePath);
			}

        }

    #endregion

        object ICloneable.Clone()
        {
            return Clone();
        }

	} // End of class AlarmForOneEntity

    /// <summary>
    /// Registers the structure under the Alarms category and lists the entity, count and alarms
    /// fields in the order they appear on the wire.
    /// </summary>
    internal class AlarmForOneEntityDescriptor : StructureDescriptor<AlarmForOneEntity>
    {
        public AlarmForOneEntityDescriptor()
            : base("AlarmForOneEntity", "Alarm For One Entity", "A collection of active alarms for a single entity", Categories.Alarms)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new AlarmForOneEntity_EntityFieldDescriptor(),
                new AlarmForOneEntity_AlarmsCountFieldDescriptor(),
                new AlarmForOneEntity_AlarmsFieldDescriptor(),
            };
        }
    }

    internal class AlarmForOneEntity_EntityFieldDescriptor : FieldDescriptor<TaggedLabelBase, AlarmForOneEntity>
    {
        public AlarmForOneEntity_EntityFieldDescriptor() : base("Entity", "Entity", "The entity for which the alarms are reported") {}

        public override TaggedLabelBase GetValue(AlarmForOneEntity parent) { return parent.Entity; }

        public override void SetValue(AlarmForOneEntity parent, TaggedLabelBase value) { parent.Entity = value; }
	}

    internal class AlarmForOneEntity_AlarmsCountFieldDescriptor : FieldDescriptor<byte, AlarmForOneEntity>
    {
        public AlarmForOneEntity_AlarmsCountFieldDescriptor() : base("AlarmsCount", "Alarms Count", "Number of elements in Alarms") {}

        /// <summary>
        /// The count is derived from the list, so the descriptor refuses to set it and provides
        /// only GetValue.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(AlarmForOneEntity parent) { return parent.AlarmsCount; }
    }

}
