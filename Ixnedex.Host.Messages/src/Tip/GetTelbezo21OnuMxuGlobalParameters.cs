using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request body for message 594, which reads global parameters of the unit whose MAC is
	/// TargetOnu. That MAC is the only field on the wire.
	/// </summary>
	[PackableClass]
	public class GetTelbezo21OnuMxuGlobalParametersRequestBase : PackableNotifyBase, IEquatable<GetTelbezo21OnuMxuGlobalParametersRequestBase>
	{
		MacAddress targetOnu;
		#region Constructor

		/// <summary>
		/// Inializes a new instance of the <see cref="GetTelbezo21OnuMxuGlobalParametersRequestBase"/> class.
		/// </summary>
		public GetTelbezo21OnuMxuGlobalParametersRequestBase()
		{
			// Starts with an empty MAC object, not null, because the setter rejects null and Pack
			// dereferences it.
			targetOnu = new MacAddress();
		}

		/// <summary>
		/// Inializes a new instance of the <see cref="GetTelbezo21OnuMxuGlobalParametersRequestBase"/> class.
		/// </summary>
		public GetTelbezo21OnuMxuGlobalParametersRequestBase(MacAddress targetOnu) : this()
		{
			TargetOnu = targetOnu;
		}
		#endregion



		#region Properties

		/// <summary>
		/// Gets or sets the TargetOnu property.
		/// </summary>
		/// <value>
		/// The target onu.
		/// </value>
		public MacAddress TargetOnu
		{
			get
			{
				return targetOnu;
			}
			set
			{
				// An unchanged value returns early, before the null check and with no change
				// event.
				if (value == TargetOnu) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				
				targetOnu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}

		#endregion


		#region IEquatable<GetTelbezo21OnuMxuGlobalParametersRequestBase> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public bool Equals(GetTelbezo21OnuMxuGlobalParametersRequestBase other)
		{
			if ((object)other == null) { return false; }
			if (!TargetOnu.Equals(other.TargetOnu)) { return false; }
			return true;
		}
		#endregion

	


	#region IBytePackable Members

		/// <summary>
		/// Packs the object to the byte writer
		/// </summary>
		/// <param name="writer">The writer to pack to</param>
		public override void Pack(BinaryWriter writer)
		{
			TargetOnu.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				TargetOnu.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TargetOnu");
			}
		}

		/// <summary>
		/// Gets the length of the byte.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;

			// A MAC address packs as 6 bytes. This must match what TargetOnu.Pack writes, or
			// framing lengths will disagree.
			length += 6; //TargetOnu

			return length;
		}
#endregion
	}

	/// <summary>
	/// Sending side of message 594. The ID must match the SendRequestPart attribute.
	/// </summary>
	[PackableClass]
	[SendRequestPart(594)]
	[Serializable]
	public class GetTelbezo21OnuMxuGlobalParametersRequest : GetTelbezo21OnuMxuGlobalParametersRequestBase, IMessageRequest, IEquatable<GetTelbezo21OnuMxuGlobalParametersRequest>
	{
		#region Constructors

		/// <summary>
		/// Inializes a new instance of the <see cref="GetTelbezo21OnuMxuGlobalParametersRequest"/> class.
		/// </summary>
		public GetTelbezo21OnuMxuGlobalParametersRequest()
		{
		}

		/// <summary>
		/// Inializes a new instance of the <see cref="GetTelbezo21OnuMxuGlobalParametersRequest"/> class.
		/// </summary>
		public GetTelbezo21OnuMxuGlobalParametersRequest(MacAddress targetOnu) : this(){ TargetOnu = targetOnu; }

		#endregion

		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			get
			{
				return 594;
			}
		}
		#endregion

		#region Sending Logic
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			// A new empty response object is passed in for the controller to fill. No exception is
			// thrown here for a failed send; Send throws through ThrowErrorExceptions.
			return new SendResult(olt.Send(this, new GetTelbezo21OnuMxuGlobalParametersResponse()));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetTelbezo21OnuMxuGlobalParametersResponse(), timeout));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezo21OnuMxuGlobalParametersResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion

		#region IEquatable<GetTelbezo21OnuMxuGlobalParametersRequest> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public bool Equals(GetTelbezo21OnuMxuGlobalParametersRequest other)
		{
			if ((object)other == null) { return false; }
			return base.Equals(other);
		}

		#endregion

		#region IBytePackable Members

		/// <summary>
		/// Packs the object to the byte writer
		/// </summary>
		/// <param name="writer">The writer to pack to</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the length of the byte.
		/// </summary>
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A new instance that is a copy of this instance.</returns>
		public GetTelbezo21OnuMxuGlobalParametersRequest Clone()
		{
			GetTelbezo21OnuMxuGlobalParametersRequest copy = new GetTelbezo21OnuMxuGlobalParametersRequest();
			copy.TargetOnu = TargetOnu.Clone();
			return copy;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		/// <summary>
		/// Converts to SetResponse.
		/// </summary>
		public SetTelbezo21OnuMxuGlobalParametersResponse ToSetResponse()
		{
			// The set response for this message carries only TargetOnu, so the MAC is the only
			// value that can be carried over.
			SetTelbezo21OnuMxuGlobalParametersResponse copy = new SetTelbezo21OnuMxuGlobalParametersResponse();
			copy.TargetOnu = TargetOnu.Clone();
			return copy;
		}

		#region Nested type: SendResult
		/// <summary>
		/// Wraps the raw send result with typed Request and Response. A successful reply is checked
		/// to be about the same unit that was asked.
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				// The MAC check runs only on success, since a failed send may have no usable
				// response. A reply for a different unit throws IDFieldMismatchException from the
				// constructor, so TrySend can throw despite its name.
				if (IsSuccess)
					if (!Request.TargetOnu.Equals(Response.TargetOnu)) { throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu)); }
			}
			public new GetTelbezo21OnuMxuGlobalParametersRequest Request
			{
				get
				{
					return (GetTelbezo21OnuMxuGlobalParametersRequest)base.Request;
				}

			}
			public new GetTelbezo21OnuMxuGlobalParametersResponse Response
			{
				get
				{
					return (GetTelbezo21OnuMxuGlobalParametersResponse)base.Response;
				}
			}
		}
		#endregion
	}
}
