using System;
using System.IO;
using System.Collections.Generic;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	// =====
	// GetOnuPortEgressShapingRequest
	// =====
	#region GetOnuPortEgressShapingRequest Class

	/// <summary>
	/// This class allows individual GetOnuPortEgressShapingRequest messages to be created, sent, and processed.
	/// </summary>
	public sealed class GetOnuPortEgressShapingRequest : PackableBase, IEquatable<GetOnuPortEgressShapingRequest>, IMessageRequest
	{
		/// <summary>
		/// Never null: the constructor seeds it and the Target setter rejects null, so Pack, Equals
		/// and Clone can dereference it without checks.
		/// </summary>
		private TaggedLabelBase target;

		/// <summary>
		/// Default instance constructor for the GetOnuPortEgressShapingRequest class.
		/// </summary>
		public GetOnuPortEgressShapingRequest()
		{
			// A TaggedLabelUnknown placeholder keeps Target non-null before a caller or Unpack
			// supplies the real label.
			target = new TaggedLabelUnknown();
		}

		/// <summary>
		/// Initializer-type instance constructor for the GetOnuPortEgressShapingRequest class.
		/// </summary>
		/// <param name="target">Value to initializethe Target property with.</param>
		public GetOnuPortEgressShapingRequest(TaggedLabelBase target) : this()
		{
			// Assigned through the property so a null argument throws ArgumentNullException
			// instead of leaving the field null.
			Target = target;
		}

		/// <summary>
		/// The Target field.
		/// </summary>
		public TaggedLabelBase Target
		{
			get { return target; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				target = value;
			}
		}

		/// <summary>
		/// The MessageID field of the request.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			// Explicit interface implementation: the ID is reachable only through IMessagePart,
			// and must equal the descriptor's 201 and the response's 201.
			get { return 201; }
		}


		/// <summary>
		/// Sends this message using the provided OltCommunication object, blocks until
		/// either the operation completes or times out (based on the default timeout
		/// for the OltCommunication object).
		/// </summary>
		/// <param name="olt">The OltCommunication object to use to communicate with the OLT.</param>
		/// <returns>A SendResult object containing information about the result of the operation.</returns>
		public SendResult Send(OltCommunication olt)
		{
			// A fresh empty response is handed in for the reply to be unpacked into; the
			// SendResult constructor then checks that its Target matches this request.
			return new SendResult(olt.Send(this, new GetOnuPortEgressShapingResponse()));
		}

		/// <summary>
		/// Sends this message using the provided OltCommunication object, blocks until
		/// either the operation completes or times out (based on the provided timeout parameter).
		/// </summary>
		/// <param name="olt">The OltCommunication object to use to communicate with the OLT.</param>
		/// <param name="timeout">The timeout to use when waiting for completion of the operation.</param>
		/// <returns>A SendResult object containing information about the result of the operation.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOnuPortEgressShapingResponse(), timeout));
		}

		/// <summary>
		/// Sends this message using the provided OltCommunication object, blocks until
		/// either the operation completes or times out (based on the provided timeout parameter).
		/// </summary>
		/// <param name="olt">The OltCommunication object to use to communicate with the OLT.</param>
		/// <param name="timeoutMs">The timeout to use when waiting for completion of the operation, in milliseconds.</param>
		/// <returns>A SendResult object containing information about the result of the operation.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOnuPortEgressShapingResponse(), timeoutMs));
		}

		/// <summary>
		/// Checks equality of the GetOnuPortEgressShapingRequest's property values.
		/// </summary>
		/// <param name="other">the GetOnuPortEgressShapingRequest to compare this one to.</param>
		/// <returns>True if the property values of the two are equal, false otherwise.</returns>
		public bool Equals(GetOnuPortEgressShapingRequest other)
		{
			if (other == null)
			{
				return false;
			}
            
			// Only Target is compared because it is the request's only field; a null other returns
			// false rather than throwing.
			return Target.Equals(other.Target);
		}

		/// <summary>
		/// Packs the GetOnuPortEgressShapingRequest's fields in the correct order.
		/// </summary>
		/// <param name="writer">The BinaryWriter to pack out with.</param>
		public override void Pack(BinaryWriter writer)
		{
			// The wire body is just the tagged label, so GetByteLength below must stay the sum of
			// exactly the fields packed here.
			Target.Pack(writer);
		}

		/// <summary>
		/// Unpack the GetOnuPortEgressShapingRequest's fields in the correct order.
		/// </summary>
		/// <param name="reader">The BinaryReader to unpack from.</param>
		public override void Unpack(BinaryReader reader)
		{
			// StaticUnpack builds the label from the stream, so the concrete TaggedLabelBase
			// subtype is decided by the bytes read, not by the current Target; the setter still
			// rejects a null result.
			Target = TaggedLabelBase.StaticUnpack(reader);
		}

		/// <summary>
		/// Returns the byte length of the GetOnuPortEgressShapingRequest.
		/// </summary>
		/// <returns>int representing the length in bytes of the GetOnuPortEgressShapingRequest.</returns>
		public int GetByteLength()
		{
			int length = 0;
			length += Target.GetByteLength();
			return length;
		}

		/// <summary>
		/// Returns a new GetOnuPortEgressShapingRequest instance that is a deep copy of the instance.
		/// </summary>
		/// <returns>A new GetOnuPortEgressShapingRequest that is a deep copy of the instance.</returns>
		public GetOnuPortEgressShapingRequest Clone()
		{
			GetOnuPortEgressShapingRequest instance = new GetOnuPortEgressShapingRequest();
			// Target is cloned rather than shared so editing the copy's label leaves this request
			// unchanged.
			instance.Target = (TaggedLabelBase)Target.Clone();
			return instance;
		}
	
		object ICloneable.Clone()
		{
			return Clone();
		}
	
		/// <summary>
		/// Creates a SetOnuPortEgressShapingResponse message with identical values to the GetOnuPortEgressShapingRequest.
		/// </summary>
		/// <returns>An instance of SetOnuPortEgressShapingResponse with identical values to the GetOnuPortEgressShapingRequest.</returns>	
		public SetOnuPortEgressShapingResponse ToSetResponse()
		{
			SetOnuPortEgressShapingResponse output = new SetOnuPortEgressShapingResponse();
			// A Get request becomes a Set response by copying only the ID field; the response has
			// no shaping parameters to fill in.
			output.Target = (TaggedLabelBase)Target.Clone();
			return output;
		}

		#region SendResult Class

		/// <summary>
		/// Provides a strongly typed SendResult instance for use when sending a GetOnuPortEgressShapingRequest message.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result) 
			{
				// On a successful send the reply must name the same Target as the request,
				// otherwise IDFieldMismatchException is thrown; failed sends skip the check, so a
				// failed reply's Target is never compared.
				if ((base.IsSuccess) && (!this.Request.Target.Equals(this.Response.Target))) { throw new IDFieldMismatchException(String.Format( "ID field mismatch! Target value was {0}, is now {1}" , this.Request.Target, this.Response.Target)); }
			}

			/// <summary>
			/// Returns a strongly typed Request message.
			/// </summary>
			public new GetOnuPortEgressShapingRequest Request
			{
				get { return (GetOnuPortEgressShapingRequest)base.Request; }
			}
	
			/// <summary>
			/// Returns a strongly typed Response message.
			/// </summary>
			public new GetOnuPortEgressShapingResponse Response
			{
				get { return (GetOnuPortEgressShapingResponse)base.Response; }
			}
		}

		#endregion SendResult Class
	}
	#endregion GetOnuPortEgressShapingRequest Class

	// =====
	// GetOnuPortEgressShapingResponse
	// =====
	#region GetOnuPortEgressShapingResponse Class

	/// <summary>
	/// This class allows individual GetOnuPortEgressShapingResponse messages to be created, sent, and processed.
	/// </summary>
	public sealed class GetOnuPortEgressShapingResponse : PackableBase, IEquatable<GetOnuPortEgressShapingResponse>, IMessageResponse
	{
		private TaggedLabelBase target;
		/// <summary>
		/// Like target, never null: seeded in the constructor and guarded by the Param setter.
		/// </summary>
		private OnuEgressShapingParams param;

		/// <summary>
		/// Default instance constructor for the GetOnuPortEgressShapingResponse class.
		/// </summary>
		public GetOnuPortEgressShapingResponse()
		{
			target = new TaggedLabelUnknown();
			param = new OnuEgressShapingParams();
		}

		/// <summary>
		/// The Target field.
		/// </summary>
		public TaggedLabelBase Target
		{
			get { return target; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				target = value;
			}
		}

		/// <summary>
		/// The Param field.
		/// </summary>
		public OnuEgressShapingParams Param
		{
			get { return param; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				param = value;
			}
		}

		/// <summary>
		/// The MessageID field of the response.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get { return 201; }
		}


		/// <summary>
		/// Checks equality of the GetOnuPortEgressShapingResponse's property values.
		/// </summary>
		/// <param name="other">the GetOnuPortEgressShapingResponse to compare this one to.</param>
		/// <returns>True if the property values of the two are equal, false otherwise.</returns>
		public bool Equals(GetOnuPortEgressShapingResponse other)
		{
			if (other == null)
			{
				return false;
			}
            
			// Both the ID and the shaping body must match for two responses to be equal.
			return Target.Equals(other.Target) && Param.Equals(other.Param);
		}

		/// <summary>
		/// Packs the GetOnuPortEgressShapingResponse's fields in the correct order.
		/// </summary>
		/// <param name="writer">The BinaryWriter to pack out with.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Order matters: Target is written before Param and Unpack reads them back in the same
			// order, so swapping either side misaligns the stream.
			Target.Pack(writer);
			Param.Pack(writer);
		}

		/// <summary>
		/// Unpack the GetOnuPortEgressShapingResponse's fields in the correct order.
		/// </summary>
		/// <param name="reader">The BinaryReader to unpack from.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Target is replaced by a newly built label, while Param is unpacked into the existing
			// instance; a caller holding the old Param reference sees its contents change.
			Target = TaggedLabelBase.StaticUnpack(reader);
			Param.Unpack(reader);
		}

		/// <summary>
		/// Returns the byte length of the GetOnuPortEgressShapingResponse.
		/// </summary>
		/// <returns>int representing the length in bytes of the GetOnuPortEgressShapingResponse.</returns>
		public int GetByteLength()
		{
			int length = 0;
			length += Target.GetByteLength();
			length += Param.GetByteLength();
			return length;
		}

		/// <summary>
		/// Returns a new GetOnuPortEgressShapingResponse instance that is a deep copy of the instance.
		/// </summary>
		/// <returns>A new GetOnuPortEgressShapingResponse that is a deep copy of the instance.</returns>
		public GetOnuPortEgressShapingResponse Clone()
		{
			GetOnuPortEgressShapingResponse instance = new GetOnuPortEgressShapingResponse();
			instance.Target = (TaggedLabelBase)Target.Clone();
			// Param.Clone is used as returned, with no cast, and the result goes through the
			// setter.
			instance.Param = Param.Clone();
			return instance;
		}
	
		object ICloneable.Clone()
		{
			return Clone();
		}
	
		/// <summary>
		/// Creates a SetOnuPortEgressShapingRequest message with identical values to the GetOnuPortEgressShapingResponse.
		/// </summary>
		/// <returns>An instance of SetOnuPortEgressShapingRequest with identical values to the GetOnuPortEgressShapingResponse.</returns>	
		public SetOnuPortEgressShapingRequest ToSetRequest()
		{
			// A Get response converts into a Set request carrying the same Target and Param, so a
			// read result can be sent straight back as a write.
			SetOnuPortEgressShapingRequest output = new SetOnuPortEgressShapingRequest();
			output.Target = (TaggedLabelBase)Target.Clone();
			output.Param = Param.Clone();
			return output;
		}
	}
	#endregion GetOnuPortEgressShapingResponse Class

	// =====
	// GetOnuPortEgressShapingDescriptor
	// =====
	#region GetOnuPortEgressShapingDescriptor Class

	/// <summary>
	/// This class exists to provide information about the GetOnuPortEgressShaping message.
	/// It also provides a factory function for creating GetOnuPortEgressShapingRequest messages, and converter required for sending
	/// and receiving server messages.
	/// </summary>
	internal sealed class GetOnuPortEgressShapingDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The type of IMessageRequest for this descriptor. Used for input validation.
		/// </summary>
		public override Type RequestType
		{
			get { return typeof(GetOnuPortEgressShapingRequest); }
		}

		/// <summary>
		/// The type of IMessageResponse for this descriptor. Used for input validation.
		/// </summary>
		public override Type ResponseType
		{
			get { return typeof(GetOnuPortEgressShapingResponse); }
		}

		/// <summary>
		/// Returns the MessageID that identifies this message.
		/// </summary>
		public override UInt16 MessageID
		{
			get { return 201; }
		}

		/// <summary>
		/// Brief name for this message, suitable for displaying to user
		/// when identifying specific instances of it.
		/// </summary>
		public override string ShortName
		{
			get { return "GetOnuPortEgressShaping"; }
		}

		/// <summary>
		/// Longer name for the message, suitable for displaying to users
		/// in a way that allows them to get detailed information on what
		/// the message does.
		/// </summary>
		public override string LongName
		{
			get { return "Get ONU Port Egress Shaping"; }
		}

		/// <summary>
		/// A description of what the message does, suitable for displaying
		/// to users.
		/// </summary>
		public override string Description
		{
			get { return "Manage ONU (switch) port/link egress shaping"; }
		}

		/// <summary>
		/// An ICategory instance that represents the category for this message.
		/// </summary>
		public override ICategory Category
		{
			get { return Ixnedex.Host.Messages.Tip.Categories.SwitchProvisioning; }
		}

		/// <summary>
		/// Returns all of the IMessageConverter instances that can be used to convert
		/// this request into messages of other types.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// 202 is the MessageID of the Set counterpart, not this descriptor's 201; this
				// converter turns a Get request into a Set response.
				return new IMessageConverter[] { new MessageConverter<GetOnuPortEgressShapingRequest, SetOnuPortEgressShapingResponse>("To Set ONU Port Egress Shaping Response", 202, ToSetResponse) };
			}
		}

		/// <summary>
		/// Returns all of the IMessageConverter instances that can be used to convert
		/// this response request into messages of other types.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] { new MessageConverter<GetOnuPortEgressShapingResponse, SetOnuPortEgressShapingRequest>("To Set ONU Port Egress Shaping Request", 202, ToSetRequest) };
			}
		}

		/// <summary>
		/// Function to convert a GetOnuPortEgressShapingRequest to a SetOnuPortEgressShapingResponse.
		/// </summary>
		private static SetOnuPortEgressShapingResponse ToSetResponse(GetOnuPortEgressShapingRequest source)
		{
			return source.ToSetResponse();
		}
		
		/// <summary>
		/// Function to convert a GetOnuPortEgressShapingResponse to a SetOnuPortEgressShapingRequest.
		/// </summary>
		private static SetOnuPortEgressShapingRequest ToSetRequest(GetOnuPortEgressShapingResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// Returns descriptors for all fields that can be managed with this message.
		/// </summary>
		/// <returns>An enumerator containing all of the descriptors.</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The ID field is listed first, then the shaping body; Param is valid only on the Get
			// response and Set request.
			return new IFieldDescriptor[] { new TargetIDFieldDescriptor() , new ParamResponseFieldDescriptor() };
		}
			

		/// <summary>
		/// Returns descriptors for all message ID fields.
		/// </summary>
		/// <returns>An enumerator containing all of the descriptors.</returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] { new TargetIDFieldDescriptor() };
		}

		/// <summary>
		/// Returns descriptors for all message fields used in a getrequest message.
		/// </summary>
		/// <returns>An enumerator containing all of the descriptors.</returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// A Get request carries only the Target, while the response list below adds Param.
			return new IFieldDescriptor[] { new TargetIDFieldDescriptor() };
		}

		/// <summary>
		/// Returns descriptors for all message fields used in a getresponse message.
		/// </summary>
		/// <returns>An enumerator containing all of the descriptors.</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] { new TargetIDFieldDescriptor() , new ParamResponseFieldDescriptor() };
		}


		// Internal class definitions to handle each field as required.
		private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
		{
			public override string ShortName
			{
				get { return "Target"; }
			}

			public override string LongName
			{
				get { return "Target"; }
			}

			public override string Description
			{
				get { return "ONU port/link to manage"; }
			}

			
			public override TaggedLabelBase GetValue(object parent)
			{
				// A null parent throws before the type checks; the later null tests are then
				// always true.
				if (parent == null) { throw new ArgumentNullException("parent"); };
				// Target is shared by all four Get/Set request/response types; any other type ends
				// in ArgumentException.
				if ((parent != null) && typeof(GetOnuPortEgressShapingRequest).IsAssignableFrom(parent.GetType())) { return ((GetOnuPortEgressShapingRequest)parent).Target; }
				if ((parent != null) && typeof(GetOnuPortEgressShapingResponse).IsAssignableFrom(parent.GetType())) { return ((GetOnuPortEgressShapingResponse)parent).Target; }
				if ((parent != null) && typeof(SetOnuPortEgressShapingRequest).IsAssignableFrom(parent.GetType())) { return ((SetOnuPortEgressShapingRequest)parent).Target; }
				if ((parent != null) && typeof(SetOnuPortEgressShapingResponse).IsAssignableFrom(parent.GetType())) { return ((SetOnuPortEgressShapingResponse)parent).Target; }
				throw new ArgumentException("parent was not of correct type for this field");
			}


			/// <summary>
			/// Assignments go through each message's Target setter, so a null value throws
			/// ArgumentNullException there.
			/// </summary>
			public override void SetValue(object parent, TaggedLabelBase value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if ((parent != null) && typeof(GetOnuPortEgressShapingRequest).IsAssignableFrom(parent.GetType())) { ((GetOnuPortEgressShapingRequest)parent).Target = value; return; }
				if ((parent != null) && typeof(GetOnuPortEgressShapingResponse).IsAssignableFrom(parent.GetType())) { ((GetOnuPortEgressShapingResponse)parent).Target = value; return; }
				if ((parent != null) && typeof(SetOnuPortEgressShapingRequest).IsAssignableFrom(parent.GetType())) { ((SetOnuPortEgressShapingRequest)parent).Target = value; return; }
				if ((parent != null) && typeof(SetOnuPortEgressShapingResponse).IsAssignableFrom(parent.GetType())) { ((SetOnuPortEgressShapingResponse)parent).Target = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class ParamResponseFieldDescriptor : FieldDescriptor<OnuEgressShapingParams>
		{
			public override string ShortName
			{
				get { return "Param"; }
			}

			public override string LongName
			{
				get { return "Param"; }
			}

			public override string Description
			{
				get { return "Shaping parameters body"; }
			}

			
			/// <summary>
			/// Only the Get response and Set request carry Param; the Get request and Set response
			/// reach the ArgumentException.
			/// </summary>
			public override OnuEgressShapingParams GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); };
				if ((parent != null) && typeof(GetOnuPortEgressShapingResponse).IsAssignableFrom(parent.GetType())) { return ((GetOnuPortEgressShapingResponse)parent).Param; }
				if ((parent != null) && typeof(SetOnuPortEgressShapingRequest).IsAssignableFrom(parent.GetType())) { return ((SetOnuPortEgressShapingRequest)parent).Param; }
				throw new ArgumentException("parent was not of correct type for this field");
			}


			public override void SetValue(object parent, OnuEgressShapingParams value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if ((parent != null) && typeof(GetOnuPortEgressShapingResponse).IsAssignableFrom(parent.GetType())) { ((GetOnuPortEgressShapingResponse)parent).Param = value; return; }
				if ((parent != null) && typeof(SetOnuPortEgressShapingRequest).IsAssignableFrom(parent.GetType())) { ((SetOnuPortEgressShapingRequest)parent).Param = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}

	#endregion GetOnuPortEgressShapingDescriptor Class
}
