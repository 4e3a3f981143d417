/*
 * Builds the request half of message 477, which carries one tagged label naming the target whose
 * forward error correction status is asked for. The Send and TrySend overloads pass the request
 * and a new empty GetFecAuditResponse to an OltCommunication, then wrap the outcome in SendResult,
 * which checks that the reply names the same target. Pack, Unpack and GetByteLength must agree on
 * the wire layout, which here is just the label's own encoding.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetFecAuditRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetFecAuditRequest>
    {
        /// <summary>
        /// Never null once constructed: the default constructor seeds a TaggedLabelUnknown and the
        /// setter rejects null.
        /// </summary>
        private TaggedLabelBase target;

		#region Fields
        #endregion

		#region Constructors
        public GetFecAuditRequest () // Default constructor
        {
            // A placeholder label lets Pack, Equals and GetByteLength run on a fresh request
            // before a real target is assigned.
            this.target = new TaggedLabelUnknown ();
        }

        public GetFecAuditRequest ( TaggedLabelBase target ) : this ()
        {
            // Goes through the property so the null check applies and a change event can fire.
            this.Target = target;
        }
		#endregion

		#region Public Properties
        public TaggedLabelBase Target
        {
            get { return target; }
            // Assigning the current value returns at once, so a no-op raises no PropertyChanged;
            // null is tested after this, and since Target itself is never null, a null value still
            // reaches the throw.
            set { if (value == this.Target) return;
                if (value == null) throw new ArgumentNullException ();
                target = value;
                OnPropertyChanged ( new PropertyChangedEventArgs("Target") );
            }
        }
		#endregion

        #region implements IMessagePart interface
        /// <summary>
        /// Same ID as GetFecAuditResponse, which pairs the request with its reply.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 477; } }
        #endregion
        #region Sending methods
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult ( OltCommunicationLib.SendMessageResponse result ) : base (result)
            {
                // A successful exchange whose reply target differs from the request target throws
                // IDFieldMismatchException here, so even TrySend can throw; unsuccessful exchanges
                // skip the check.
                if (this.IsSuccess && !Request.Target.Equals(Response.Target)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));            }

            public new GetFecAuditRequest Request { get { return (GetFecAuditRequest)base.Request; } }
            public new GetFecAuditResponse Response { get { return (GetFecAuditResponse)base.Response; } }
        }

        /// <summary>
        /// Passes a new empty response object along with the request; this overload takes no
        /// timeout.
        /// </summary>
        public SendResult TrySend ( OltCommunicationLib.OltCommunication olt )
        {
            return new SendResult(olt.Send(this, new GetFecAuditResponse()));
        }

        /// <summary>
        /// Runs TrySend, then calls ThrowErrorExceptions on the result before returning it; use
        /// TrySend instead when the caller wants to inspect IsSuccess itself.
        /// </summary>
        public SendResult Send ( OltCommunicationLib.OltCommunication olt )
        {
            SendResult r = TrySend (olt);
            r.ThrowErrorExceptions();
            return r;
        }

        /// <summary>
        /// Same flow as the plain overload, with the timeout given as a TimeSpan.
        /// </summary>
        public SendResult TrySend ( OltCommunicationLib.OltCommunication olt, TimeSpan timeout )
        {
            return new SendResult(olt.Send(this, new GetFecAuditResponse(), timeout));
        }

        public SendResult Send ( OltCommunicationLib.OltCommunication olt, TimeSpan timeout )
        {
            SendResult r = TrySend (olt, timeout);
            r.ThrowErrorExceptions();
            return r;
        }

        /// <summary>
        /// Same flow again, with the timeout given in milliseconds.
        /// </summary>
        public SendResult TrySend ( OltCommunicationLib.OltCommunication olt, int timeoutMs )
        {
            return new SendResult(olt.Send(this, new GetFecAuditResponse(), timeoutMs));
        }

        public SendResult Send ( OltCommunicationLib.OltCommunication olt, int timeoutMs )
        {
            SendResult r = TrySend (olt, timeoutMs);
            r.ThrowErrorExceptions();
            return r;
        }

        #endregion

		#region Equality operators
        /// <summary>
        /// Equality rests on Target alone, compared with its Equals rather than by reference.
        /// </summary>
        public bool Equals ( GetFecAuditRequest other )
		{
            if (other == null) return false;
            return (this.Target.Equals ( other.Target ));
		}
		#endregion

        #region IPackable Members
        public override void Pack ( BinaryWriter writer )
        {
            Target.Pack (writer);
        }

        public override void Unpack ( BinaryReader reader )
        {
                // A failure inside the label is rethrown under the field name "Target" with the
                // inner failure path kept, so the error shows where unpacking stopped.
                try { this.Target = TaggedLabelBase.StaticUnpack (reader); }
                catch ( MessageUnpackException e ) { throw new MessageUnpackException ( "Target", e.FailurePath); }
        }

		/// <summary>
		/// The request is exactly as long as its label encoding; a 6-byte label gives 6.
		/// </summary>
		public virtual int GetByteLength ()
		{
			int len = 0;

			len += ((IHasByteLength)this.Target).GetByteLength ();

			return len;
		}
		#endregion

		#region ICloneable implementation
        /// <summary>
        /// The label is cloned too, so changing the copy's Target contents leaves this request
        /// untouched.
        /// </summary>
        public GetFecAuditRequest Clone ()
        {
            var newMessage = new GetFecAuditRequest ();
            newMessage.Target = (TaggedLabelBase)this.Target.Clone();
			return newMessage;
		}

		object ICloneable.Clone ()
		{
			return this.Clone();
		}
		#endregion
    }
}
