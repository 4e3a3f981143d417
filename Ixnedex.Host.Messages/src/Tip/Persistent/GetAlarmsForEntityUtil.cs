/*
 * Fetches the alarms for one entity from the OLT and keeps the last successful result. TryGet
 * sends the current Entity in a GetAlarmsForEntityRequest over the stored connection; on success
 * it copies the response's Entity and PerEntity into this object, raising PropertyChanged for each
 * one that changes. Get does the same but throws when the result reports an error. Pack and Unpack
 * persist the entity and the alarm list, but not the connection, with an unsigned 32-bit count
 * written before the entries.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class GetAlarmsForEntityUtil : PackableNotifyBase, ICloneable, IEquatable<GetAlarmsForEntityUtil>
    {
        private OltCommunication olt;
        /// <summary>
        /// Starts as TaggedLabelUnknown, and the setter rejects null, so Entity is never null.
        /// </summary>
        private TaggedLabelBase entity;
        private BoundedList<AlarmForOneEntity> perEntity;
        
        public GetAlarmsForEntityUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.entity = new TaggedLabelUnknown();
            this.perEntity = new BoundedList<AlarmForOneEntity>();
        }
        public GetAlarmsForEntityUtil()
            : this((OltCommunication)null)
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
                if (value == this.Entity)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.entity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Entity"));
            }
        }
        /// <summary>
        /// Derived from the list rather than stored. It is the count that Pack writes and Unpack
        /// reads back.
        /// </summary>
        public uint PerEntityCount
        {
            get
            {
                return (uint)this.PerEntity.Count;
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
                if (value == this.PerEntity)
                    return;
                
                if (value == null)
                    throw new ArgumentNullException();

                // A replacement must have the same entry bounds as the current list, so a response
                // list with different limits makes TryGet throw ArgumentException.
                if (value.MinimumEntries != this.perEntity.MinimumEntries ||
                    value.MaximumEntries != this.perEntity.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.perEntity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PerEntity"));
            }
        }        
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }
        
        public GetAlarmsForEntityRequest.SendResult TryGet()
        {
            GetAlarmsForEntityRequest req = new GetAlarmsForEntityRequest();
            req.Entity = this.Entity;
            GetAlarmsForEntityRequest.SendResult res = req.TrySend(olt);
            // On failure the stored entity and list are left unchanged, so the object keeps its
            // previous result.
            if(res.IsSuccess)
            {
                // Entity is replaced as well, so afterwards it holds the label returned in the
                // response rather than the one that was sent.
                this.Entity = res.Response.Entity;
                this.PerEntity = res.Response.PerEntity;
            }

            return res;
        }
        public GetAlarmsForEntityUtil Clone()
        {
            // The connection is shared by reference, while the entity and the list are cloned. The
            // cloned list must keep the same bounds to pass the PerEntity setter.
            GetAlarmsForEntityUtil copy = new GetAlarmsForEntityUtil(this.olt);
            copy.Entity = (TaggedLabelBase)this.Entity.Clone();
            copy.PerEntity = this.PerEntity.Clone();
            return copy;
        }
        /// <summary>
        /// The connection is ignored; only the entity and the list entries are compared.
        /// </summary>
        public bool Equals(GetAlarmsForEntityUtil other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            return this.Entity.Equals(other.Entity) &&
                this.PerEntity.EntriesEqual(other.PerEntity);
        }
        public override void Pack(BinaryWriter writer)
        {
            this.Entity.Pack(writer);
            // For example, with two alarms the output is the entity bytes, then the count 2 as
            // four bytes, then each alarm packed in turn.
            writer.Write(this.PerEntityCount);
            
            for(int i = 0; i < this.PerEntity.Count; i++)
            {
                this.PerEntity[i].Pack(writer);
            }
            
        }
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Only MessageUnpackException is caught and rewrapped with the inner failure path.
                // Any other exception from StaticUnpack or the Entity setter passes out unchanged.
                this.Entity = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Entity", e.FailurePath);
            }
            uint perEntityCount = 0;
            try
            {
                // A read failure here, such as the stream ending early, is reported as a
                // PerEntityCount failure.
                perEntityCount = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PerEntityCount");
            }
            
            try
            {
                // The list is cleared first, so unpacking replaces the existing alarms instead of
                // appending to them.
                this.PerEntity.Clear();
                // Reads entries until the list holds the stored count; a count of 0 leaves the
                // list empty. Exceptions other than MessageUnpackException, from Add or from an
                // entry's Unpack, pass out unwrapped.
                while (this.PerEntity.Count < perEntityCount)
                {
                    AlarmForOneEntity PerEntityEntry = new AlarmForOneEntity();
                    PerEntityEntry.Unpack(reader);
                    this.PerEntity.Add(PerEntityEntry);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("PerEntity", e.FailurePath);
            }
            
            
            
        }
        
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
