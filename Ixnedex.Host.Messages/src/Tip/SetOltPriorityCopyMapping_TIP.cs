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
	/// Set request for message 0x5a. It reuses the Get response layout: SetToZero, two copy modes,
	/// precedence, default CoS and two variable maps.
	/// </summary>
	public class SetOltPriorityCopyMappingRequest : GetOltPriorityCopyMappingResponseBase, IMessageRequest, ICloneable,IEquatable<SetOltPriorityCopyMappingRequest>
	{
		#region Construction
		/// <summary>
		/// Incomplete message, please fill in the required fields.
		/// </summary>
		public SetOltPriorityCopyMappingRequest()
			: base()
		{}

		/// <summary>
		/// SetToZero replaces its entries, while the maps are appended with AddRange. Passing null
		/// for either map is not guarded here.
		/// </summary>
		public SetOltPriorityCopyMappingRequest(IList<byte> setToZero, Ixnedex.Host.Messages.Tip.Structures.PriCopySelect modeA, Ixnedex.Host.Messages.Tip.Structures.PriCopySelect modeB, Ixnedex.Host.Messages.Tip.Structures.PriCopyPrec prec, byte defaultCos, IEnumerable<byte> mapA, IEnumerable<byte> mapB)
			: this()
		{ SetToZero.SetEntries(setToZero); ModeA = modeA; ModeB = modeB; Prec = prec; DefaultCos = defaultCos; MapA.AddRange(mapA); MapB.AddRange(mapB); }

		/// <summary>
		/// Same as the constructor above but takes mapB as params, so its values can be listed
		/// inline.
		/// </summary>
		public SetOltPriorityCopyMappingRequest(IList<byte> setToZero, Ixnedex.Host.Messages.Tip.Structures.PriCopySelect modeA, Ixnedex.Host.Messages.Tip.Structures.PriCopySelect modeB, Ixnedex.Host.Messages.Tip.Structures.PriCopyPrec prec, byte defaultCos, IEnumerable<byte> mapA, params byte[] mapB)
			: this()
		{ SetToZero.SetEntries(setToZero); ModeA = modeA; ModeB = modeB; Prec = prec; DefaultCos = defaultCos; MapA.AddRange(mapA); MapB.AddRange(mapB); }
		#endregion
		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get{return 0x5a;}
		}

		#endregion
		#region SendResult class and Send methods

		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send((IMessageRequest)this, new SetOltPriorityCopyMappingResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send((IMessageRequest)this, new SetOltPriorityCopyMappingResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send((IMessageRequest)this, new SetOltPriorityCopyMappingResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// No ID check is made here, unlike messages keyed by an ONU; this message carries no ID
		/// field.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Packages the result of sending a request message.
			/// </summary>
			/// <param name="result"></param>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
			}
			public new SetOltPriorityCopyMappingRequest Request { get { return (SetOltPriorityCopyMappingRequest)base.Request; } }
			public new SetOltPriorityCopyMappingResponse Response { get { return (SetOltPriorityCopyMappingResponse)base.Response; } }
		}
		#endregion
		#region IEquatable<SetOltPriorityCopyMappingRequest> Members

		/// <summary>
		/// Indicates whether whether the passed message has equivalent data fields.
		/// </summary>
		/// <param name="other">The other message to compare.</param>
		/// <returns>True: Values match, False: Values don't match. Null also returns false. </returns>
		public bool Equals(SetOltPriorityCopyMappingRequest other)
		{
			if (((object)other) == null)
				return false;
			return base.Equals((GetOltPriorityCopyMappingResponseBase)other);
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

		public new SetOltPriorityCopyMappingRequest Clone()
		{
			SetOltPriorityCopyMappingRequest clone = new SetOltPriorityCopyMappingRequest();
			// SetToZero and both maps are cloned so edits to the copy leave this request's lists
			// unchanged; the modes, Prec and DefaultCos are assigned directly.
			clone.SetToZero = SetToZero.Clone();
			clone.ModeA = ModeA;
			clone.ModeB = ModeB;
			clone.Prec = Prec;
			clone.DefaultCos = DefaultCos;
			clone.MapA = MapA.Clone();
			clone.MapB = MapB.Clone();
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
		public GetOltPriorityCopyMappingResponse ToGetResponse()
		{
			// Copies every field so the result equals what a Get reply should return after this
			// set applies.
			GetOltPriorityCopyMappingResponse clone = new GetOltPriorityCopyMappingResponse();
			clone.SetToZero = SetToZero.Clone();
			clone.ModeA = ModeA;
			clone.ModeB = ModeB;
			clone.Prec = Prec;
			clone.DefaultCos = DefaultCos;
			clone.MapA = MapA.Clone();
			clone.MapB = MapB.Clone();
			return clone;
		}

	}

	/// <summary>
	/// Response for 0x5a. It derives from the Get request base and so holds only SetToZero.
	/// </summary>
	public class SetOltPriorityCopyMappingResponse : GetOltPriorityCopyMappingRequestBase, IMessageResponse, ICloneable,IEquatable<SetOltPriorityCopyMappingResponse>
	{
		#region Construction
		/// <summary>
		/// Incomplete message, please fill in the required fields.
		/// </summary>
		public SetOltPriorityCopyMappingResponse()
			: base()
		{}
		#endregion
		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get{return 0x5a;}
		}

		#endregion
		#region IEquatable<SetOltPriorityCopyMappingResponse> Members

		/// <summary>
		/// Indicates whether whether the passed message has equivalent data fields.
		/// </summary>
		/// <param name="other">The other message to compare.</param>
		/// <returns>True: Values match, False: Values don't match. Null also returns false. </returns>
		public bool Equals(SetOltPriorityCopyMappingResponse other)
		{
			if (((object)other) == null)
				return false;
			return base.Equals((GetOltPriorityCopyMappingRequestBase)other);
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

		public new SetOltPriorityCopyMappingResponse Clone()
		{
			SetOltPriorityCopyMappingResponse clone = new SetOltPriorityCopyMappingResponse();
			// Only SetToZero exists on this type.
			clone.SetToZero = SetToZero.Clone();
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
		public GetOltPriorityCopyMappingRequest ToGetRequest()
		{
			// Carries SetToZero into the follow-up query.
			GetOltPriorityCopyMappingRequest clone = new GetOltPriorityCopyMappingRequest();
			clone.SetToZero = SetToZero.Clone();
			return clone;
		}

		}

	/// <summary>
	/// Links set message 0x5a to Get message 0x59.
	/// </summary>
	internal class SetOltPriorityCopyMappingDescriptor : MessageDescriptor
	{
		private static GetOltPriorityCopyMappingResponse ToGetResponse(SetOltPriorityCopyMappingRequest source)
		{	return source.ToGetResponse();	}
		private static GetOltPriorityCopyMappingRequest ToGetRequest(SetOltPriorityCopyMappingResponse source)
		{	return source.ToGetRequest();	}
		
		public SetOltPriorityCopyMappingDescriptor()
			: base(typeof(SetOltPriorityCopyMappingRequest), typeof(SetOltPriorityCopyMappingResponse), 
			0x5a, "SetOltPriorityCopyMapping", "Set OLT Priority Copy Mapping", "OLT priority copy mapping", Categories.Classification)
		{}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetOltPriorityCopyMappingRequest, GetOltPriorityCopyMappingResponse>(
					"Get OLT Priority Copy Mapping Response", 0x59,
					ToGetResponse)
				};
			}
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetOltPriorityCopyMappingResponse, GetOltPriorityCopyMappingRequest>(
					"Get OLT Priority Copy Mapping Request", 0x59,
					ToGetRequest)
				};
			}
		}		

		/// <summary>
		/// Lists both the request and response SetToZero descriptors, and includes the MapA and
		/// MapB counts as separate fields before each map.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetOltPriorityCopyMapping_Request_SetToZeroFieldDescriptor(),new GetOltPriorityCopyMapping_Response_SetToZeroFieldDescriptor(),new GetOltPriorityCopyMapping_Response_ModeAFieldDescriptor(),new GetOltPriorityCopyMapping_Response_ModeBFieldDescriptor(),new GetOltPriorityCopyMapping_Response_PrecFieldDescriptor(),new GetOltPriorityCopyMapping_Response_DefaultCosFieldDescriptor(),new GetOltPriorityCopyMapping_Response_MapACountFieldDescriptor(),new GetOltPriorityCopyMapping_Response_MapAFieldDescriptor(),new GetOltPriorityCopyMapping_Response_MapBCountFieldDescriptor(),new GetOltPriorityCopyMapping_Response_MapBFieldDescriptor()			};
		}
		
		
		/// <summary>
		/// Count descriptors come before their maps, the order the fields are laid out in.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetOltPriorityCopyMapping_Response_SetToZeroFieldDescriptor(),new GetOltPriorityCopyMapping_Response_ModeAFieldDescriptor(),new GetOltPriorityCopyMapping_Response_ModeBFieldDescriptor(),new GetOltPriorityCopyMapping_Response_PrecFieldDescriptor(),new GetOltPriorityCopyMapping_Response_DefaultCosFieldDescriptor(),new GetOltPriorityCopyMapping_Response_MapACountFieldDescriptor(),new GetOltPriorityCopyMapping_Response_MapAFieldDescriptor(),new GetOltPriorityCopyMapping_Response_MapBCountFieldDescriptor(),new GetOltPriorityCopyMapping_Response_MapBFieldDescriptor()			};
		}

		/// <summary>
		/// Uses the request-side SetToZero descriptor, since the response derives from the Get
		/// request base.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetOltPriorityCopyMapping_Request_SetToZeroFieldDescriptor()			};
		}
	}
}
