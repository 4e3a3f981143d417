/*
 * Carries message 324: a target ONU MAC address and a group list, serialized in that order. The
 * Send overloads pass a new empty response to the OLT connection and wrap the outcome in
 * SendResult, which checks that the reply names the same ONU. Clone and ToDeleteRequest make deep
 * copies through the Clone methods of both fields.
 */
namespace Ixnedex.Host.Messages.Tip
{
	using System;
    using System.IO;

	using Utilities;

	using Ixnedex.Host;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;

    public sealed class AddTelbezoMulticastGroupsNIRequest : PackableBase, IMessageRequest, IEquatable<AddTelbezoMulticastGroupsNIRequest>
    {
		private MacAddress targetOnu;
		private TelbezoMulticastGroupListBase groups;

		/// <summary>
		/// Both fields start non-null, so getters, Pack and GetByteLength work on a default
		/// instance; the list starts as TelbezoMulticastGroupListUnknown.
		/// </summary>
		public AddTelbezoMulticastGroupsNIRequest()
		{
			targetOnu = new MacAddress();
			groups = new TelbezoMulticastGroupListUnknown();
		}

		/// <summary>
		/// Runs the default constructor first, then assigns through the setters so a null argument
		/// throws ArgumentNullException.
		/// </summary>
		public AddTelbezoMulticastGroupsNIRequest(MacAddress targetOnu, TelbezoMulticastGroupListBase groups) : this()
		{
			TargetOnu = targetOnu;
			Groups = groups;
		}

		public MacAddress TargetOnu
		{
			get
			{
				return targetOnu;
			}
			set
			{
				if (value == null) { throw new ArgumentNullException(); }
				targetOnu = value;
			}
		}

		public TelbezoMulticastGroupListBase Groups
		{
			get
			{
				return groups;
			}
			set
			{
				if (value == null) { throw new ArgumentNullException(); }
				groups = value;
			}
		}

		ushort IMessagePart.MessageID { get { return 324; } }



		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new AddTelbezoMulticastGroupsNIResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new AddTelbezoMulticastGroupsNIResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new AddTelbezoMulticastGroupsNIResponse(), timeoutMs));
		}



		public bool Equals(AddTelbezoMulticastGroupsNIRequest other)
		{
			if (other == null) { return false; }

			return TargetOnu.Equals(other.TargetOnu)
				&& Groups.Equals(other.Groups);
		}

		/// <summary>
		/// The write order, MAC then list, must match the read order in Unpack.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			TargetOnu.Pack(writer);
			Groups.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// TargetOnu is filled in place, while Groups is replaced by the new object
			// StaticUnpack returns.
			TargetOnu.Unpack(reader);
			Groups = (TelbezoMulticastGroupListBase) TelbezoMulticastGroupListBase.StaticUnpack(reader);
		}

		/// <summary>
		/// Six bytes for the MAC plus the list's own length; a list reporting 10 bytes gives 16.
		/// </summary>
		public int GetByteLength()
		{
			int byteLength = 0;

			byteLength += 6;
			byteLength += Groups.GetByteLength();

			return byteLength;
		}

		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
				// Checked only when the send succeeded; a mismatch throws from the constructor, so
				// Send throws instead of returning a result.
				if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
				}
			}

			public new AddTelbezoMulticastGroupsNIRequest Request { get { return (AddTelbezoMulticastGroupsNIRequest)base.Request; } }
			public new AddTelbezoMulticastGroupsNIResponse Response { get { return (AddTelbezoMulticastGroupsNIResponse)base.Response; } }
		}


		public AddTelbezoMulticastGroupsNIRequest Clone()
		{
			var ret = new AddTelbezoMulticastGroupsNIRequest();
			ret.TargetOnu = TargetOnu.Clone();
			ret.Groups = (TelbezoMulticastGroupListBase) Groups.Clone();
			return ret;
		}

	#region ICloneable Members

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

	#endregion

		/// <summary>
		/// Builds message 325 with the same payload; both fields are cloned so the new request can
		/// be changed without affecting this one.
		/// </summary>
		public DeleteTelbezoMulticastGroupsNIRequest ToDeleteRequest()
		{
			var ret = new DeleteTelbezoMulticastGroupsNIRequest();
			ret.TargetOnu = this.TargetOnu.Clone();
			ret.Groups = (TelbezoMulticastGroupListBase) this.Groups.Clone();
			return ret;
		}
	}
}
