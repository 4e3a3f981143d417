/*
 * Defines the request and the response of message 0x174: the request names one entity, and the
 * response returns that entity with a list of AlarmForOneEntity entries. The request's Send and
 * TrySend overloads pass it to OltCommunication.Send along with an empty response object to be
 * filled. They wrap the outcome in SendResult, which checks that the response echoes the requested
 * entity. Both classes pack and unpack themselves through BinaryWriter and BinaryReader in a fixed
 * field order, and GetByteLength must agree with Pack.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetAlarmsForEntityRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetAlarmsForEntityRequest>
    {
        #region Members and properties

        TaggedLabelBase entity;
        public TaggedLabelBase Entity
        {
            get { return entity; }
            set {
                // A value equal to the current one returns before the null check and raises no
                // change event; any other null throws, so Entity is never null after construction.
                if (value == Entity)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                entity = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Entity"));
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Entity starts as TaggedLabelUnknown, so Pack, Equals and GetByteLength never meet a null
        /// entity.
        /// </summary>
        public GetAlarmsForEntityRequest()
        {
            // Defaults initialized
            entity = new TaggedLabelUnknown();
        }

        /// <summary>
        /// Runs the default constructor first and then assigns through the property, so a null
        /// argument throws ArgumentNullException.
        /// </summary>
        public GetAlarmsForEntityRequest(TaggedLabelBase entity)
            : this()
        {
            Entity = entity;
        }

        #endregion
        #region IMessage members

        ushort IMessagePart.MessageID { get { return 0x174; } }

        #endregion
        #region Send method and SendResponse

        /// <summary>
        /// TrySend returns failures inside the result, while the matching Send calls
        /// ThrowErrorExceptions on it instead. Each overload creates a new response for
        /// OltCommunication.Send to fill.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetAlarmsForEntityResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetAlarmsForEntityResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetAlarmsForEntityResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only successful results are checked: if the response's Entity differs from the
                // request's, construction throws IDFieldMismatchException with both values in the
                // message.
                if (IsSuccess && !Request.Entity.Equals(Response.Entity))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Entity value was {0}, is now {1}", Request.Entity, Response.Entity));
            }

            /// <summary>
            /// These properties hide the untyped base properties with casts to this message's
            /// request and response types.
            /// </summary>
            new public GetAlarmsForEntityRequest Request
            {
                get { return (GetAlarmsForEntityRequest)base.Request; }
            }

            new public GetAlarmsForEntityResponse Response
            {
                get { return (GetAlarmsForEntityResponse)base.Response; }
            }
        }

        #endregion
        #region IEquatable<GetAlarmsForEntityRequest> Members

        /// <summary>
        /// Equality rests on Entity alone, since it is the only field, and a null argument gives
        /// false.
        /// </summary>
        public bool Equals(GetAlarmsForEntityRequest other)
        {
            if (other == null) return false;
            return Entity.Equals(other.Entity);
        }

        #endregion
        #region Packable methods

        public override void Pack(BinaryWriter writer)
        {
            Entity.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Entity = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // Rewraps the failure under the field name Entity and keeps the inner failure
                // path, so the report shows where inside the entity unpacking stopped.
                throw new MessageUnpackException("Entity", e.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            int len = 0;

            len += Entity.GetByteLength(); // Entity

            return len;
        }
        #endregion

        #region ICloneable Members

        public GetAlarmsForEntityRequest Clone()
        {
            GetAlarmsForEntityRequest res = new GetAlarmsForEntityRequest();
            res.Entity = (TaggedLabelBase)this.Entity.Clone();
            return res;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }

    public class GetAlarmsForEntityResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetAlarmsForEntityResponse>
    {
        #region Members and properties

        TaggedLabelBase entity;
        public TaggedLabelBase Entity
        {
            get { return entity; }
            set {
                if (value == Entity)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                entity = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Entity"));
            }
        }

        /// <summary>
        /// The count is derived from the list each time it is read, so it cannot drift from
        /// PerEntity; the int count is cast to uint for the wire format.
        /// </summary>
        public uint PerEntityCount
        {
            get { return (uint) PerEntity.Count; }
        }

        BoundedList<AlarmForOneEntity> perEntity;
        public BoundedList<AlarmForOneEntity> PerEntity
        {
            get { return perEntity; }
            set
            {
                if (value == PerEntity)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must have the same MinimumEntries and MaximumEntries as the
                // list it replaces, so the bounds set in the constructor stay fixed for the life
                // of the object.
                if (value.MinimumEntries != perEntity.MinimumEntries || value.MaximumEntries != perEntity.MaximumEntries )
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                perEntity = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PerEntity"));
            }
        }

        #endregion
        #region Constructor

        public GetAlarmsForEntityResponse()
        {
            // Defaults initialized
            entity = new TaggedLabelUnknown();
            perEntity = new BoundedList<AlarmForOneEntity>();
        }

        #endregion
        #region IMessage members

        ushort IMessagePart.MessageID { get { return 0x174; } }

        #endregion
        #region IEquatable<GetAlarmsForEntityResponse> Members

        /// <summary>
        /// Compares Entity and then the list contents with EntriesEqual, rather than comparing the
        /// list references.
        /// </summary>
        public bool Equals(GetAlarmsForEntityResponse other)
        {
            if (other == null) return false;
            return Entity.Equals(other.Entity)
                && PerEntity.EntriesEqual(other.PerEntity);
        }

        #endregion
        #region Packable methods

        public override void Pack(BinaryWriter writer)
        {
            Entity.Pack(writer);
            // Writes the count as a 4-byte uint ahead of the elements, so Unpack knows how many
            // elements to read.
            writer.Write(PerEntityCount);
            for (int i = 0; i < PerEntity.Count; i++)
                PerEntity[i].Pack(writer);
       }

        /// <summary>
        /// Reads in Pack's order: entity, 4-byte count, then that many elements. Each stage rewraps
        /// its failure in a MessageUnpackException named for the field being read.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Entity = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Entity", e.FailurePath);
            }
            uint perEntityCount = 0;
            try
            {
                // Any exception here, such as the stream ending early, becomes a
                // MessageUnpackException that names PerEntityCount and has no inner path.
                perEntityCount = reader.ReadUInt32();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("PerEntityCount");
            }
            try
            {
                // Clearing first keeps entries from an earlier use of this object out of the
                // result, and a count of zero leaves the list empty.
                PerEntity.Clear();
                while (PerEntity.Count < perEntityCount)
                {
                    AlarmForOneEntity element = new AlarmForOneEntity();
                    element.Unpack(reader);
                    PerEntity.Add(element);
                }
            }
            catch (MessageUnpackException e)
            {
                // Only MessageUnpackException is rewrapped here; other exceptions from Clear, Add
                // or an element's Unpack pass through unchanged.
                throw new MessageUnpackException("PerEntity", e.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            int len = 0;

            len += Entity.GetByteLength(); // Entity

            // For example, a 6-byte entity and two 10-byte elements give 6 + 4 + 20 = 30 bytes.
            len += 4; // PerEntity[Count]
            for (int i = 0; i < PerEntity.Count; i++)
                len += PerEntity[i].GetByteLength();
            return len;
        }
        #endregion

        #region ICloneable Members

        public GetAlarmsForEntityResponse Clone()
        {
            GetAlarmsForEntityResponse res = new GetAlarmsForEntityResponse();
            res.Entity = (TaggedLabelBase)this.Entity.Clone();
            // The clone must have the same bounds as the new response's default list, or the
            // PerEntity setter throws ArgumentException.
            res.PerEntity = this.PerEntity.Clone();
            return res;
        }


        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
