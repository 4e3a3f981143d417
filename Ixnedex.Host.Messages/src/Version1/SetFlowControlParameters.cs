/*
 * Defines the reply type and the descriptor for message 15, the set operation for flow control
 * parameters. The response class adds no fields of its own: packing, unpacking, length and
 * equality all go through its base class. The descriptor registers message 15 with its request and
 * response types and adds converters that turn the set request into a get response and the set
 * response into a get request, both tagged with message ID 0x0E. It also lists the three flow
 * control fields, reusing the get response's field descriptors.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	public class SetFlowControlParametersResponse : GetFlowControlParametersRequestBase, IMessageResponse
	{
		#region Constructors
		/// <summary>
		/// Initializes an instance of SetFlowControlParametersResponse.
		/// </summary>
		public SetFlowControlParametersResponse() : base() { }
		#endregion

		#region IMessagePart Implementation
		/// <summary>
		/// Matches the 15 passed to the descriptor, so requests and responses of this message are
		/// paired by the same ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 15; } }
		#endregion

		#region IEquatable<T> Implementation
		public bool Equals(SetFlowControlParametersResponse other)
		{
			// The cast to object makes this a reference null test, so any overloaded == operator
			// is not invoked.
			if ((object)other == null)
			{
				return false;
			}
			return base.Equals(other);
		}
		#endregion

		#region IPackable Implementation
		/// <summary>
		/// Packs the given object into the writer using the message structure.
		/// </summary>
		/// <param name="writer">The writer to write the message to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Only the base class writes bytes; any field added here must also be counted in
			// GetByteLength and read in Unpack, in the same order.
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the object from the reader according to the message structure.
		/// </summary>
		/// <param name="reader">The reader to read the message from.</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the byte length which this implementation would be packed as.
		/// </summary>
		/// <returns>Length in bytes.</returns>
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}
		#endregion

		#region ICloneable Implementation
		/// <summary>
		/// Clones the message.
		/// </summary>
		/// <returns>The cloned message.</returns>
		public SetFlowControlParametersResponse Clone()
		{
			SetFlowControlParametersResponse message = new SetFlowControlParametersResponse();
			return message;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Data Manipulation
		/// <summary>
		/// The new get request is built from nothing in this response, so converting a set reply
		/// gives a bare get request.
		/// </summary>
		public GetFlowControlParametersRequest ToGetRequest()
		{
			GetFlowControlParametersRequest newInst = new GetFlowControlParametersRequest();
			return newInst;
		}
		#endregion
	}

	class SetFlowControlParametersDescriptor : MessageDescriptor
	{
		public SetFlowControlParametersDescriptor()
			: base(typeof(SetFlowControlParametersRequest), typeof(SetFlowControlParametersResponse), 15, "SetFlowControlParameters", "Set Flow Control Parameters", "Manage OLT flow control parameters", Categories.PortManagement)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Target ID 0x0E is 14, the get message. The conversion itself is done by the
				// request's ToGetResponse.
				return new IMessageConverter[]
				{
					new MessageConverter<SetFlowControlParametersRequest, GetFlowControlParametersResponse>("Get Flow Control Parameters Response", (ushort)0x0E, new MessagePartConverter<SetFlowControlParametersRequest, GetFlowControlParametersResponse>(ToGetResponse))
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetFlowControlParametersResponse, GetFlowControlParametersRequest>("Get Flow Control Parameters Request", (ushort)0x0E, new MessagePartConverter<SetFlowControlParametersResponse, GetFlowControlParametersRequest>(ToGetRequest))
				};
			}
		}

		/// <summary>
		/// Static wrappers let these methods be passed as MessagePartConverter delegates.
		/// </summary>
		private static GetFlowControlParametersResponse ToGetResponse(SetFlowControlParametersRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetFlowControlParametersRequest ToGetRequest(SetFlowControlParametersResponse source)
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]  {
				new GetFlowControlParameters_Response_QueueSizeFieldDescriptor()
			, new GetFlowControlParameters_Response_HighWmFieldDescriptor()
			, new GetFlowControlParameters_Response_LowLmFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// Same three descriptors as GetAllFields, so every field here is also a request field.
			return new IFieldDescriptor[]  {
				new GetFlowControlParameters_Response_QueueSizeFieldDescriptor()
			, new GetFlowControlParameters_Response_HighWmFieldDescriptor()
			, new GetFlowControlParameters_Response_LowLmFieldDescriptor()
			};
		}
	}
}
