using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Sets the configured TELBEZO ONU Fast Leave state on the OLT<BR/>
    /// </summary>
    public class SetTelbezoOnuFastLeaveControlRequest : PackableNotifyBase, IMessageRequest
    {
        #region Fields

        private MacAddress targetOnu;
        private TelbezoOnuFastLeaveState fastLeaveActivated;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new SetTelbezoOnuFastLeaveControlRequest instance.
        /// </summary>
        public SetTelbezoOnuFastLeaveControlRequest()
        {
			// Starts with a non-null MAC so that Pack, Unpack and Equals can use TargetOnu without
			// a null check.
			targetOnu = new MacAddress();
			// Defaults to the enum's zero value, whatever name that has.
			fastLeaveActivated = (TelbezoOnuFastLeaveState)0;
        }

        /// <summary>
        /// Creates a new SetTelbezoOnuFastLeaveControlRequest instance.
        /// </summary>
        public SetTelbezoOnuFastLeaveControlRequest(
            MacAddress targetOnu,
            TelbezoOnuFastLeaveState fastLeaveActivated)
        : this()
        {
			this.TargetOnu = targetOnu;
			this.FastLeaveActivated = fastLeaveActivated;
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// The MAC address of the ONU to alter fast leave settings on<BR/>
        /// </summary>
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                // Assigning the same reference does nothing and raises no change notice.
                if( value == TargetOnu ) { return; }
                // Null is refused so TargetOnu stays non-null for packing and comparison; the
                // check comes after the equality test, so it fires only for a new null value.
                if( value == null ) { throw new ArgumentNullException(); }
                targetOnu = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "TargetOnu" ) );
            }
        }

        /// <summary>
        /// Whether or not Fast Leave is activated<BR/>
        /// on the ONU designated by <see cref="TargetOnu"/><BR/>
        /// </summary>
        public TelbezoOnuFastLeaveState FastLeaveActivated
        {
            get
            {
                return fastLeaveActivated;
            }
            set
            {
                // An unchanged state raises no change notice.
                if( value == FastLeaveActivated ) { return; }
                fastLeaveActivated = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "FastLeaveActivated" ) );
            }
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Gets the Ixnedex message ID of the <see cref="SetTelbezoOnuFastLeaveControlRequest"/>.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 426; } }

        #endregion

		#region Send
		#region Common
		/// <summary>
		/// Result from a send operation
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (IsSuccess)
				{
					// A successful reply must name the same ONU as the request, or else the send
					// result throws.
					if (!Request.TargetOnu.Equals(Response.TargetOnu))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}",
							Request.TargetOnu, Response.TargetOnu));
					}

				}
			}
			public new SetTelbezoOnuFastLeaveControlRequest Request
			{
				get { return (SetTelbezoOnuFastLeaveControlRequest) base.Request; }
			}
			public new SetTelbezoOnuFastLeaveControlResponse Response
			{
				get { return (SetTelbezoOnuFastLeaveControlResponse) base.Response; }
			}
		}
		#endregion
		
		
		#region TrySend Blocking

        /// <summary>
        /// Tries to send this <see cref="SetTelbezoOnuFastLeaveControlRequest"/> request to the OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> object used to communicate with and read properties about the OLT.</param>
        /// <returns>A structure containing the results of the send operation</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            var result = new SendResult(olt.Send(this, new SetTelbezoOnuFastLeaveControlResponse()));
            return result;
        }
		
		
        /// <summary>
        /// Sends this <see cref="SetTelbezoOnuFastLeaveControlRequest"/> request to the OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> object used to communicate with and read properties about the OLT.</param>
        /// <returns>A structure containing the results of the send operation</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.IDFieldMismatchException">Throws an <see cref="System.Exception"/> of this type if the responseID field doesn't
		/// match the requestID field from the request</exception>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result; 
        }
		
        /// <summary>
        /// Tries to send this <see cref="SetTelbezoOnuFastLeaveControlRequest"/> request to the OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> object used to communicate with and read properties about the OLT.</param>
        /// <param name="timeout">The time to wait for a response</param>
        /// <returns>A structure containing the results of the send operation</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            var result = new SendResult(olt.Send(this, new SetTelbezoOnuFastLeaveControlResponse(), timeout));
            return result;
        }
		
		
        /// <summary>
        /// Sends this <see cref="SetTelbezoOnuFastLeaveControlRequest"/> request to the OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> object used to communicate with and read properties about the OLT.</param>
        /// <param name="timeout">The time to wait for a response</param>
        /// <returns>A structure containing the results of the send operation</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.IDFieldMismatchException">Throws an <see cref="System.Exception"/> of this type if the responseID field doesn't
		/// match the requestID field from the request</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result; 
        }
		
        /// <summary>
        /// Tries to send this <see cref="SetTelbezoOnuFastLeaveControlRequest"/> request to the OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> object used to communicate with and read properties about the OLT.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for a response</param>
        /// <returns>A structure containing the results of the send operation</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            var result = new SendResult(olt.Send(this, new SetTelbezoOnuFastLeaveControlResponse(), timeoutMs));
            return result;
        }
		
		
        /// <summary>
        /// Sends this <see cref="SetTelbezoOnuFastLeaveControlRequest"/> request to the OLT.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> object used to communicate with and read properties about the OLT.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for a response</param>
        /// <returns>A structure containing the results of the send operation</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.IDFieldMismatchException">Throws an <see cref="System.Exception"/> of this type if the responseID field doesn't
		/// match the requestID field from the request</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result; 
        }
		
		#endregion
		
		#endregion
		
		#region IPackable<SetTelbezoOnuFastLeaveControlRequest> Members

        /// <summary>
        /// Determines if the given object is equal to the current object.
        /// </summary>
        public bool Equals(SetTelbezoOnuFastLeaveControlRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // The MAC and the fast-leave state both have to match for the requests to be equal.
            return TargetOnu.Equals(other.TargetOnu) && FastLeaveActivated.Equals(other.FastLeaveActivated);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Packs the structure into the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to pack the structure into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is the 6-byte MAC first, then one byte for the state; Unpack reads in
            // the same order and GetByteLength counts 6 + 1 = 7.
            TargetOnu.Pack(writer);
            // The state is written as a single byte, so only enum values 0 to 255 make it through
            // unchanged.
            writer.Write((byte)FastLeaveActivated);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Parses a structure out of the specified <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> to unpack the structure from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is read separately so that a short or bad buffer reports which field
            // failed; the original exception is dropped.
            try
            {
                TargetOnu.Unpack( reader );
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TargetOnu" );
            }
            try
            {
                // Any byte value is cast into the enum unchecked, so values without a name can
                // come in.
                FastLeaveActivated = (TelbezoOnuFastLeaveState)reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("FastLeaveActivated" );
            }
        }

        #endregion
        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of the structure once packed into a byte array.
        /// </summary>
        /// <returns>The length of the structure, in bytes, once packed into a byte array.</returns>
        public virtual int GetByteLength()
        {
            // Fixed size: 6 bytes of MAC plus 1 byte of state, 7 bytes in all.
            int _length = 0;
			//TargetOnu
            _length += (6);
			//FastLeaveActivated
            _length += 1;
            return _length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of the structure.
        /// </summary>
        /// <returns>A copy of the structure.</returns>
        public SetTelbezoOnuFastLeaveControlRequest Clone()
        {
            SetTelbezoOnuFastLeaveControlRequest _copy = new SetTelbezoOnuFastLeaveControlRequest();
            // The MAC is cloned so the copy does not share it with this request.
            _copy.TargetOnu = TargetOnu.Clone();
            _copy.FastLeaveActivated = FastLeaveActivated;
            return _copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        
    }
}
