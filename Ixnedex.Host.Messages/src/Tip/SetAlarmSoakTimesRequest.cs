/*
 * Represents the request for message 61, which carries an alarm ID, a report flag, and set and
 * clear soak values. It declares no fields of its own: storage, layout, equality and length come
 * from GetAlarmSoakTimesResponseBase, and Pack, Unpack and GetByteLength only delegate to it. What
 * it adds is the message ID, the send overloads, a copy into GetAlarmSoakTimesResponse, and a
 * SendResult that checks the reply names the same alarm.
 */
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.IO;
	using Ixnedex.Host;
	using Ixnedex.Host.MessageFramework;

	public class SetAlarmSoakTimesRequest : GetAlarmSoakTimesResponseBase, IMessageRequest, IEquatable<SetAlarmSoakTimesRequest>
	{
		public SetAlarmSoakTimesRequest()
			: base()
		{
		}

		/// <summary>
		/// Chains to the parameterless constructor so the base is initialized before the four
		/// properties are set.
		/// </summary>
		public SetAlarmSoakTimesRequest(Ixnedex.Host.Messages.Tip.Structures.Alarm alarmId, bool report, ushort setSoak, ushort clearSoak)
			: this()
		{
			AlarmId = alarmId;
			Report = report;
			SetSoak = setSoak;
			ClearSoak = clearSoak;
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 61;
			}
		}

		/// <summary>
		/// TrySend hands the framework a fresh SetAlarmSoakTimesResponse to fill, and the Send
		/// overloads call ThrowErrorExceptions on the same result.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetAlarmSoakTimesResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetAlarmSoakTimesResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetAlarmSoakTimesResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Only the null check is done here; comparing the values is left to the base Equals.
		/// </summary>
		public bool Equals(SetAlarmSoakTimesRequest other)
		{
			if ((object)other == null)
				return false;

			return base.Equals(other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			int ret = base.GetByteLength();
			return ret;
		}

		/// <summary>
		/// Copies all four values through the setters into a new request.
		/// </summary>
		public SetAlarmSoakTimesRequest Clone()
		{
			SetAlarmSoakTimesRequest other = new SetAlarmSoakTimesRequest();
			other.AlarmId = this.AlarmId;
			other.Report = this.Report;
			other.SetSoak = this.SetSoak;
			other.ClearSoak = this.ClearSoak;
			return other;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// A field-for-field copy into the message 60 reply type, called by the descriptor's
		/// request converter.
		/// </summary>
		public GetAlarmSoakTimesResponse ToGetResponse()
		{
			GetAlarmSoakTimesResponse dest = new GetAlarmSoakTimesResponse();
			dest.AlarmId = this.AlarmId;
			dest.Report = this.Report;
			dest.SetSoak = this.SetSoak;
			dest.ClearSoak = this.ClearSoak;
			return dest;
		}

		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				// On success, the AlarmId of the reply must equal the one sent; otherwise
				// IDFieldMismatchException is thrown while the result is built.
				if (this.IsSuccess && !Request.AlarmId.Equals(Response.AlarmId))
				{
					throw new IDFieldMismatchException(
						String.Format("ID field mismatch! AlarmId value was {0}, is now {1}", Request.AlarmId, Response.AlarmId));
				}
			}

			/// <summary>
			/// Get the request object
			/// </summary>
			public new SetAlarmSoakTimesRequest Request
			{
				get
				{
					return (SetAlarmSoakTimesRequest)base.Request;
				}
			}

			/// <summary>
			/// Get the response object
			/// </summary>
			public new SetAlarmSoakTimesResponse Response
			{
				get
				{
					return (SetAlarmSoakTimesResponse)base.Response;
				}
			}
		}
	}
}
#pragma warning restore 1591
