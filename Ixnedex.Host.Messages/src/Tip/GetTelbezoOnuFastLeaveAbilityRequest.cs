using System;
using System.IO;
using System.ComponentModel;

using OltCommunicationLib;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{

	/// <summary>
	/// Request for an ONU's fast-leave ability, keyed by the ONU MAC; it shares message ID 0x12C
	/// with its response.
	/// </summary>
	public class GetTelbezoOnuFastLeaveAbilityRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetTelbezoOnuFastLeaveAbilityRequest>
	{
		#region Variables

		MacAddress targetOnu;

		#endregion

		#region Constructor

		public GetTelbezoOnuFastLeaveAbilityRequest()
		{
			targetOnu = new MacAddress();
		}
        /// <summary>
        /// Goes through the setter, so a null MAC throws ArgumentNullException.
        /// </summary>
        public GetTelbezoOnuFastLeaveAbilityRequest(MacAddress targetOnu) : this()
        {
            this.TargetOnu = targetOnu;
        }
		#endregion

		#region Properties

		public MacAddress TargetOnu
		{
			get { return targetOnu; }
			set
			{
				// Equal values return before the null check, so assigning an equal value never
				// raises PropertyChanged.
				if (object.Equals(value, this.TargetOnu))
					return;

				if (value == null)
					throw new ArgumentNullException();

				this.targetOnu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Must match the ID in the response and in the descriptor, 0x12C, for the exchange to pair
		/// up.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x12C; } }
        /// <summary>
        /// Sends a <see cref="GetTelbezoOnuFastLeaveAbilityRequest"/> to the olt, using <see cref="GetTelbezoOnuFastLeaveAbilityResponse"/> as the response type.
        /// </summary>
        /// <param name="olt">The OLT to send the message to.</param>
        /// <returns>The results of the transmission.  Tells if the send succedded, and the response if applicable.</returns>
		public GetTelbezoOnuFastLeaveAbilityRequest.SendResult TrySend(OltCommunication olt)
        {
            // A new empty response object is passed in for the OLT layer to fill from the reply.
            return new GetTelbezoOnuFastLeaveAbilityRequest.SendResult(
                     olt.Send(this, new GetTelbezoOnuFastLeaveAbilityResponse()));
        }
		#endregion

        /// <summary>
        /// Sends a <see cref="GetTelbezoOnuFastLeaveAbilityRequest"/> to the olt, using <see cref="GetTelbezoOnuFastLeaveAbilityResponse"/> as the response type.
        /// <para>If the transmission was unsucessful, an appropriate exeception will be called.</para>
        /// </summary>
        /// <param name="olt">The OLT to send the message to.</param>
        /// <returns>The results of the transmission.</returns>
        public GetTelbezoOnuFastLeaveAbilityRequest.SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

		/// <summary>
		/// Same as TrySend(olt), but waits no longer than the given timeout.
		/// </summary>
		public GetTelbezoOnuFastLeaveAbilityRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetTelbezoOnuFastLeaveAbilityRequest.SendResult(
                     olt.Send(this, new GetTelbezoOnuFastLeaveAbilityResponse(), timeout));
        }

        /// <summary>
        /// Sends a <see cref="GetTelbezoOnuFastLeaveAbilityRequest"/> to the olt, using <see cref="GetTelbezoOnuFastLeaveAbilityResponse"/> as the response type, and waiting no longer than a timeout window.
        /// <para>If the transmission was unsucessful, an appropriate exeception will be called.</para>
        /// </summary>
        /// <param name="olt">The OLT to send the message to.</param>
        /// <param name="timeout">The amount of time to wait.</param>
        /// <returns>The results of the transmission.</returns>
        public GetTelbezoOnuFastLeaveAbilityRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result =  TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

		/// <summary>
		/// Same as TrySend(olt), but takes the timeout in milliseconds.
		/// </summary>
		public GetTelbezoOnuFastLeaveAbilityRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new GetTelbezoOnuFastLeaveAbilityRequest.SendResult(
                     olt.Send(this, new GetTelbezoOnuFastLeaveAbilityResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends a <see cref="GetTelbezoOnuFastLeaveAbilityRequest"/> to the olt, using <see cref="GetTelbezoOnuFastLeaveAbilityResponse"/> as the response type, and waiting no longer than a timeout window.
        /// <para>If the transmission was unsucessful, an appropriate exeception will be called.</para>
        /// </summary>
        /// <param name="olt">The OLT to send the message to.</param>
        /// <param name="timeoutMs">The amount of time to wait, in milliseconds.</param>
        /// <returns>The results of the transmission.</returns>
        public GetTelbezoOnuFastLeaveAbilityRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result =  TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

		#region Sub Classes

        /// <summary>
        /// The results of sending a <see cref="GetTelbezoOnuFastLeaveAbilityRequest"/>.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// On success the ONU MAC in the response must equal the one sent; otherwise this
            /// throws, so a reply for another ONU is never returned as a result. Failed sends skip
            /// the check.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result) 
            {
                // Check for ID fields that may have changed in the response
				if (base.IsSuccess) 
                { 
					if (!this.Request.TargetOnu.Equals(((GetTelbezoOnuFastLeaveAbilityResponse)Response).TargetOnu))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", this.Request.TargetOnu,((GetTelbezoOnuFastLeaveAbilityResponse)Response).TargetOnu));
				}
            }
             /// <summary>
             /// The original request that was used to generate this response
             /// </summary>
            public new GetTelbezoOnuFastLeaveAbilityRequest Request { get { return (GetTelbezoOnuFastLeaveAbilityRequest)base.Request; } }
             /// <summary>
             /// The reponse received from the message exchange.
             /// </summary>
            public GetTelbezoOnuFastLeaveAbilityResponse Response { get { return (GetTelbezoOnuFastLeaveAbilityResponse)base.Response; } }
        }

        #endregion

		#region Generic Implementation

		/// <summary>
		/// Equality rests on TargetOnu alone, the request's only field.
		/// </summary>
		public bool Equals(GetTelbezoOnuFastLeaveAbilityRequest other)
        {
            if (other == null)
                return false;
			if (!this.TargetOnu.Equals(other.TargetOnu))
				return false;
			return true;
        }
        /// <summary>
        /// The wire form is just the 6-byte ONU MAC, consistent with GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
			this.TargetOnu.Pack(writer);
        }

        /// <summary>
        /// A read failure surfaces as MessageUnpackException naming TargetOnu, and the original
        /// exception is dropped.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
			try { this.TargetOnu.Unpack(reader);}
			catch(Exception) { throw new MessageUnpackException("TargetOnu"); }
        }
        #region IHasByteLength Members
        /// <summary>
        /// 6 bytes for the MAC; this must change along with Pack if fields are added.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
			length += 6;
            return length;
        }
        #endregion

        /// <summary>
		/// Makes a deep copy of this <see cref="GetTelbezoOnuFastLeaveAbilityRequest"/> object.
		/// </summary>
		/// <returns>A deep copy of the current <see cref="GetTelbezoOnuFastLeaveAbilityRequest"/> .</returns>
		public GetTelbezoOnuFastLeaveAbilityRequest Clone()
		{
			GetTelbezoOnuFastLeaveAbilityRequest result = new GetTelbezoOnuFastLeaveAbilityRequest();
			result.TargetOnu = this.TargetOnu.Clone();
			return result;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
	}
}
