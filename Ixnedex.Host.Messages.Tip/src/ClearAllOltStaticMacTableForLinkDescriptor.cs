/*
 * Registers message 318 with the message framework by naming its request and response classes,
 * display strings and category. Each get-field method returns a fresh array that holds a single
 * Link field descriptor. Link is the MAC address of the link whose static entries are cleared, and
 * it is the only field in either direction. No converters are offered for this message.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
	internal sealed class ClearAllOltStaticMacTableForLinkDescriptor : MessageDescriptor {
		/// <summary>
		/// The request and response classes expose this constant through their explicit MessageID,
		/// so the wire ID of both follows it.
		/// </summary>
		internal const UInt16 MESSAGE_ID = 318;

		public override Type RequestType {
			get { return typeof(ClearAllOltStaticMacTableForLinkRequest); }
		}

		public override Type ResponseType {
			get { return typeof(ClearAllOltStaticMacTableForLinkResponse); }
		}

		public override UInt16 MessageID {
			get { return MESSAGE_ID; }
		}

		public override string ShortName {
			get { return "ClearAllOltStaticMacTableForLink"; }
		}

		public override string LongName {
			get { return "Clear All OLT Static MAC Table for Link"; }
		}

		public override string Description {
			get { return "Clear all static entries for link"; }
		}

		public override ICategory Category {
			get { return Categories.Classification; }
		}

		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[] {
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] {
				};
			}
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			return new IFieldDescriptor[] {
				new LinkIDFieldDescriptor()
			};
		}

		/// <summary>
		/// Because Link is the only ID field, the send result throws IDFieldMismatchException when
		/// a successful response's Link does not equal the request's.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			return new IFieldDescriptor[] {
				new LinkIDFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[] {
				new LinkIDFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			return new IFieldDescriptor[] {
				new LinkIDFieldDescriptor()
			};
		}

		private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress> {
			public override string ShortName {
				get { return "Link"; }
			}

			public override string LongName {
				get { return "Link"; }
			}

			public override string Description {
				get { return "Link to clear entries for"; }
			}

			/// <summary>
			/// Dispatches on the runtime type of parent: request, then response. Null gives
			/// ArgumentNullException, and an unrelated object gives ArgumentException.
			/// </summary>
			public override MacAddress GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent is ClearAllOltStaticMacTableForLinkRequest)) return ((ClearAllOltStaticMacTableForLinkRequest)parent).Link;
				if ((parent is ClearAllOltStaticMacTableForLinkResponse)) return ((ClearAllOltStaticMacTableForLinkResponse)parent).Link;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Each branch returns right after assigning, so the final throw is reached only for an
			/// unsupported parent type. A null value is rejected by the Link setter.
			/// </summary>
			public override void SetValue(object parent, MacAddress value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent is ClearAllOltStaticMacTableForLinkRequest)) {
					((ClearAllOltStaticMacTableForLinkRequest)parent).Link = value;
					return;
				}
				if ((parent is ClearAllOltStaticMacTableForLinkResponse)) {
					((ClearAllOltStaticMacTableForLinkResponse)parent).Link = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

	}
}
