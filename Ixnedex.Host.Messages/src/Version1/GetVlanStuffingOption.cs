namespace Ixnedex.Host.Messages.Version1
{
	using System;
	using Ixnedex.Host.MessageFramework;

	#region Request Message Class

	/// <summary>
	/// Manage OLT VLAN stuffing
	/// </summary>
	/// <remarks>
	/// <br><h4>REQUEST MESSAGE STRUCTURE</h4></br>
	/// <p>This is a request message with no data.</p>
	/// </remarks>
	public class GetVlanStuffingOptionRequest : GetVlanStuffingOptionRequestBase, IMessageRequest, ICloneable, IEquatable<GetVlanStuffingOptionRequest>
	{

		/// <summary>
		/// Instantiates a new message request
		/// </summary>
		public GetVlanStuffingOptionRequest()
		{ }


		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get
			{
				// Message ID 157, equal to 0x009d in the descriptor; the request and the response
				// share it.
				return (ushort)(uint)(157);
			}
		}

		#endregion

		#region ISendRequest<GetVlanStuffingOptionResponse> Members

		/// <summary>
		/// Sends this request through the specified OLT instance using the
		/// default timeout time.
		/// </summary>
		/// <returns>Results of the send operation.</returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			// A new empty response is passed in for the connection to fill when the reply arrives.
			return new SendResult(olt.Send(this, new GetVlanStuffingOptionResponse()));
		}

		/// <summary>
		/// Sends this request through the specified OLT instance using the
		/// default timeout time, throwing any errors.
		/// </summary>
		/// <returns>Results of the send operation.</returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			// The Send overloads differ from TrySend only in throwing the errors recorded in the
			// result.
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Sends this request through the specified OLT instance using the
		/// a specified timeout time.
		/// </summary>
		/// <param name="timeout">How long to wait for the response before
		/// timing out.</param>
		/// <returns>Results of the send operation.</returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetVlanStuffingOptionResponse(), timeout));
		}

		/// <summary>
		/// Sends this request through the specified OLT instance using the
		/// a specified timeout time, throwing any errors.
		/// </summary>
		/// <param name="timeout">How long to wait for the response before
		/// timing out.</param>
		/// <returns>Results of the send operation.</returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Sends this request through the specified OLT instance using the
		/// a specified timeout time.
		/// </summary>
		/// <param name="timeoutMs">How long to wait for the response before
		/// timing out in milliseconds.</param>
		/// <returns>Results of the send operation.</returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetVlanStuffingOptionResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends this request through the specified OLT instance using the
		/// a specified timeout time, throwing any errors.
		/// </summary>
		/// <param name="timeoutMs">How long to wait for the response before
		/// timing out in milliseconds.</param>
		/// <returns>Results of the send operation.</returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}



		/// <summary>
		/// Represents the response of a Send operation on an OLT.
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// Wraps a generic send result so Request and Response come back typed for this
			/// message.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{ }

			public new GetVlanStuffingOptionRequest Request
			{
				get
				{
					return (GetVlanStuffingOptionRequest)base.Request;
				}
			}

			public new GetVlanStuffingOptionResponse Response
			{
				get
				{
					// The cast holds because TrySend always passes a GetVlanStuffingOptionResponse
					// as the expected reply.
					return (GetVlanStuffingOptionResponse)base.Response;
				}
			}
		}

		#endregion

		#region IEquatable<GetVlanStuffingOptionRequest> Members

		public bool Equals(GetVlanStuffingOptionRequest other)
		{
			if(other == null)
				return false;
			// The request has no fields of its own, so equality is decided by the base class.
			return base.Equals(other);
		}

		#endregion

		#region IBytePackable Members

		/// <summary>
		/// Packs this instance into an array of bytes.
		/// </summary>
		/// <param name="writer">BinaryWriter that array will be written into.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks a BinaryReader into this instance.
		/// </summary>
		/// <param name="reader">BinaryReader to read from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the size in bytes that this instance will be when packed.
		/// </summary>
		/// <returns>Size of this instance in bytes.</returns>
		public override int GetByteLength()
		{
			int size = base.GetByteLength();
			return size;
		}

		#endregion

		#region ICloneable Members

		public GetVlanStuffingOptionRequest Clone()
		{
			GetVlanStuffingOptionRequest clone = new GetVlanStuffingOptionRequest();

			// There are no fields to copy, so a fresh instance is a full clone.
			return clone;
		}

		object ICloneable.Clone() { return Clone(); }

		#endregion

		/// <summary>
		/// Produces the matching set response; the request carries no data, so the result keeps its
		/// default values.
		/// </summary>
		public SetVlanStuffingOptionResponse ToSetResponse()
		{
			SetVlanStuffingOptionResponse temp = new SetVlanStuffingOptionResponse();

			return temp;
		}
	}

	#endregion


	#region Response Message Class

	/// <summary>
	/// Manage OLT VLAN stuffing
	/// </summary>
	/// <remarks>
	/// <br><h4>RESPONSE MESSAGE STRUCTURE</h4></br>
	/// <p>Structure of response message data:</p>
	/// <center>
	/// <table rules="all" border="1" cellspacing="0" cellpadding="5" width="100%">
	/// <tr valign=top align=center style="background-color:#d9e0f0">
	///    <td align="left" width="14%"><b>Field&nbsp;Name</b></td>
	///    <td width="14%">StuffTags</td>
	///    <td width="13%">Reserved</td></tr>
	///  <tr valign=top align=center>
	///    <td align="left">Data Type</b></td>
	///    <td>Boolean</td>
	///    <td>UInt16</td></tr>
	///  <tr valign=top align=center style="background-color:#f0f3f9">
	///   <td align="left">Byte Offset</td>
	///    <td>0</td>
	///    <td>1</td></tr>
	///  <tr valign=top align=center>
	///    <td align="left">Size in Bytes</td>
	///    <td>1</td>
	///    <td>2</td></tr>
	/// </table>
	/// </center>
	///
	/// <p>
	/// <b>Response Minimum Size = 3 bytes.  <br/>
	/// Response Maximum Size = 3 bytes.</b>
	/// </p>
	/// </remarks>
	public class GetVlanStuffingOptionResponse : GetVlanStuffingOptionResponseBase, IMessageResponse, ICloneable, IEquatable<GetVlanStuffingOptionResponse>
	{

		/// <summary>
		/// Instantiates a new message response
		/// </summary>
		public GetVlanStuffingOptionResponse()
		{ }




		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get
			{
				return (ushort)(uint)(157);
			}
		}

		#endregion

		#region IEquatable<GetVlanStuffingOptionResponse> Members

		public bool Equals(GetVlanStuffingOptionResponse other)
		{
			if(other == null)
				return false;
			return base.Equals(other);
		}

		#endregion

		#region IBytePackable Members

		/// <summary>
		/// Packs this instance into an array of bytes.
		/// </summary>
		/// <param name="writer">BinaryWriter that array will be written into.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks a BinaryReader into this instance.
		/// </summary>
		/// <param name="reader">BinaryReader to read from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the size in bytes that this instance will be when packed.
		/// </summary>
		/// <returns>Size of this instance in bytes.</returns>
		public override int GetByteLength()
		{
			int size = base.GetByteLength();
			return size;
		}

		#endregion

		#region ICloneable Members

		public GetVlanStuffingOptionResponse Clone()
		{
			GetVlanStuffingOptionResponse clone = new GetVlanStuffingOptionResponse();

			// Both fields are value types, so plain assignment makes the clone independent.
			clone.StuffTags = StuffTags;
			clone.Reserved = Reserved;
			return clone;
		}

		object ICloneable.Clone() { return Clone(); }

		#endregion

		/// <summary>
		/// Copies the read settings into a set request, so reading and then writing back gives the
		/// OLT the same values.
		/// </summary>
		public SetVlanStuffingOptionRequest ToSetRequest()
		{
			SetVlanStuffingOptionRequest temp = new SetVlanStuffingOptionRequest();
			temp.StuffTags = StuffTags;
			temp.Reserved = Reserved;
			return temp;
		}
	}

	#endregion


	// Message descriptor
	internal class GetVlanStuffingOptionDescriptor : MessageDescriptor
	{
		public GetVlanStuffingOptionDescriptor() : base(typeof(GetVlanStuffingOptionRequest), typeof(GetVlanStuffingOptionResponse), (ushort)(uint)0x009d,
																"GetVlanStuffingOption", "Get VLAN Stuffing Option",
																"Manage OLT VLAN stuffing",
																Categories.Classification)
		{
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Converts this request to set message 158, which lies right after this message's
				// ID 157.
				return new IMessageConverter[]{
					new MessageConverter<GetVlanStuffingOptionRequest, SetVlanStuffingOptionResponse>(
							"Set VLAN Stuffing Option Response", (ushort)(uint)158, new MessagePartConverter<GetVlanStuffingOptionRequest, SetVlanStuffingOptionResponse>(ToSetResponse))
				};
			}
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]{
					new MessageConverter<GetVlanStuffingOptionResponse, SetVlanStuffingOptionRequest>(
							"Set VLAN Stuffing Option Request", (ushort)(uint)158, new MessagePartConverter<GetVlanStuffingOptionResponse, SetVlanStuffingOptionRequest>(ToSetRequest))
				};
			}
		}

		/// <summary>
		/// Static adapters give the converters delegates that forward to the instance methods.
		/// </summary>
		private static SetVlanStuffingOptionResponse ToSetResponse(GetVlanStuffingOptionRequest source)
		{ return source.ToSetResponse(); }
		private static SetVlanStuffingOptionRequest ToSetRequest(GetVlanStuffingOptionResponse source)
		{ return source.ToSetRequest(); }

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{
				new GetVlanStuffingOption_Response_StuffTagsFieldDescriptor(),
				new GetVlanStuffingOption_Response_ReservedFieldDescriptor(),
				};
		}

		/// <summary>
		/// Only response fields are listed, because the request carries no data.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{
				new GetVlanStuffingOption_Response_StuffTagsFieldDescriptor(),
				new GetVlanStuffingOption_Response_ReservedFieldDescriptor(),
				};
		}
	} // GetVlanStuffingOptionDescriptor


	#region Field descriptors

	// GetVlanStuffingOption.Response.StuffTags.Descriptor
	internal class GetVlanStuffingOption_Response_StuffTagsFieldDescriptor : FieldDescriptor<bool, GetVlanStuffingOptionResponseBase>
	{
		/// <summary>
		/// Typed against the response base class, so it applies to any type derived from that base.
		/// </summary>
		public GetVlanStuffingOption_Response_StuffTagsFieldDescriptor()
			: base("StuffTags", "Stuff Tags", "Stuff tags")
		{
		}

		public override bool GetValue(GetVlanStuffingOptionResponseBase parent)
		{
			return parent.StuffTags;
		}

		public override void SetValue(GetVlanStuffingOptionResponseBase parent, bool value)
		{
			parent.StuffTags = value;
		}
	}

	// GetVlanStuffingOption.Response.Reserved.Descriptor
	internal class GetVlanStuffingOption_Response_ReservedFieldDescriptor : FieldDescriptor<ushort, GetVlanStuffingOptionResponseBase>
	{
		/// <summary>
		/// The device expects Reserved to be 0, but any value passes through unchanged.
		/// </summary>
		public GetVlanStuffingOption_Response_ReservedFieldDescriptor()
			: base("Reserved", "Reserved", "Set to 0")
		{
		}

		public override ushort GetValue(GetVlanStuffingOptionResponseBase parent)
		{
			return parent.Reserved;
		}

		public override void SetValue(GetVlanStuffingOptionResponseBase parent, ushort value)
		{
			parent.Reserved = value;
		}
	}
	#endregion
} // Ixnedex.Host.Messages.Version1
