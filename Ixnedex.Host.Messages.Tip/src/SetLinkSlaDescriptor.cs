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
	internal sealed class SetLinkSlaDescriptor : MessageDescriptor {
		/// <summary>
		/// Type of the request
		/// </summary>
		public override Type RequestType {
			get { return typeof(SetLinkSlaRequest); }
		}

		/// <summary>
		/// Type of the response
		/// </summary>
		public override Type ResponseType {
			get { return typeof(SetLinkSlaResponse); }
		}

		/// <summary>
		/// Message ID for this structure
		/// </summary>
		public override ushort MessageID {
			// 0x018D is 397, the same ID the Set request and response report through IMessagePart.
			get { return 0x018D; }
		}

		/// <summary>
		/// Short name of the group of this message
		/// </summary>
		public override string ShortName {
			get { return "SetLinkSla"; }
		}

		/// <summary>
		/// Long name of the group of this message
		/// </summary>
		public override string LongName {
			get { return "Set Link SLA"; }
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
				// A Set request already holds every field of a Get response, so the values being
				// written can be shown as a read result.
				return new IMessageConverter[] {
					new MessageConverter<SetLinkSlaRequest, GetLinkSlaResponse>(
						"To Get Link SLA Response", 0x018C,
						ToGetResponse),
				};
			}
		}

		/// <summary>
		/// Converters from a response to this message
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				// A Set acknowledgement carries only Target, which is all a Get request needs.
				return new IMessageConverter[] {
					new MessageConverter<SetLinkSlaResponse, GetLinkSlaRequest>(
						"To Get Link SLA Request", 0x018C,
						ToGetRequest),
				};
			}
		}

		/// <summary>
		/// Converts a request structure to a response
		/// </summary>
		/// <param name="source">The structure to create the response from</param>
		/// <returns>The created response structure</returns>
		private static GetLinkSlaResponse ToGetResponse(SetLinkSlaRequest source) {
			return source.ToGetResponse();
		}

		/// <summary>
		/// Converts a response structure to a request
		/// </summary>
		/// <param name="source">The structure to create the request from</param>
		/// <returns>The created request structure</returns>
		private static GetLinkSlaRequest ToGetRequest(SetLinkSlaResponse source) {
			return source.ToGetRequest();
		}

		/// <summary>
		/// Gets the field descriptors for this message
		/// </summary>
		/// <returns>The collection of field descriptors</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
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
			return new IFieldDescriptor[] {
				new TargetIDFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets the request field descriptors for this message
		/// </summary>
		/// <returns>The collection of request field descriptors</returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			// A write sends all three fields, which is the reverse of GetLinkSlaDescriptor.
			return new IFieldDescriptor[] {
				new TargetIDFieldDescriptor(),
				new ParamResponseFieldDescriptor(),
				new DbaResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets the response field descriptors for this message
		/// </summary>
		/// <returns>The collection of response field descriptors</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			// The reply echoes only the link, and SendResult checks it against the request.
			return new IFieldDescriptor[] {
				new TargetIDFieldDescriptor(),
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
				if(parent == null) {
					throw new ArgumentNullException("parent");
				}
				// The four types are sealed and unrelated, so at most one of these checks can
				// match.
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
