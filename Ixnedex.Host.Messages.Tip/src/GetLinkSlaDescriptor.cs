using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Structure of the generic read/write/create/delete link management request
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	internal sealed class GetLinkSlaDescriptor : MessageDescriptor {
		/// <summary>
		/// Type of the request
		/// </summary>
		public override Type RequestType {
			get { return typeof(GetLinkSlaRequest); }
		}

		/// <summary>
		/// Type of the response
		/// </summary>
		public override Type ResponseType {
			get { return typeof(GetLinkSlaResponse); }
		}

		/// <summary>
		/// Message ID for this structure
		/// </summary>
		public override ushort MessageID {
			// This ID, 0x018C, is 396 in decimal, one below the 397 used by the Set messages and
			// two below the 398 used by the Delete messages.
			get { return 0x018C; }
		}

		/// <summary>
		/// Short name of the group of this message
		/// </summary>
		public override string ShortName {
			get { return "GetLinkSla"; }
		}

		/// <summary>
		/// Long name of the group of this message
		/// </summary>
		public override string LongName {
			get { return "Get Link SLA"; }
		}

		/// <summary>
		/// Description of the group of this message
		/// </summary>
		public override string Description {
			get { return "Manage per-link SLA parameters"; }
		}

		/// <summary>
		/// Category this message belongs to
		/// </summary>
		public override ICategory Category {
			get { return Categories.SlaControl; }
		}

		/// <summary>
		/// Converters from a request to this message
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				// Reading a link's SLA can be turned into the matching Set response, since both
				// carry only the Target; the number is the ID of the message the converter
				// produces.
				return new IMessageConverter[] {
					new MessageConverter<GetLinkSlaRequest, SetLinkSlaResponse>(
						"To Set Link SLA Response", 0x018D,
						ToSetResponse),
				};
			}
		}

		/// <summary>
		/// Converters from a response to this message
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				// A Get response already holds every field a Set request needs, so a read result
				// can be edited and written straight back.
				return new IMessageConverter[] {
					new MessageConverter<GetLinkSlaResponse, SetLinkSlaRequest>(
						"To Set Link SLA Request", 0x018D,
						ToSetRequest),
				};
			}
		}

		/// <summary>
		/// Converts a request structure to a response
		/// </summary>
		/// <param name="source">The structure to create the response from</param>
		/// <returns>The created response structure</returns>
		private static SetLinkSlaResponse ToSetResponse(GetLinkSlaRequest source) {
			return source.ToSetResponse();
		}

		/// <summary>
		/// Converts a response structure to a request
		/// </summary>
		/// <param name="source">The structure to create the request from</param>
		/// <returns>The created request structure</returns>
		private static SetLinkSlaRequest ToSetRequest(GetLinkSlaResponse source) {
			return source.ToSetRequest();
		}

		/// <summary>
		/// Gets the field descriptors for this message
		/// </summary>
		/// <returns>The collection of field descriptors</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			// The Get request carries only Target; Param and Dba are listed here because they come
			// back in the response.
			return new IFieldDescriptor[] {
				new TargetIDFieldDescriptor(),
				new ParamResponseFieldDescriptor(),
				new DbaResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets the ID fields for this message
		/// </summary>
		/// <returns>The collection of ID field descriptors</returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			// Target is the only field that names the link, so it is the field a reply must echo
			// back unchanged.
			return new IFieldDescriptor[] {
				new TargetIDFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets the request field descriptors for this message
		/// </summary>
		/// <returns>The collection of request field descriptors</returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			// A read needs only the link to look up; the SLA values are not sent.
			return new IFieldDescriptor[] {
				new TargetIDFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets the response field descriptors for this message
		/// </summary>
		/// <returns>The collection of response field descriptors</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			// The response returns the link together with both parameter sets, in the same order
			// as GetAllFields.
			return new IFieldDescriptor[] {
				new TargetIDFieldDescriptor(),
				new ParamResponseFieldDescriptor(),
				new DbaResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// Target ID field
		/// </summary>
		private class TargetIDFieldDescriptor : FieldDescriptor<MacAddress> {

			/// <summary>
			/// Short string identifying the name of this field
			/// </summary>
			public override string ShortName { get { return "Target"; } }

			/// <summary>
			/// Longer string identifying the name of this field
			/// </summary>
			public override string LongName { get { return "Target"; } }

			/// <summary>
			/// Description of the usage of this field
			/// </summary>
			public override string Description { get { return "Logical link to manage"; } }

			/// <summary>
			/// Gets the value for a message
			/// </summary>
			/// <param name="parent">The parent structure</param>
			/// <returns>The value of the field for the message</returns>
			public override MacAddress GetValue(object parent) {
				// A null parent is reported as its own error before any type test is tried.
				if(parent == null) {
					throw new ArgumentNullException("parent");
				}
				// The checks run in a fixed order, but the four types are sealed and unrelated, so
				// at most one of them can match.
				if(typeof(GetLinkSlaRequest).IsAssignableFrom(parent.GetType())) {
					return ((GetLinkSlaRequest)parent).Target;
				}
				if(typeof(GetLinkSlaResponse).IsAssignableFrom(parent.GetType())) {
					return ((GetLinkSlaResponse)parent).Target;
				}
				if(typeof(SetLinkSlaRequest).IsAssignableFrom(parent.GetType())) {
					return ((SetLinkSlaRequest)parent).Target;
				}
				if(typeof(SetLinkSlaResponse).IsAssignableFrom(parent.GetType())) {
					return ((SetLinkSlaResponse)parent).Target;
				}
				// Any other message type is rejected and never returns a default value.
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Sets the value for a message
			/// </summary>
			/// <param name="parent">The parent structure</param>
			/// <param name="value">The value to set on the structure</param>
			public override void SetValue(object parent, MacAddress value) {
				if(parent == null) {
					throw new ArgumentNullException("parent");
				}
				// The assignment goes through the message's own setter, so a null value still
				// throws ArgumentNullException there.
				if(typeof(GetLinkSlaRequest).IsAssignableFrom(parent.GetType())) {
					((GetLinkSlaRequest)parent).Target = value;
					return;
				}
				if(typeof(GetLinkSlaResponse).IsAssignableFrom(parent.GetType())) {
					((GetLinkSlaResponse)parent).Target = value;
					return;
				}
				if(typeof(SetLinkSlaRequest).IsAssignableFrom(parent.GetType())) {
					((SetLinkSlaRequest)parent).Target = value;
					return;
				}
				if(typeof(SetLinkSlaResponse).IsAssignableFrom(parent.GetType())) {
					((SetLinkSlaResponse)parent).Target = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// SLA parameters field
		/// </summary>
		private class ParamResponseFieldDescriptor : FieldDescriptor<SlaQueueParams> {

			/// <summary>
			/// Short string identifying the name of this field
			/// </summary>
			public override string ShortName { get { return "Param"; } }

			/// <summary>
			/// Longer string identifying the name of this field
			/// </summary>
			public override string LongName { get { return "Param"; } }

			/// <summary>
			/// Description of the usage of this field
			/// </summary>
			public override string Description { get { return "SLA parameters"; } }

			/// <summary>
			/// Gets the value for a message
			/// </summary>
			/// <param name="parent">The parent structure</param>
			/// <returns>The value of the field for the message</returns>
			public override SlaQueueParams GetValue(object parent) {
				if(parent == null) {
					throw new ArgumentNullException("parent");
				}
				if(typeof(GetLinkSlaResponse).IsAssignableFrom(parent.GetType())) {
					return ((GetLinkSlaResponse)parent).Param;
				}
				if(typeof(SetLinkSlaRequest).IsAssignableFrom(parent.GetType())) {
					return ((SetLinkSlaRequest)parent).Param;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Sets the value for a message
			/// </summary>
			/// <param name="parent">The parent structure</param>
			/// <param name="value">The value to set on the structure</param>
			public override void SetValue(object parent, SlaQueueParams value) {
				if(parent == null) {
					throw new ArgumentNullException("parent");
				}
				// A null value is passed on to the Param setter, which throws on it.
				if(typeof(GetLinkSlaResponse).IsAssignableFrom(parent.GetType())) {
					((GetLinkSlaResponse)parent).Param = value;
					return;
				}
				if(typeof(SetLinkSlaRequest).IsAssignableFrom(parent.GetType())) {
					((SetLinkSlaRequest)parent).Param = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// DBA parameters field
		/// </summary>
		private class DbaResponseFieldDescriptor : FieldDescriptor<SlaDbaParams> {

			/// <summary>
			/// Short string identifying the name of this field
			/// </summary>
			public override string ShortName { get { return "Dba"; } }

			/// <summary>
			/// Longer string identifying the name of this field
			/// </summary>
			public override string LongName { get { return "Dba"; } }

			/// <summary>
			/// Description of the usage of this field
			/// </summary>
			public override string Description { get { return "DBA parameters"; } }

			/// <summary>
			/// Gets the value for a message
			/// </summary>
			/// <param name="parent">The parent structure</param>
			/// <returns>The value of the field for the message</returns>
			public override SlaDbaParams GetValue(object parent) {
				if(parent == null) {
					throw new ArgumentNullException("parent");
				}
				if(typeof(GetLinkSlaResponse).IsAssignableFrom(parent.GetType())) {
					return ((GetLinkSlaResponse)parent).Dba;
				}
				if(typeof(SetLinkSlaRequest).IsAssignableFrom(parent.GetType())) {
					return ((SetLinkSlaRequest)parent).Dba;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Sets the value for a message
			/// </summary>
			/// <param name="parent">The parent structure</param>
			/// <param name="value">The value to set on the structure</param>
			public override void SetValue(object parent, SlaDbaParams value) {
				if(parent == null) {
					throw new ArgumentNullException("parent");
				}
				// A null value is passed on to the Dba setter, which throws on it.
				if(typeof(GetLinkSlaResponse).IsAssignableFrom(parent.GetType())) {
					((GetLinkSlaResponse)parent).Dba = value;
					return;
				}
				if(typeof(SetLinkSlaRequest).IsAssignableFrom(parent.GetType())) {
					((SetLinkSlaRequest)parent).Dba = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
