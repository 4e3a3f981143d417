using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.Drawing.Design;
using System.Linq;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Set request for message 0x219. It reuses the Get response layout, so it carries the ONU ID
	/// and the forwarding value in the same order as a Get reply.
	/// </summary>
	public class SetOnuIgmpLeaveForwardingRequest : GetOnuIgmpLeaveForwardingResponseBase, IMessageRequest, ICloneable,IEquatable<SetOnuIgmpLeaveForwardingRequest>
	{
		#region Construction
		/// <summary>
		/// Incomplete message, please fill in the required fields.
		/// </summary>
		public SetOnuIgmpLeaveForwardingRequest()
			: base()
		{}

		public SetOnuIgmpLeaveForwardingRequest(MacAddress onu, Ixnedex.Host.Messages.Tip.Structures.OnuIgmpUnknownLeaveForwarding forwarding)
			: this()
		{ Onu = onu; Forwarding = forwarding; }
		#endregion
		#region IMessagePart Members

		/// <summary>
		/// Must stay equal to the response's ID and the descriptor's ID.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get{return 0x219;}
		}

		#endregion
		#region SendResult class and Send methods

		public SendResult TrySend(OltCommunication olt)
		{
			// Supplies an empty response object for the reply to be unpacked into; SendResult then
			// checks the ID field.
			return new SendResult(olt.Send((IMessageRequest)this, new SetOnuIgmpLeaveForwardingResponse()));
		}

		/// <summary>
		/// Like TrySend, but throws on failure through ThrowErrorExceptions instead of leaving the
		/// error in the result.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send((IMessageRequest)this, new SetOnuIgmpLeaveForwardingResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// The timeout here is in milliseconds, while the overload above takes a TimeSpan.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send((IMessageRequest)this, new SetOnuIgmpLeaveForwardingResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Packages the result of sending a request message.
			/// Also verifies that the ID fields match.
			/// </summary>
			/// <param name="result"></param>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Checked only on success, because a failed send may have no usable response. A
				// reply for a different ONU throws even though the send succeeded.
				if(IsSuccess && !Request.Onu.Equals(Response.Onu))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
			}
			public new SetOnuIgmpLeaveForwardingRequest Request { get { return (SetOnuIgmpLeaveForwardingRequest)base.Request; } }
			public new SetOnuIgmpLeaveForwardingResponse Response { get { return (SetOnuIgmpLeaveForwardingResponse)base.Response; } }
		}
		#endregion
		#region IEquatable<SetOnuIgmpLeaveForwardingRequest> Members

		/// <summary>
		/// Indicates whether whether the passed message has equivalent data fields.
		/// </summary>
		/// <param name="other">The other message to compare.</param>
		/// <returns>True: Values match, False: Values don't match. Null also returns false. </returns>
		public bool Equals(SetOnuIgmpLeaveForwardingRequest other)
		{
			if (((object)other) == null)
				return false;
			return base.Equals((GetOnuIgmpLeaveForwardingResponseBase)other);
		}

		#endregion
						#region Byte pack/unpack

		///<summary>
		/// Packs the message into its byte form using the given writer.
		///</summary>
		///<param name="writer">The writer to use use to pack this message.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		///<summary>
		/// Unpacks the message from it's byte form using the given reader.
		///</summary>
		///<param name="reader">The reader to use use to for parsing this message.</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the byte length of the fully packed message.
		/// </summary>
		/// <returns>Length in bytes.</returns>
		public override int GetByteLength()
		{
			int size = base.GetByteLength();
			return size;
		}
		#endregion
		#region ICloneable Members

		public new SetOnuIgmpLeaveForwardingRequest Clone()
		{
			SetOnuIgmpLeaveForwardingRequest clone = new SetOnuIgmpLeaveForwardingRequest();
			// Onu is a MacAddress and is cloned; Forwarding is assigned directly, so any copy it
			// gets follows from its own type.
			clone.Onu = Onu.Clone();
			clone.Forwarding = Forwarding;
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
// ToResponse methods
		/// <summary>
		/// Converts this Request to a Response.
		/// </summary>
		/// <returns>This Request as a Response.</returns>
		public GetOnuIgmpLeaveForwardingResponse ToGetResponse()
		{
			// The result is what a Get for the same ONU is expected to return once the set has
			// applied.
			GetOnuIgmpLeaveForwardingResponse clone = new GetOnuIgmpLeaveForwardingResponse();
			clone.Onu = Onu.Clone();
			clone.Forwarding = Forwarding;
			return clone;
		}

	}

	/// <summary>
	/// Response for 0x219. It derives from the Get request base, so it echoes only the ONU ID used
	/// in the mismatch check.
	/// </summary>
	public class SetOnuIgmpLeaveForwardingResponse : GetOnuIgmpLeaveForwardingRequestBase, IMessageResponse, ICloneable,IEquatable<SetOnuIgmpLeaveForwardingResponse>
	{
		#region Construction
		/// <summary>
		/// Incomplete message, please fill in the required fields.
		/// </summary>
		public SetOnuIgmpLeaveForwardingResponse()
			: base()
		{}
		#endregion
		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get{return 0x219;}
		}

		#endregion
		#region IEquatable<SetOnuIgmpLeaveForwardingResponse> Members

		/// <summary>
		/// Indicates whether whether the passed message has equivalent data fields.
		/// </summary>
		/// <param name="other">The other message to compare.</param>
		/// <returns>True: Values match, False: Values don't match. Null also returns false. </returns>
		public bool Equals(SetOnuIgmpLeaveForwardingResponse other)
		{
			if (((object)other) == null)
				return false;
			return base.Equals((GetOnuIgmpLeaveForwardingRequestBase)other);
		}

		#endregion
						#region Byte pack/unpack

		///<summary>
		/// Packs the message into its byte form using the given writer.
		///</summary>
		///<param name="writer">The writer to use use to pack this message.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		///<summary>
		/// Unpacks the message from it's byte form using the given reader.
		///</summary>
		///<param name="reader">The reader to use use to for parsing this message.</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the byte length of the fully packed message.
		/// </summary>
		/// <returns>Length in bytes.</returns>
		public override int GetByteLength()
		{
			int size = base.GetByteLength();
			return size;
		}
		#endregion
		#region ICloneable Members

		public new SetOnuIgmpLeaveForwardingResponse Clone()
		{
			SetOnuIgmpLeaveForwardingResponse clone = new SetOnuIgmpLeaveForwardingResponse();
			// Only Onu exists on this type; there is no Forwarding value to copy.
			clone.Onu = Onu.Clone();
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
// ToRequest methods
		/// <summary>
		/// Converts this Response to a Request.
		/// </summary>
		/// <returns>This Response as a Request.</returns>
		public GetOnuIgmpLeaveForwardingRequest ToGetRequest()
		{
			// Builds the query that reads back the forwarding value just set.
			GetOnuIgmpLeaveForwardingRequest clone = new GetOnuIgmpLeaveForwardingRequest();
			clone.Onu = Onu.Clone();
			return clone;
		}

		}

	/// <summary>
	/// Links set message 0x219 to Get message 0x218 in both directions.
	/// </summary>
	internal class SetOnuIgmpLeaveForwardingDescriptor : MessageDescriptor
	{
		private static GetOnuIgmpLeaveForwardingResponse ToGetResponse(SetOnuIgmpLeaveForwardingRequest source)
		{	return source.ToGetResponse();	}
		private static GetOnuIgmpLeaveForwardingRequest ToGetRequest(SetOnuIgmpLeaveForwardingResponse source)
		{	return source.ToGetRequest();	}
		
		public SetOnuIgmpLeaveForwardingDescriptor()
			: base(typeof(SetOnuIgmpLeaveForwardingRequest), typeof(SetOnuIgmpLeaveForwardingResponse), 
			0x219, "SetOnuIgmpLeaveForwarding", "Set ONU IGMP Leave Forwarding", "ONU IGMP Leave Forwarding", Categories.Igmp)
		{}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetOnuIgmpLeaveForwardingRequest, GetOnuIgmpLeaveForwardingResponse>(
					"Get ONU IGMP Leave Forwarding Response", 0x218,
					ToGetResponse)
				};
			}
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetOnuIgmpLeaveForwardingResponse, GetOnuIgmpLeaveForwardingRequest>(
					"Get ONU IGMP Leave Forwarding Request", 0x218,
					ToGetRequest)
				};
			}
		}		

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor(),new GetOnuIgmpLeaveForwarding_Response_ForwardingFieldDescriptor()			};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor()			};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor(),new GetOnuIgmpLeaveForwarding_Response_ForwardingFieldDescriptor()			};
		}

		/// <summary>
		/// Only the ONU ID is listed, matching the response's content.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetOnuIgmpLeaveForwarding_IDField_OnuFieldDescriptor()			};
		}
	}
}
