using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Asks the OLT for alarms on one entity. The entity's tagged label is the whole request body.
    /// </summary>
    public class GetAlarmsForEntityRequest : PackableNotifyBase,  
        IMessageRequest, 
        IEquatable<GetAlarmsForEntityRequest>, ICloneable
    {
        private TaggedLabelBase entity;

        #region Constructor

        /// <summary>
        /// Construct a new instance of this message.
        /// </summary>
        public GetAlarmsForEntityRequest()
        {
            // Starts with a TaggedLabelUnknown rather than null, so Pack and GetByteLength never
            // meet a null entity.
            this.entity = new TaggedLabelUnknown();
        }

        /// <summary>
        /// Construct a new instance of this message for the given entity.
        /// </summary>
        /// <param name="entity">Entity - See documentation</param>
        public GetAlarmsForEntityRequest(TaggedLabelBase entity)
            :this()
        {
            // Goes through the setter, so passing null throws ArgumentNullException.
            this.Entity = entity;
        }


        #endregion
        #region Publically Accessible Fields
        public TaggedLabelBase Entity
        { 
            get { return entity; }
            set
            {
                // The same reference returns early before the null check, so setting null while
                // the field already holds null is not possible, because it never does.
                if (value == this.Entity)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                entity = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Entity"));
            }
        }


        #endregion
        #region IMessageRequest Members
        /// <summary>
        /// Message ID 0x003E, which the response shares.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x003E; } }
        #endregion

        #region Send Requests

        /// <summary>
        /// Get OK back
        /// </summary>
        /// <param name="olt">OLT object with properly setup network input and output.</param>
        /// <returns>The response object if return status is OK</returns>
        public SendResult TrySend(OltCommunication olt)
        {            
            // Passes a new, empty response to be filled in. Check IsSuccess before reading
            // Response.
            return new SendResult(olt.Send(this, new GetAlarmsForEntityResponse()));
        }

        /// <summary>
        /// Get OK back
        /// </summary>
        /// <param name="olt">OLT object with properly setup network input and output.</param>
        /// <returns>The response object if return status is OK</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Throws if the result carries an error. Otherwise it returns the same result as
            // TrySend.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Get OK back
        /// </summary>
        /// <param name="olt">OLT object with properly setup network input and output.</param>
        /// <param name="timeout">Amount of time to wait.</param>
        /// <returns>The response object if return status is OK</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {            
            // Uses the caller's TimeSpan as the wait time.
            return new SendResult(olt.Send(this, new GetAlarmsForEntityResponse(), timeout));
        }

        /// <summary>
        /// Get OK back
        /// </summary>
        /// <param name="olt">OLT object with properly setup network input and output.</param>
        /// <param name="timeout">Amount of time to wait.</param>
        /// <returns>The response object if return status is OK</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Get OK back
        /// </summary>
        /// <param name="olt">OLT object with properly setup network input and output.</param>
        /// <param name="timeoutMs">Time to wait in ms.</param>
        /// <returns>The response object if return status is OK</returns>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {            
            // The wait time is given in milliseconds.
            return new SendResult(olt.Send(this, new GetAlarmsForEntityResponse(), timeoutMs));
        }

        /// <summary>
        /// Get OK back
        /// </summary>
        /// <param name="olt">OLT object with properly setup network input and output.</param>
        /// <param name="timeoutMs">Time to wait in ms.</param>
        /// <returns>The response object if return status is OK</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Result of sending a request.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// Original Request
            /// </summary>
            public new GetAlarmsForEntityRequest Request { get { return (GetAlarmsForEntityRequest)base.Request; } }

            /// <summary>
            /// Response if available.
            /// </summary>
            public new GetAlarmsForEntityResponse Response { get { return (GetAlarmsForEntityResponse)base.Response; } }

        }

        #endregion

        #region IEquatable<GetAlarmsForEntityRequest> Members


        /// <summary>
        /// Test to see if this object is equal to anoth.
        /// </summary>
        /// <param name="other">The other object</param>
        /// <returns>True if equal otherwise false.</returns>
        public bool Equals(GetAlarmsForEntityRequest other)
        {
            if (other == null)
                return false;
            // Equality depends on the entity's own Equals.
            return this.Entity.Equals(other.Entity) 
                ;
        }

        #endregion

        #region IPackable
        /// <summary>
        /// Pack this object into binary
        /// </summary>
        /// <param name="writer">the binary writer to use</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The packed size depends on the kind of label, so GetByteLength asks the entity for
            // it.
            this.Entity.Pack(writer);
        }

        /// <summary>
        /// Unpack this object from binary.
        /// </summary>
        /// <param name="reader">the binary reader to use</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // StaticUnpack decides which concrete label type to build. A failure is wrapped
                // with "Entity" in front of its failure path, so the error says where it failed.
                this.Entity = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Entity", ex.FailurePath);
            }
        }

        /// <summary>
        /// Get the byte length of this object.
        /// </summary>
        /// <returns>The length in bytes</returns>
        public virtual int GetByteLength()
        {
            int result = 0;
            result += this.Entity.GetByteLength();
            return result;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Create a copy of this object. Note that most objects cannot have the structure
        /// changed using this copy, and updates to either instance will not be reflected in the other
        /// instance, which means this object's parameters are not locked.
        /// </summary>
        /// <returns>A new object copied from this one.</returns>
        public GetAlarmsForEntityRequest Clone()
        {
            GetAlarmsForEntityRequest result = new GetAlarmsForEntityRequest();
            // Clones the entity so the copy does not share a mutable label with the original.
            result.Entity = (TaggedLabelBase)this.Entity.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
}
