/*
 * Builds the request that asks for the optical parameters behind one logical port, named by a
 * single tagged label, Target. The message body is only that label: Pack, Unpack and GetByteLength
 * delegate to it, and equality and cloning also depend on it alone. Each Send or TrySend overload
 * passes this request and a fresh GetLaserInformationResponse to the OLT connection and wraps the
 * outcome in SendResult, which checks on success that the response carries the same Target. Send
 * variants then raise any error the result holds, while TrySend variants leave it for the caller.
 */
using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The laser information message is used to request the TIP 
    /// to return optical parameters of a transceiver powering a given logical port.
    /// </summary>
    public class GetLaserInformationRequest : PackableNotifyBase,
            IMessageRequest,
            IEquatable<GetLaserInformationRequest>,
            ICloneable
    {

        /// <summary>
        /// Never null, since it is assigned only by the constructor and by the setter, which
        /// rejects null.
        /// </summary>
        TaggedLabelBase target;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetLaserInformationRequest"/> class.
        /// </summary>
        public GetLaserInformationRequest()
            : base()
        {
            // Starts with an unknown label so that Pack, GetByteLength and Equals have a label to
            // call before a real target is assigned.
            this.target = new TaggedLabelUnknown();
        }

        public GetLaserInformationRequest(TaggedLabelBase target)
            : this()
        {
            // Goes through the setter, so a null argument throws ArgumentNullException.
            this.Target = target;
        }
        /// <summary>
        /// ONU logical port that the laser information is requested 
        /// from. The values 0xFFFE and 0xFFFF can 
        /// be used to request the information for 
        /// the PON Transmitter and PON Receiver 
        /// Logical Ports respectively. 0xFFFF is 
        /// reserved for future use.
        /// </summary>

        public TaggedLabelBase Target
        {
            get { return this.target; }
            set
            {
                // A value that compares equal with == returns early and raises no PropertyChanged
                // event.
                if (value == this.Target) return;

                if (value == null) throw new ArgumentNullException();
                this.target = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
        #region IMessagePart Members


        /// <summary>
        /// Explicit interface implementation, so the ID is reachable only through an IMessagePart
        /// reference.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 528; }
        }

        #endregion

        #region IMessageRequest Members

        /// <summary>
        /// The new response instance is the object the reply is read into; SendResult's constructor
        /// can still throw IDFieldMismatchException here.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult
                (olt.Send(this, new GetLaserInformationResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Raises any error recorded in the result, which TrySend leaves for the caller to
            // inspect.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as the untimed TrySend, but it passes the TimeSpan timeout through to the OLT send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult
                (olt.Send(this, new GetLaserInformationResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult
                (olt.Send(this, new GetLaserInformationResponse(), timeoutMs));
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
                // Target is compared only when the send succeeded; a failed result passes through
                // unchecked.
                if (this.IsSuccess)
                {
                    // Uses the request label's Equals, so a request for label A answered with
                    // label B throws, and the message names both values.
                    if (!this.Request.Target
                        .Equals(this.Response.Target))
                    {
                        throw new IDFieldMismatchException(
                        String.Format("ID field mismatch! Target value was {0}, is now {1}",
                        this.Request.Target,
                        this.Response.Target));
                    }
                }
            }

            public new GetLaserInformationRequest Request
            {
                // The cast throws InvalidCastException if the base holds a different request type.
                get { return (GetLaserInformationRequest)base.Request; }
            }

            public new GetLaserInformationResponse Response
            {
                get { return (GetLaserInformationResponse)base.Response; }
            }
        }
        #endregion

        #region IEquatable<GetLaserInformationRequest> Members


        public bool Equals(GetLaserInformationRequest other)
        {
            // The cast to object keeps this null test from using any overloaded == operator.
            if ((object)other == null)
                return false;
            // Two requests are equal when their Target labels are equal.
            return this.Target.Equals(other.Target);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Assigns through the setter, so PropertyChanged fires when the label changes and
                // a null result is rejected.
                this.Target = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Rethrown with the field name Target together with the inner failure path, so the
                // failure shows which field broke.
                throw new MessageUnpackException("Target", ex.FailurePath);
            }
        }

        #endregion

        #region IHasByteLength Members

        public virtual int GetByteLength()
        {
            int length = 0;
            // Target is the only field, so the total equals the label's own byte length.
            length += this.Target.GetByteLength();
            return length;
        }


        #endregion

        public GetLaserInformationRequest Clone()
        {
            GetLaserInformationRequest it = new GetLaserInformationRequest();
            // The copy gets the label's Clone, cast back to TaggedLabelBase, rather than this
            // instance's label reference.
            it.Target = (TaggedLabelBase)this.Target.Clone();
            return it;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
