/*
 * Holds a query and its result for message 0x3E: an Entity label to ask about, and the PerEntity
 * list of alarms the OLT returned for it, bound to one OLT connection. TryGet sends Entity and, on
 * success, replaces PerEntity with the response's list; Get does the same but throws on failure.
 * The setters raise PropertyChanged on change and reject null, and PerEntity may only be replaced
 * by a list with the same entry bounds. Pack and Unpack use this layout: the packed Entity, a
 * one-byte count, then each entry.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    using OltCommunicationLib;

    public class GetAlarmsForEntityUtil : PackableNotifyBase, ICloneable, IEquatable<GetAlarmsForEntityUtil>
    {
        public GetAlarmsForEntityUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            // Neither property starts out null, and the bounds of this first list are the ones
            // every later PerEntity value must match.
            this.entity = new TaggedLabelUnknown();
            this.perEntity = new BoundedList<AlarmForOneEntity>();
        }

        public GetAlarmsForEntityUtil()
            : this(null)
        {
        }

        public TaggedLabelBase Entity
        {
            get
            {
                return this.entity;
            }
            set
            {
                // An identical value (by ==) returns before the null check; since the field starts
                // non-null, assigning null is rejected.
                if (value == this.Entity) return;
                if (value == null) throw new ArgumentNullException();
                this.entity = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Entity"));
            }
        }

        public byte PerEntityCount
        {
            get
            {
                // Worked out from the list each time, so it always matches PerEntity; there is no
                // setter.
                return (byte)this.PerEntity.Count;
            }
        }

        public BoundedList<AlarmForOneEntity> PerEntity
        {
            get
            {
                return this.perEntity;
            }
            set
            {
                if (value == this.PerEntity) return;
                if (value == null) throw new ArgumentNullException();
                // The entries may differ, but the bounds may not: a list with other MinimumEntries
                // or MaximumEntries is rejected even if its contents would fit.
                if (value.MinimumEntries != perEntity.MinimumEntries || value.MaximumEntries != perEntity.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.perEntity = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("PerEntity"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        public GetAlarmsForEntityRequest.SendResult TryGet()
        {
            var request = new GetAlarmsForEntityRequest();
            request.Entity = this.Entity;
            var result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // On failure PerEntity keeps its earlier contents.
                this.PerEntity = result.Response.PerEntity;
            }
            return result;
        }


        public GetAlarmsForEntityUtil Clone()
        {
            var clone = new GetAlarmsForEntityUtil(this.olt);
            // The Entity and the list are cloned, so the copy can be edited without affecting this
            // instance; the connection is shared.
            clone.Entity = (TaggedLabelBase)this.Entity.Clone();
            clone.PerEntity = this.PerEntity.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        public bool Equals(GetAlarmsForEntityUtil other)
        {
            if (other == null) return false;
            // The lists are compared entry by entry through EntriesEqual, not by reference.
            return this.Entity.Equals(other.Entity) && this.PerEntity.EntriesEqual(other.PerEntity);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Entity.Pack(writer);
            // The count goes out as one byte ahead of the entries so that Unpack knows how many to
            // read.
            writer.Write(this.PerEntityCount);
            for (int index = 0; index < this.PerEntity.Count; index++)
            {
                this.PerEntity[index].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Entity = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // The label's failure path is kept and prefixed with "Entity", so the error names
                // the outer field.
                throw new MessageUnpackException("Entity", ex.FailurePath);
            }
            // Initialized here because it is assigned inside a try block, and C# requires definite
            // assignment before the loop below uses it.
            Byte perEntityCount = 0;
            try
            {
                perEntityCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PerEntityCount");
            }
            try
            {
                // The list is emptied in place and then filled until it holds perEntityCount
                // entries. For example, a count of 2 reads two AlarmForOneEntity entries in a row,
                // and a count of 0 leaves the list empty. Because the same list object is kept, no
                // PropertyChanged is raised for PerEntity.
                this.PerEntity.Clear();
                while (this.PerEntity.Count < perEntityCount)
                {
                    var entry = new AlarmForOneEntity();
                    entry.Unpack(reader);
                    this.PerEntity.Add(entry);
                }
            }
            catch (MessageUnpackException ex)
            {
                // A failure inside an entry is reported as "PerEntity" followed by that entry's
                // own failure path.
                throw new MessageUnpackException("PerEntity", ex.FailurePath);
            }
        }

        private OltCommunication olt;

        private TaggedLabelBase entity;

        private BoundedList<AlarmForOneEntity> perEntity;
    }
}
