/*
 * Describes the Get Number of Links message pair to the message framework: the base constructor
 * gets the request and response types, message ID 368 (the ID both message classes report),
 * display names and a category. Converters turn a Get request into a Set response and a Get
 * response into a Set request, using each source message's own To... method. Field descriptors
 * give typed get/set access to Port and MaxLinks, grouped into all, ID, request and response sets.
 */
using System;
using System.Collections.Generic;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// A class for maintaining a global MessageDescriptor
	/// </summary>
	/// <remarks>
	/// The MessageDescriptor maintains a structured tree of this message and its children,
	/// this can then be used for the dynamic creation of the message and a user interface
	/// <para>Link the MessageDescriptor to the an object pool and it can dynamically create instances of
	/// the message</para>
	/// </remarks>
	internal class GetNumberOfLinksDescriptor : MessageDescriptor {
		public GetNumberOfLinksDescriptor() : base(
			typeof(GetNumberOfLinksRequest),
			typeof(GetNumberOfLinksResponse),
			368,
			"GetNumberOfLinks",
			"Get Number of Links",
			"Control maximum number of OLT links",
			Categories.NetworkParams)
		 { }

		/// <summary>
		/// A new list is built on each read. Its one converter is tagged 369 and calls
		/// ToSetResponse, which copies only Port.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new List<IMessageConverter> {
					new MessageConverter<GetNumberOfLinksRequest, SetNumberOfLinksResponse>
					 ("Set Number of Links Response", 369, ToSetResponse)					
				};
			}
		}

		/// <summary>
		/// ToSetRequest copies both Port and MaxLinks, so the Set request starts from the values
		/// read back from the OLT.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new List<IMessageConverter> {
					new MessageConverter<GetNumberOfLinksResponse, SetNumberOfLinksRequest>
					 ("Set Number of Links Request", 369, ToSetRequest)					
				};
			}
		}

		#region Converters
		private static SetNumberOfLinksResponse ToSetResponse(GetNumberOfLinksRequest source) { return source.ToSetResponse(); }
		private static SetNumberOfLinksRequest ToSetRequest(GetNumberOfLinksResponse source) { return source.ToSetRequest(); }
		#endregion Converters

		#region FieldDescriptors
		public override IEnumerable<IFieldDescriptor> GetAllFields() { return new List<IFieldDescriptor> {
			new GetNumberOfLinks_IDField_PortFieldDescriptor(),
			new GetNumberOfLinks_Response_MaxLinksFieldDescriptor(),
		}; }

		/// <summary>
		/// Port is the only ID field. This matches GetNumberOfLinksRequest.SendResult, which throws
		/// when the request and response ports differ.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() { return new List<IFieldDescriptor> {
			new GetNumberOfLinks_IDField_PortFieldDescriptor(),
		}; }

		/// <summary>
		/// The request carries only Port; MaxLinks appears only in the response-side lists.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new List<IFieldDescriptor> {
			new GetNumberOfLinks_IDField_PortFieldDescriptor(),
		}; }

		public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new List<IFieldDescriptor> {
			new GetNumberOfLinks_IDField_PortFieldDescriptor(),
			new GetNumberOfLinks_Response_MaxLinksFieldDescriptor(),
		}; }
		#endregion FieldDescriptors
	}

	#region FieldDescriptors
	/// <summary>
	/// Port exists on both the request and response bases, so this descriptor needs a get/set pair
	/// for each parent type. The parent's static type picks the overload.
	/// </summary>
	internal class GetNumberOfLinks_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel,
	 GetNumberOfLinksRequestBase, GetNumberOfLinksResponseBase> {
		public GetNumberOfLinks_IDField_PortFieldDescriptor() : base("Port", "Port", "OLT EPON port to control") { }

		public override PortLabel GetValue(GetNumberOfLinksRequestBase parent) { return parent.Port; }
		public override void SetValue(GetNumberOfLinksRequestBase parent, PortLabel value) { parent.Port = value; }

		public override PortLabel GetValue(GetNumberOfLinksResponseBase parent) { return parent.Port; }
		public override void SetValue(GetNumberOfLinksResponseBase parent, PortLabel value) { parent.Port = value; }
	}

	/// <summary>
	/// Bound only to the response base, because the request has no MaxLinks field.
	/// </summary>
	internal class GetNumberOfLinks_Response_MaxLinksFieldDescriptor : FieldDescriptor<UInt16, GetNumberOfLinksResponseBase> {
		public GetNumberOfLinks_Response_MaxLinksFieldDescriptor() : base(
		 "MaxLinks", "Max Links", "Maximum number of links OLT will allow") { }

		public override UInt16 GetValue(GetNumberOfLinksResponseBase parent) { return parent.MaxLinks; }
		public override void SetValue(GetNumberOfLinksResponseBase parent, UInt16 value) { parent.MaxLinks = value; }
	}
	#endregion FieldDescriptors
}
