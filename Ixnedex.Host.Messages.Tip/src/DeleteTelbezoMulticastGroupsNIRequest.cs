/*
 * Carries message 325, the delete counterpart of the add request: a target ONU MAC address
 * followed by a group list in the same layout. Send pairs it with a new
 * DeleteTelbezoMulticastGroupsNIResponse and wraps the result in SendResult, which checks that the
 * reply echoes the same ONU. ToAddRequest and Clone deep-copy both fields.
 */
namespace Ixnedex.Host.Messages.Tip
{
	using System;
    using System.IO;

	using Utilities;

	using Ixnedex.Host;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;

    public sealed class DeleteTelbezoMulticastGroupsNIRequest : PackableBase, IMessageRequest, IEquatable<DeleteTelbezoMulticastGroupsNIRequest>
    {
		private MacAddress targetOnu;
		private TelbezoMulticastGroupListBase groups;

		/// <summary>
		/// Both fields start non-null; the list starts as TelbezoMulticastGroupListUnknown until it
		/// is set or unpacked.
		/// </summary>
		public DeleteTelbezoMulticastGroupsNIRequest()
		{
			targetOnu = new MacAddress();
			groups = new TelbezoMulticastGroupListUnknown();
		}

		/// <summary>
		/// Assigns through the setters after this(), so null arguments throw ArgumentNullException.
		/// </summary>
		public DeleteTelbezoMulticastGroupsNIRequest(MacAddress targetOnu, TelbezoMulticastGroupListBase groups) : this()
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

		/// <summary>
		/// 325 is the value the add descriptor's converters target.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 325; } }



		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new DeleteTelbezoMulticastGroupsNIResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DeleteTelbezoMulticastGroupsNIResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DeleteTelbezoMulticastGroupsNIResponse(), timeoutMs));
		}



		public bool Equals(DeleteTelbezoMulticastGroupsNIRequest other)
		{
			if (other == null) { return false; }

			return TargetOnu.Equals(other.TargetOnu)
				&& Groups.Equals(other.Groups);
		}

		/// <summary>
		/// MAC first, then list; Unpack reads in the same order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			TargetOnu.Pack(writer);
			Groups.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			TargetOnu.Unpack(reader);
			// The previous list object is discarded and replaced by the one StaticUnpack returns,
			// cast to the base type.
			Groups = (TelbezoMulticastGroupListBase) TelbezoMulticastGroupListBase.StaticUnpack(reader);
		}

		/// <summary>
		/// Six MAC bytes plus the list's reported length, for example 6 + 24 = 30 for a 24-byte
		/// list.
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
				// Only a successful send is checked; a differing TargetOnu in the reply throws
				// IDFieldMismatchException out of Send.
				if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
				}
			}

			public new DeleteTelbezoMulticastGroupsNIRequest Request { get { return (DeleteTelbezoMulticastGroupsNIRequest)base.Request; } }
			public new DeleteTelbezoMulticastGroupsNIResponse Response { get { return (DeleteTelbezoMulticastGroupsNIResponse)base.Response; } }
		}


		public DeleteTelbezoMulticastGroupsNIRequest Clone()
		{
			var ret = new DeleteTelbezoMulticastGroupsNIRequest();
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
		/// Inverse of the add request's ToDeleteRequest; the clones keep the two requests
		/// independent.
		/// </summary>
		public AddTelbezoMulticastGroupsNIRequest ToAddRequest()
		{
			var ret = new AddTelbezoMulticastGroupsNIRequest();
			ret.TargetOnu = this.TargetOnu.Clone();
			ret.Groups = (TelbezoMulticastGroupListBase) this.Groups.Clone();
			return ret;
		}
	}
}
