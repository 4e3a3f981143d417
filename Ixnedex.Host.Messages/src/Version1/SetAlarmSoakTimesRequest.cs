/*
 * Sends a request that sets the soak times for one alarm, reusing the four-field layout of the
 * soak-time response base so the request and a Get response share the same bytes. Each TrySend
 * overload hands the OLT connection this message and an empty SetAlarmSoakTimesResponse to fill,
 * optionally with a timeout, and wraps the outcome in SendResult. Each Send overload does the same
 * and then calls ThrowErrorExceptions on the result.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1 {
	/// <summary>
	/// A message that sets the soak times for one alarm.
	/// 
	/// Set soak and clear soak are set to 0 at OLT power up.<br />
	/// Changes in set and clear soak are only applied going forward. <br />
	/// Changing the soak does not retroactively filter existing alarms of that type.
	/// </summary>
	public class SetAlarmSoakTimesRequest : GetAlarmSoakTimesResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetAlarmSoakTimesRequest>{
		public SetAlarmSoakTimesRequest() : base() {
		}

		public SetAlarmSoakTimesRequest(Alarm alarmId, bool report, ushort setSoak, ushort clearSoak )
			: this()
		{
			AlarmId = alarmId;
			Report = report;
			SetSoak = setSoak;
			ClearSoak = clearSoak;
			
		}


		/// <summary>
		/// Identifies the message as 0x3D; SetAlarmSoakTimesResponse returns the same value.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x3D; } /* 61 */ }

		public SendResult TrySend( OltCommunication olt ) {
			return new SendResult( olt.Send( this, new SetAlarmSoakTimesResponse() ) );
		}

		public SendResult Send( OltCommunication olt ) {
			var response = TrySend( olt );
			response.ThrowErrorExceptions();
			return response;
		}
		public SendResult TrySend( OltCommunication olt, TimeSpan timeout ) {
			return new SendResult( olt.Send( this, new SetAlarmSoakTimesResponse(), timeout ) );
		}

		public SendResult Send( OltCommunication olt, TimeSpan timeout ) {
			var response = TrySend( olt, timeout );
			response.ThrowErrorExceptions();
			return response;
		}
		public SendResult TrySend( OltCommunication olt, int timeoutMs ) {
			return new SendResult( olt.Send( this, new SetAlarmSoakTimesResponse(), timeoutMs ) );
		}

		public SendResult Send( OltCommunication olt, int timeoutMs ) {
			var response = TrySend( olt, timeoutMs );
			response.ThrowErrorExceptions();
			return response;
		}

		public class SendResult : SendMessageResponse {
			internal SendResult( SendMessageResponse result )
				: base( result )
			{
				// A successful reply must echo the AlarmId that was sent. A different value throws
				// IDFieldMismatchException from this constructor, so TrySend can throw as well,
				// even though it does not call ThrowErrorExceptions.
				if (IsSuccess && !Request.AlarmId.Equals(Response.AlarmId)) {
					throw new IDFieldMismatchException( string.Format( "ID field mismatch! AlarmId value was {0}, is now {1}", this.Request.AlarmId, this.Response.AlarmId ) );
				}

			}

			/// <summary>
			/// Hides the base property with a typed cast; the cast relies on the result having come
			/// from a send of this request type.
			/// </summary>
			public new SetAlarmSoakTimesRequest Request {
				get { return (SetAlarmSoakTimesRequest)base.Request; }
			}

			public new SetAlarmSoakTimesResponse Response {
				get { return (SetAlarmSoakTimesResponse)base.Response; }
			}
		}

		public bool Equals(SetAlarmSoakTimesRequest other) {
			if ((object)other == null) {
				return false;
			}

			return base.Equals(other);
		}

		public override void Pack( BinaryWriter writer ) {
			base.Pack( writer );
		}

		public override void Unpack( BinaryReader reader ) {
			base.Unpack( reader );
		}

		public override int GetByteLength() {
			int length = base.GetByteLength();			
			return length;
		}

		/// <summary>
		/// Copies the four value-type fields into a new request.
		/// </summary>
		public SetAlarmSoakTimesRequest Clone() {
			SetAlarmSoakTimesRequest dst = new SetAlarmSoakTimesRequest();
			dst.AlarmId = AlarmId;
			dst.Report = Report;
			dst.SetSoak = SetSoak;
			dst.ClearSoak = ClearSoak;
			return dst;
		}
		object ICloneable.Clone() {
			return Clone();
		}

		/// <summary>
		/// Builds a GetAlarmSoakTimesResponse carrying the same four values, so the requested
		/// settings can be shown in the form a query reply takes.
		/// </summary>
		public GetAlarmSoakTimesResponse ToGetResponse() {
			GetAlarmSoakTimesResponse dst = new GetAlarmSoakTimesResponse();
			dst.AlarmId = AlarmId;
			dst.Report = Report;
			dst.SetSoak = SetSoak;
			dst.ClearSoak = ClearSoak;
			return dst;
		}
	
	
	
	}
}
