using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	// =====
	// SetOnuPort8021pCosTranslationDescriptor
	// =====
	#region SetOnuPort8021pCosTranslationDescriptor Class

	/// <summary>
	/// This class exists to provide information about the SetOnuPort8021pCosTranslation message.
	/// It also provides a factory function for creating SetOnuPort8021pCosTranslationRequest messages, and converter required for sending
	/// and receiving server messages.
	/// </summary>
	internal sealed class SetOnuPort8021pCosTranslationDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The type of IMessageRequest for this descriptor. Used for input validation.
		/// </summary>
		public override Type RequestType
		{
			get { return typeof(SetOnuPort8021pCosTranslationRequest); }
		}

		/// <summary>
		/// The type of IMessageResponse for this descriptor. Used for input validation.
		/// </summary>
		public override Type ResponseType
		{
			get { return typeof(SetOnuPort8021pCosTranslationResponse); }
		}

		/// <summary>
		/// Returns the MessageID that identifies this message.
		/// </summary>
		public override UInt16 MessageID
		{
			get { return 200; }
		}

		/// <summary>
		/// Brief name for this message, suitable for displaying to user
		/// when identifying specific instances of it.
		/// </summary>
		public override string ShortName
		{
			get { return "SetOnuPort8021pCosTranslation"; }
		}

		/// <summary>
		/// Longer name for the message, suitable for displaying to users
		/// in a way that allows them to get detailed information on what
		/// the message does.
		/// </summary>
		public override string LongName
		{
			get { return "Set ONU Port 802.1p CoS Translation"; }
		}

		/// <summary>
		/// A description of what the message does, suitable for displaying
		/// to users.
		/// </summary>
		public override string Description
		{
			get { return "Manage ONU port 802.1p CoS Translation"; }
		}

		/// <summary>
		/// An ICategory instance that represents the category for this message.
		/// </summary>
		public override ICategory Category
		{
			get { return Ixnedex.Host.Messages.Tip.Categories.PortManagement; }
		}

		/// <summary>
		/// Returns all of the IMessageConverter instances that can be used to convert
		/// this request into messages of other types.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// The 199 passed here is the MessageID of the Get counterpart that the converted
				// message belongs to, while this descriptor itself answers to 200; the two must
				// stay paired with the Get descriptor's own ID.
				return new IMessageConverter[] { new MessageConverter<SetOnuPort8021pCosTranslationRequest, GetOnuPort8021pCosTranslationResponse>("To Get ONU Port 802.1p CoS Translation Response", 199, ToGetResponse) };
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
				// Same pairing as the request converter: a Set response becomes a Get request, so
				// the converter carries the Get message's ID 199 rather than this descriptor's
				// 200.
				return new IMessageConverter[] { new MessageConverter<SetOnuPort8021pCosTranslationResponse, GetOnuPort8021pCosTranslationRequest>("To Get ONU Port 802.1p CoS Translation Request", 199, ToGetRequest) };
			}
		}

		/// <summary>
		/// Function to convert a SetOnuPort8021pCosTranslationRequest to a GetOnuPort8021pCosTranslationResponse.
		/// </summary>
		private static GetOnuPort8021pCosTranslationResponse ToGetResponse(SetOnuPort8021pCosTranslationRequest source)
		{
			return source.ToGetResponse();
		}
		
		/// <summary>
		/// Function to convert a SetOnuPort8021pCosTranslationResponse to a GetOnuPort8021pCosTranslationRequest.
		/// </summary>
		private static GetOnuPort8021pCosTranslationRequest ToGetRequest(SetOnuPort8021pCosTranslationResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// Returns descriptors for all fields that can be managed with this message.
		/// </summary>
		/// <returns>An enumerator containing all of the descriptors.</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The field list mixes the ID field with the response-side fields; the order here is
			// the order in which tools show the fields, and each descriptor must handle every
			// message type it is later asked about or it throws ArgumentException.
			return new IFieldDescriptor[] { new OnuPortIDFieldDescriptor(), new ReservedResponseFieldDescriptor(), new TablesCountResponseFieldDescriptor(), new TablesResponseFieldDescriptor() };
		}
			

		/// <summary>
		/// Returns descriptors for all message ID fields.
		/// </summary>
		/// <returns>An enumerator containing all of the descriptors.</returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] { new OnuPortIDFieldDescriptor() };
		}

		/// <summary>
		/// Returns descriptors for all message fields used in a getrequest message.
		/// </summary>
		/// <returns>An enumerator containing all of the descriptors.</returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The request field list includes the Reserved, TablesCount and Tables fields, while
			// the response list below carries only the port, so the Set request, not the response,
			// carries the mapping tables.
			return new IFieldDescriptor[] { new OnuPortIDFieldDescriptor(), new ReservedResponseFieldDescriptor(), new TablesCountResponseFieldDescriptor(), new TablesResponseFieldDescriptor() };
		}

		/// <summary>
		/// Returns descriptors for all message fields used in a getresponse message.
		/// </summary>
		/// <returns>An enumerator containing all of the descriptors.</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// Only the port is listed, matching the Set response, which the field descriptors
			// below treat as carrying OnuPort alone.
			return new IFieldDescriptor[] { new OnuPortIDFieldDescriptor() };
		}


		// Internal class definitions to handle each field as required.
		private class OnuPortIDFieldDescriptor : FieldDescriptor<PortLabel>
		{
			public override string ShortName
			{
				get { return "OnuPort"; }
			}

			public override string LongName
			{
				get { return "ONU Port"; }
			}

			public override string Description
			{
				get { return "ONU port to manage"; }
			}

			
			public override PortLabel GetValue(object parent)
			{
				// A null parent is rejected first so the type checks below can assume an instance;
				// the repeated null tests after it are then always true.
				if (parent == null) { throw new ArgumentNullException("parent"); };
				// The port is shared by all four Get/Set request/response types, so each is tried
				// in turn; the first assignable type wins and anything else falls through to the
				// ArgumentException.
				if ((parent != null) && typeof(GetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())) { return ((GetOnuPort8021pCosTranslationRequest)parent).OnuPort; }
				if ((parent != null) && typeof(GetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())) { return ((GetOnuPort8021pCosTranslationResponse)parent).OnuPort; }
				if ((parent != null) && typeof(SetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())) { return ((SetOnuPort8021pCosTranslationRequest)parent).OnuPort; }
				if ((parent != null) && typeof(SetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())) { return ((SetOnuPort8021pCosTranslationResponse)parent).OnuPort; }
				throw new ArgumentException("parent was not of correct type for this field");
			}


			public override void SetValue(object parent, PortLabel value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if ((parent != null) && typeof(GetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())) { ((GetOnuPort8021pCosTranslationRequest)parent).OnuPort = value; return; }
				if ((parent != null) && typeof(GetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())) { ((GetOnuPort8021pCosTranslationResponse)parent).OnuPort = value; return; }
				if ((parent != null) && typeof(SetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())) { ((SetOnuPort8021pCosTranslationRequest)parent).OnuPort = value; return; }
				if ((parent != null) && typeof(SetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())) { ((SetOnuPort8021pCosTranslationResponse)parent).OnuPort = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Reserved exists only on the Get response and Set request, the two messages that carry
		/// the table body, so the other two types throw here.
		/// </summary>
		private class ReservedResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get { return "Reserved"; }
			}

			public override string LongName
			{
				get { return "Reserved"; }
			}

			public override string Description
			{
				get { return "Reserved field -- do not set"; }
			}

			
			public override byte GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); };
				if ((parent != null) && typeof(GetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())) { return ((GetOnuPort8021pCosTranslationResponse)parent).Reserved; }
				if ((parent != null) && typeof(SetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())) { return ((SetOnuPort8021pCosTranslationRequest)parent).Reserved; }
				throw new ArgumentException("parent was not of correct type for this field");
			}


			public override void SetValue(object parent, byte value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if ((parent != null) && typeof(GetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())) { ((GetOnuPort8021pCosTranslationResponse)parent).Reserved = value; return; }
				if ((parent != null) && typeof(SetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())) { ((SetOnuPort8021pCosTranslationRequest)parent).Reserved = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// TablesCount is read-only (CanSetValue is false and no SetValue override exists); the
		/// count is taken from the message rather than edited, so it cannot be set out of step with
		/// Tables.
		/// </summary>
		private class TablesCountResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get { return "TablesCount"; }
			}

			public override string LongName
			{
				get { return "Tables Count"; }
			}

			public override string Description
			{
				get { return "Number of elements in Tables"; }
			}

			
			public override bool CanSetValue
			{
				get { return false; }
			}


			public override byte GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); };
				if ((parent != null) && typeof(GetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())) { return ((GetOnuPort8021pCosTranslationResponse)parent).TablesCount; }
				if ((parent != null) && typeof(SetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())) { return ((SetOnuPort8021pCosTranslationRequest)parent).TablesCount; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class TablesResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuPortCosTable>>
		{
			public override string ShortName
			{
				get { return "Tables"; }
			}

			public override string LongName
			{
				get { return "Tables"; }
			}

			public override string Description
			{
				get { return "Priority mapping tables"; }
			}

			
			/// <summary>
			/// The list info gives TablesCount as the list's count field and passes null for the
			/// other three arguments.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<OnuPortCosTable>(null, null, new TablesCountResponseFieldDescriptor(), null);
			}

			public override BoundedList<OnuPortCosTable> GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); };
				if ((parent != null) && typeof(GetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())) { return ((GetOnuPort8021pCosTranslationResponse)parent).Tables; }
				if ((parent != null) && typeof(SetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())) { return ((SetOnuPort8021pCosTranslationRequest)parent).Tables; }
				throw new ArgumentException("parent was not of correct type for this field");
			}


			public override void SetValue(object parent, BoundedList<OnuPortCosTable> value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if ((parent != null) && typeof(GetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())) { ((GetOnuPort8021pCosTranslationResponse)parent).Tables = value; return; }
				if ((parent != null) && typeof(SetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())) { ((SetOnuPort8021pCosTranslationRequest)parent).Tables = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}

	#endregion SetOnuPort8021pCosTranslationDescriptor Class
}
