using Ixnedex.Host.MessageFramework;
using Utilities;

using Ixnedex.Host.Messages.Tip.Structures;

using System;
using System.IO;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// VLAN options
	/// </summary>
	public class SetVlanStuffingOptionRequest
		: 
		GetVlanStuffingOptionResponseBase
		,
		IMessageRequest
		,
		ICloneable
		,
		IEquatable<SetVlanStuffingOptionRequest>
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public SetVlanStuffingOptionRequest() {}

		/// <summary>
		/// Constructor with initial values
		/// </summary>
		public SetVlanStuffingOptionRequest(bool stuffTags,ushort reserved) : this()
		{
			StuffTags = stuffTags;
			Reserved = reserved;
		}

        /// 
        /// [Internal]
        ///
		ushort IMessagePart.MessageID
		{
			// ID 357 is the set message; the matching get message is 356 and is reached through
			// the descriptor's converters.
			get { return 357; }
		}

		/// <summary>
		/// Synchronously sends request. Returns result. Throws on timeout.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetVlanStuffingOptionResponse()));
		}

		/// <summary>
		/// Synchronously sends request, throws if unsuccessful for any reason.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Synchronously sends request. Returns result. Throws on timeout.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeout"></param>
		/// <returns></returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetVlanStuffingOptionResponse(), timeout));
		}

		/// <summary>
		/// Synchronously sends request, throws if unsuccessful for any reason.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeout"></param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Synchronously sends request. Returns result. Throws on timeout.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeoutMs"></param>
		/// <returns></returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetVlanStuffingOptionResponse(), timeoutMs));
		}

		/// <summary>
		/// Synchronously sends request, throws if unsuccessful for any reason.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeoutMs"></param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		public class SendResult
			: SendMessageResponse
		{
			/// <summary>
			/// There is no ID field to check, so unlike SetVlanTag no mismatch check is done here.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result) {}

			public SetVlanStuffingOptionRequest Request { get { return (SetVlanStuffingOptionRequest)base.Request; } }
			public SetVlanStuffingOptionResponse Response { get { return (SetVlanStuffingOptionResponse)base.Response; } }
		}

		public bool Equals(SetVlanStuffingOptionRequest other)
		{
			if (other == null) { return false; }
			return base.Equals(other)
				;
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
			var length = base.GetByteLength();
			return length;
		}

		/// <summary>
		/// Both fields are value types, so copying them gives a full copy.
		/// </summary>
		public SetVlanStuffingOptionRequest Clone()
		{
			var result = new SetVlanStuffingOptionRequest();
			result.StuffTags = StuffTags;
			result.Reserved = Reserved;
			return result;
		}

		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// Turns an accepted set into the get reply it implies, so the requested state can stand in
		/// for a get result.
		/// </summary>
		public GetVlanStuffingOptionResponse ToGetResponse()
		{
			var result = new GetVlanStuffingOptionResponse();
			result.StuffTags = StuffTags;
			result.Reserved = Reserved;
			return result;
		}
	}
}
