/*
 * Response to message 510, carrying the seven PPPoE parameter values that are declared on
 * GetPppoeParametersResponseBase. Packing, byte length and equality defer to that base. Clone and
 * ToSetRequest copy the seven values one by one, so both must be updated when a field is added.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// OLT PPPoE Parameters
	/// </summary>
	public class GetPppoeParametersResponse : GetPppoeParametersResponseBase, IMessageResponse, IEquatable<GetPppoeParametersResponse>, System.ICloneable
	{
		#region Constructor
		public GetPppoeParametersResponse()
		{
		}
		#endregion
		#region IMessagePart Members
		/// <summary>
		/// Returns 510, the same ID as GetPppoeParametersRequest.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 510; }
		}
		#endregion
		#region IEquatable<GetPppoeParametersResponse> Members
		/// <summary>
		/// A null argument returns false. Otherwise the comparison is left to the base class's
		/// Equals.
		/// </summary>
		public bool Equals(GetPppoeParametersResponse other)
		{
			if (other == null)
			{
				return false;
			}
			return base.Equals(other);
		}
		#endregion
		#region IBytePackable Members
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		#endregion
		#region IHasByteLength Members
		public override int GetByteLength()
		{
			int result = base.GetByteLength();
			return result;
		}
		#endregion
		#region ICloneable Members
		/// <summary>
		/// Copies each of the seven properties into a new response. All of them are enum or numeric
		/// values.
		/// </summary>
		public GetPppoeParametersResponse Clone()
		{
			GetPppoeParametersResponse result = new GetPppoeParametersResponse();
			result.Mode = Mode;
			result.MaxLearnedMacs = MaxLearnedMacs;
			result.MaxSessionsPerClient = MaxSessionsPerClient;
			result.TimerInterval = TimerInterval;
			result.ServerRespTimeout = ServerRespTimeout;
			result.SessionTimeout = SessionTimeout;
			result.PppoePlusTagType = PppoePlusTagType;
			return result;
		}
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		#region Conversion
		/// <summary>
		/// The descriptor's response converter calls this. It copies the seven values into a
		/// SetPppoeParametersRequest, so a read configuration can be sent back unchanged as a set.
		/// </summary>
		public SetPppoeParametersRequest ToSetRequest()
		{
			SetPppoeParametersRequest result = new SetPppoeParametersRequest();
			result.Mode = Mode;
			result.MaxLearnedMacs = MaxLearnedMacs;
			result.MaxSessionsPerClient = MaxSessionsPerClient;
			result.TimerInterval = TimerInterval;
			result.ServerRespTimeout = ServerRespTimeout;
			result.SessionTimeout = SessionTimeout;
			result.PppoePlusTagType = PppoePlusTagType;
			return result;
		}
		#endregion
	}
}
