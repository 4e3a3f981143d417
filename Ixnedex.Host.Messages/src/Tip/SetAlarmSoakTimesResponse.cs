/*
 * Represents the reply to message 61, which takes its alarm ID from GetAlarmSoakTimesRequestBase
 * and leaves equality, packing and length to that base.
 */
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.IO;
	using Ixnedex.Host;
	using Ixnedex.Host.MessageFramework;

	public class SetAlarmSoakTimesResponse : GetAlarmSoakTimesRequestBase, IMessageResponse, IEquatable<SetAlarmSoakTimesResponse>
	{
		public SetAlarmSoakTimesResponse()
			: base()
		{
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 61;
			}
		}

		public bool Equals(SetAlarmSoakTimesResponse other)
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
		/// Copies AlarmId, the ID field that the request's SendResult compares.
		/// </summary>
		public SetAlarmSoakTimesResponse Clone()
		{
			SetAlarmSoakTimesResponse other = new SetAlarmSoakTimesResponse();
			other.AlarmId = this.AlarmId;
			return other;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Builds the message 60 get request from the alarm ID, used by the descriptor's response
		/// converter.
		/// </summary>
		public GetAlarmSoakTimesRequest ToGetRequest()
		{
			GetAlarmSoakTimesRequest dest = new GetAlarmSoakTimesRequest();
			dest.AlarmId = this.AlarmId;
			return dest;
		}
	}
}
#pragma warning restore 1591
