/*
 * Describes the get-downstream-rate-limiting message pair to the message framework: the request
 * and response types, the message ID, display names, category, converters and per-field accessors.
 * The converters turn a Get request into a Set response, and a Get response into a Set request, by
 * delegating to ToSetResponse and ToSetRequest on the message classes. Each nested field
 * descriptor reads and writes one property on a message passed as object, choosing the cast by
 * testing the object's runtime type. TargetPort works on all four Get/Set message classes;
 * Enabled, Cir and Pir exist only on the Get response and the Set request.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

using Structures = Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Internal and sealed, so it is reached only through the MessageDescriptor members it
    /// overrides; it keeps no state, and every member returns constants or newly built objects.
    /// </summary>
    internal sealed class GetTelbezoDownstreamRateLimitingDescriptor : MessageDescriptor {
        public override Type RequestType {
            get { return typeof(GetTelbezoDownstreamRateLimitingRequest); }
        }

        public override Type ResponseType {
            get { return typeof(GetTelbezoDownstreamRateLimitingResponse); }
        }

        public override ushort MessageID {
            // Must equal the MessageID that GetTelbezoDownstreamRateLimitingRequest and
            // GetTelbezoDownstreamRateLimitingResponse report through IMessagePart; all three
            // return the same value.
            get { return 0x010C; }
        }

        public override string ShortName {
            get { return "GetTelbezoDownstreamRateLimiting"; }
        }

        public override string LongName {
            get { return "TELBEZO Get Downstream Rate Limiting"; }
        }

        public override string Description {
            get { return "Set TELBEZO ONU fast leave control"; }
        }

        public override ICategory Category {
            get { return Categories.Telbezo; }
        }

        /// <summary>
        /// Builds a new array and converter on every read. The converter pairs a display name and a
        /// message ID value with the static ToSetResponse adapter, which yields a Set response
        /// carrying only a copy of the request's TargetPort.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new[] {
                    new MessageConverter<GetTelbezoDownstreamRateLimitingRequest, SetTelbezoDownstreamRateLimitingResponse>(
						"To TELBEZO Set Downstream Rate Limiting Response",
						0x010D,
                        new MessagePartConverter<GetTelbezoDownstreamRateLimitingRequest, SetTelbezoDownstreamRateLimitingResponse>
                            (ToSetResponse)
                    ),
				};
            }
        }

        /// <summary>
        /// Mirror of RequestConverters: a Get response becomes a Set request carrying copies of
        /// TargetPort, Enabled, Cir and Pir, so a value that was read can be written back as it is.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new[] {
					new MessageConverter<GetTelbezoDownstreamRateLimitingResponse, SetTelbezoDownstreamRateLimitingRequest>(
						"To TELBEZO Set Downstream Rate Limiting Request",
						0x010D,
						new MessagePartConverter<GetTelbezoDownstreamRateLimitingResponse, SetTelbezoDownstreamRateLimitingRequest>
							(ToSetRequest)
					),
                };
            }
        }

        /// <summary>
        /// The adapter gives MessagePartConverter the delegate shape it expects; a null source
        /// throws NullReferenceException at the instance call.
        /// </summary>
        private static SetTelbezoDownstreamRateLimitingResponse ToSetResponse(GetTelbezoDownstreamRateLimitingRequest source) {
            return source.ToSetResponse();
        }

        private static SetTelbezoDownstreamRateLimitingRequest ToSetRequest(GetTelbezoDownstreamRateLimitingResponse source) {
            return source.ToSetRequest();
        }

        /// <summary>
        /// GetAllFields and GetResponseFields list the same four descriptors in the same order,
        /// while GetIDFields and GetRequestFields list only TargetPort, the one field the request
        /// carries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor(),
				new EnabledResponseFieldDescriptor(),
				new CirResponseFieldDescriptor(),
				new PirResponseFieldDescriptor(),
			};
        }

        /// <summary>
        /// TargetPort is the only ID field. GetTelbezoDownstreamRateLimitingRequest.SendResult
        /// enforces the same rule at run time by throwing when a successful response names a
        /// different port.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor(),
			};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor(),
			};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
				new TargetPortIDFieldDescriptor(),
				new EnabledResponseFieldDescriptor(),
				new CirResponseFieldDescriptor(),
				new PirResponseFieldDescriptor(),
			};
        }

        /// <summary>
        /// TargetPort accessor; it is the only descriptor here that accepts all four Get/Set
        /// message classes, so it serves on both sides of each converter.
        /// </summary>
        private class TargetPortIDFieldDescriptor : FieldDescriptor<Structures.TelbezoOnuPortLabel> {
            public override string ShortName {
                get { return "TargetPort"; }
            }

            public override string LongName {
                get { return "Target Port"; }
            }

            public override string Description {
                get { return "Target ONU port"; }
            }

            /// <summary>
            /// Tests parent against the four message classes in turn and returns TargetPort from
            /// the first match. A null parent throws ArgumentNullException and any other type
            /// throws ArgumentException. For example, a SetTelbezoDownstreamRateLimitingResponse
            /// fails the first three tests and matches the fourth.
            /// </summary>
            public override Structures.TelbezoOnuPortLabel GetValue(object parent) {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent is GetTelbezoDownstreamRateLimitingRequest) { return ((GetTelbezoDownstreamRateLimitingRequest)parent).TargetPort; }
				if (parent is GetTelbezoDownstreamRateLimitingResponse) { return ((GetTelbezoDownstreamRateLimitingResponse)parent).TargetPort; }
				if (parent is SetTelbezoDownstreamRateLimitingRequest) { return ((SetTelbezoDownstreamRateLimitingRequest)parent).TargetPort; }
				if (parent is SetTelbezoDownstreamRateLimitingResponse) { return ((SetTelbezoDownstreamRateLimitingResponse)parent).TargetPort; }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same dispatch as GetValue. On the Get request and the Get response, the
            /// TargetPort setter throws ArgumentNullException for a null value.
            /// </summary>
            public override void SetValue(object parent, Structures.TelbezoOnuPortLabel value) {
                if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent is GetTelbezoDownstreamRateLimitingRequest) { ((GetTelbezoDownstreamRateLimitingRequest)parent).TargetPort = value; return; }
				if (parent is GetTelbezoDownstreamRateLimitingResponse) { ((GetTelbezoDownstreamRateLimitingResponse)parent).TargetPort = value; return; }
				if (parent is SetTelbezoDownstreamRateLimitingRequest) { ((SetTelbezoDownstreamRateLimitingRequest)parent).TargetPort = value; return; }
				if (parent is SetTelbezoDownstreamRateLimitingResponse) { ((SetTelbezoDownstreamRateLimitingResponse)parent).TargetPort = value; return; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

		/// <summary>
		/// Enabled, Cir and Pir accessors accept only GetTelbezoDownstreamRateLimitingResponse and
		/// SetTelbezoDownstreamRateLimitingRequest. Passing a Get request or a Set response throws
		/// ArgumentException, so these descriptors fit only the response side of a get and the
		/// request side of a set.
		/// </summary>
		private class EnabledResponseFieldDescriptor : FieldDescriptor<Boolean> {
			public override string ShortName {
				get { return "Enabled"; }
			}

			public override string LongName {
				get { return "Enabled"; }
			}

			public override string Description {
				get { return "Whether or not downstream rate limiting is enabled on this port"; }
			}

			public override Boolean GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent is GetTelbezoDownstreamRateLimitingResponse) { return ((GetTelbezoDownstreamRateLimitingResponse)parent).Enabled; }
				if (parent is SetTelbezoDownstreamRateLimitingRequest) { return ((SetTelbezoDownstreamRateLimitingRequest)parent).Enabled; }

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Boolean value) {
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent is GetTelbezoDownstreamRateLimitingResponse) { ((GetTelbezoDownstreamRateLimitingResponse)parent).Enabled = value; return; }
				if (parent is SetTelbezoDownstreamRateLimitingRequest) { ((SetTelbezoDownstreamRateLimitingRequest)parent).Enabled = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Passes the UInt24 through unchanged in both directions; no scaling or range check
		/// happens here.
		/// </summary>
		private class CirResponseFieldDescriptor : FieldDescriptor<UInt24> {
			public override string ShortName {
				get { return "Cir"; }
			}

			public override string LongName {
				get { return "Cir"; }
			}

			public override string Description {
				get { return "The committed information rate for this port in Kbps"; }
			}

			public override UInt24 GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent is GetTelbezoDownstreamRateLimitingResponse) { return ((GetTelbezoDownstreamRateLimitingResponse)parent).Cir; }
				if (parent is SetTelbezoDownstreamRateLimitingRequest) { return ((SetTelbezoDownstreamRateLimitingRequest)parent).Cir; }

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, UInt24 value) {
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent is GetTelbezoDownstreamRateLimitingResponse) { ((GetTelbezoDownstreamRateLimitingResponse)parent).Cir = value; return; }
				if (parent is SetTelbezoDownstreamRateLimitingRequest) { ((SetTelbezoDownstreamRateLimitingRequest)parent).Cir = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Uses the same two-type dispatch as the Cir accessor, bound to the Pir property; the two
		/// values are read and written independently.
		/// </summary>
		private class PirResponseFieldDescriptor : FieldDescriptor<UInt24> {
			public override string ShortName {
				get { return "Pir"; }
			}

			public override string LongName {
				get { return "Pir"; }
			}

			public override string Description {
				get { return "The peak information rate for this port in Kbps"; }
			}

			public override UInt24 GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent is GetTelbezoDownstreamRateLimitingResponse) { return ((GetTelbezoDownstreamRateLimitingResponse)parent).Pir; }
				if (parent is SetTelbezoDownstreamRateLimitingRequest) { return ((SetTelbezoDownstreamRateLimitingRequest)parent).Pir; }

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, UInt24 value) {
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent is GetTelbezoDownstreamRateLimitingResponse) { ((GetTelbezoDownstreamRateLimitingResponse)parent).Pir = value; return; }
				if (parent is SetTelbezoDownstreamRateLimitingRequest) { ((SetTelbezoDownstreamRateLimitingRequest)parent).Pir = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
    }
}
