/*
 * Builds the get-alarms-for-entity request, which carries a single entity label, and sends it over
 * an OltCommunication. Each Send overload pairs the request with a fresh, empty
 * GetAlarmsForEntityResponse for the link to fill. It then wraps the outcome in SendResult, which
 * checks that a successful reply names the same entity. Packing, byte length, equality and cloning
 * all cover that one Entity field.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetAlarmsForEntityRequest : PackableBase, IMessageRequest, IEquatable<GetAlarmsForEntityRequest>
    {
        private TaggedLabelBase entity;

        public GetAlarmsForEntityRequest()
        {
            entity = new TaggedLabelUnknown();
        }

        /// <summary>
        /// Chains to the default constructor first and then goes through the Entity setter, so a
        /// null argument throws ArgumentNullException.
        /// </summary>
        public GetAlarmsForEntityRequest(TaggedLabelBase entity) : this()
        {
            Entity = entity;
        }

        public TaggedLabelBase Entity { get { return entity; } set { if (value == null) throw new ArgumentNullException(); entity = value; } }

        #region Implementation of IMessageRequest

        /// <summary>
        /// The same value, 0x174, as the response and the message descriptor use.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x174; } }

        /// <summary>
        /// The three overloads differ only in the timeout argument they pass on to olt.Send.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetAlarmsForEntityResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetAlarmsForEntityResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetAlarmsForEntityResponse(), timeoutMs));
        }

        #endregion

        #region Implementation of IEquatable<in GetAlarmsForEntityRequest>

        public bool Equals(GetAlarmsForEntityRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return
                Entity.Equals(other.Entity)
                ;
        }

        #endregion

        #region Overrides of PackableBase

        public override void Pack(BinaryWriter writer)
        {
            Entity.Pack(writer);
        }

        /// <summary>
        /// The label is replaced with the one StaticUnpack returns; it is not filled in place.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Entity = TaggedLabelBase.StaticUnpack(reader);
        }

        #endregion

        #region Implementation of IHasByteLength

        public int GetByteLength()
        {
            var ret = 0;
            ret += Entity.GetByteLength();
            return ret;
        }

        #endregion

        #region Implementation of ICloneable<out GetAlarmsForEntityRequest>

        public new GetAlarmsForEntityRequest Clone()
        {
            var ret = new GetAlarmsForEntityRequest();
            ret.Entity = (TaggedLabelBase)Entity.Clone();
            return ret;
        }

        #endregion

        #region Implementation of ICloneable

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Adds typed Request and Response access and the ID-field check to the generic send
        /// result.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The check runs only when IsSuccess is true. If the entity sent and the entity
                // returned differ, construction throws IDFieldMismatchException, so the Send call
                // throws instead of returning a result.
                if (IsSuccess)
                {
                    if (!Request.Entity.Equals(Response.Entity))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Entity value was {0}, is now {1}", Request.Entity, Response.Entity));
                    }
                }
            }

            /// <summary>
            /// These casts hold for results that Send builds from this request type and a
            /// GetAlarmsForEntityResponse.
            /// </summary>
            public new GetAlarmsForEntityRequest Request { get { return (GetAlarmsForEntityRequest)base.Request; } }
            public new GetAlarmsForEntityResponse Response { get { return (GetAlarmsForEntityResponse)base.Response; } }
        }
    }
}
