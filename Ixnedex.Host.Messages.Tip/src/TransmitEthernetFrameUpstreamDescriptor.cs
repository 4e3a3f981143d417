// Generated Message Framework Descriptor File

namespace Ixnedex.Host.Messages.Tip {
    
	using System;
	using System.Collections.Generic;
	using Ixnedex.Host.MessageFramework;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Describes message 222 to the framework. It names the request and response types and the
    /// category. It exposes accessors for Port, an ID field on both messages, and for ToSend, a
    /// field on the request only.
    /// </summary>
    internal sealed class TransmitEthernetFrameUpstreamDescriptor : MessageDescriptor {

		#region Base Properties

        public override Type RequestType {
            get {
                return typeof(TransmitEthernetFrameUpstreamRequest);
            }
        }

        public override Type ResponseType {
            get {
                return typeof(TransmitEthernetFrameUpstreamResponse);
            }
        }

        /// <summary>
        /// Must equal the 222 that both TransmitEthernetFrameUpstreamRequest and
        /// TransmitEthernetFrameUpstreamResponse return as their message ID.
        /// </summary>
        public override UInt16 MessageID {
            get {
                return 222;
            }
        }

        public override string ShortName {
            get {
                return "TransmitEthernetFrameUpstream";
            }
        }

        public override string LongName {
            get {
                return "Transmit  Ethernet Frame Upstream";
            }
        }

        public override string Description {
            get {
                return "Send Ethernet frame upstream";
            }
        }

        public override ICategory Category {
            get {
                return Categories.OltLowLevel;
            }
        }

        /// <summary>
        /// The empty arrays mean no converters are listed for requests, and the next property does
        /// the same for responses.
        /// </summary>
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

		#endregion // #region Base Properties

		#region ID Fields
    
		/// <summary>
		/// Port is listed as the ID field because it appears in both messages. The request's
		/// SendResult checks that the response's Port equals the request's Port.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetLocalIDFields() {
			return new IFieldDescriptor[] {
							new PortIDFieldDescriptor()};
		}

		/// <summary>
		/// Typed accessor that reads or writes Port on either message type, given the message as an
		/// untyped parent.
		/// </summary>
		private class PortIDFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PortLabel>{

			public override string ShortName {
				get {
					return "Port";
				}
			}

			public override string LongName {
				get {
					return "Port";
				}
			}

			public override string Description {
				get {
					return "Target port to use";
				}
			}

			/// <summary>
			/// A null parent throws ArgumentNullException, and a request or response returns its
			/// Port. Any other object throws ArgumentException. Both message classes are sealed, so
			/// IsAssignableFrom matches only those exact types.
			/// </summary>
			public override Ixnedex.Host.Messages.Tip.Structures.PortLabel GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if ((parent != null) && typeof(TransmitEthernetFrameUpstreamRequest).IsAssignableFrom(parent.GetType())) { return ((TransmitEthernetFrameUpstreamRequest)parent).Port; }
				if ((parent != null) && typeof(TransmitEthernetFrameUpstreamResponse).IsAssignableFrom(parent.GetType())) { return ((TransmitEthernetFrameUpstreamResponse)parent).Port; }
				throw new ArgumentException("parent was not of correct type for this field");	}

			/// <summary>
			/// Uses the same dispatch as GetValue, returning right after assignment. The final
			/// throw therefore runs only when neither type matched. A null value is rejected by the
			/// Port setter itself.
			/// </summary>
			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PortLabel value) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if ((parent != null) && typeof(TransmitEthernetFrameUpstreamRequest).IsAssignableFrom(parent.GetType())) { ((TransmitEthernetFrameUpstreamRequest)parent).Port = value;return;}
				if ((parent != null) && typeof(TransmitEthernetFrameUpstreamResponse).IsAssignableFrom(parent.GetType())) { ((TransmitEthernetFrameUpstreamResponse)parent).Port = value;return;}
				throw new ArgumentException("parent was not of correct type for this field"); }  
		}
		#endregion // ID Fields

		#region Request Fields
    
		/// <summary>
		/// Only ToSend is listed here, because the response carries no frame bytes.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetLocalRequestFields() {
			return new IFieldDescriptor[] {
							new ToSendRequestFieldDescriptor()};
		}

		/// <summary>
		/// Accessor for the frame bytes, shown as an expandable list.
		/// </summary>
		private class ToSendRequestFieldDescriptor : FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<byte>>{

			public override string ShortName {
				get {
					return "ToSend";
				}
			}

			public override string LongName {
				get {
					return "To Send";
				}
			}

			public override string Description {
				get {
					return "Frame contents";
				}
			}

			public override FieldDisplayMode DisplayMode {
				get {
					return FieldDisplayMode.Expandable;
				}
			}

			public override IListFieldInfo GetListInfo() {
				return new ListFieldInfo<byte>();
			}

			/// <summary>
			/// Only a request is accepted. Passing a response, which has no ToSend, throws
			/// ArgumentException.
			/// </summary>
			public override Ixnedex.Host.MessageFramework.BoundedList<byte> GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if ((parent != null) && typeof(TransmitEthernetFrameUpstreamRequest).IsAssignableFrom(parent.GetType())) { return ((TransmitEthernetFrameUpstreamRequest)parent).ToSend; }
				throw new ArgumentException("parent was not of correct type for this field");	}

			/// <summary>
			/// The assignment goes through the ToSend setter, which throws on null or on a list
			/// whose MinimumEntries or MaximumEntries differ from the current list's.
			/// </summary>
			public override void SetValue(object parent, Ixnedex.Host.MessageFramework.BoundedList<byte> value) {
				if (parent == null) { throw new ArgumentNullException("parent"); }
				if ((parent != null) && typeof(TransmitEthernetFrameUpstreamRequest).IsAssignableFrom(parent.GetType())) { ((TransmitEthernetFrameUpstreamRequest)parent).ToSend = value;return;}
				throw new ArgumentException("parent was not of correct type for this field"); }  
		}
		#endregion // Request Fields

	}
}
