/*
 * Describes the set-host-OAM-debug message pair to the message framework: the types, message ID,
 * names, Developer category and FullSeq option. The converters turn a Set request into a Get
 * response, and a Set response into a Get request, through ToGetResponse and ToGetRequest on the
 * message classes. Nested field descriptors read and write properties on a message passed as
 * object by testing its runtime type. LinkMac exists on all four Get/Set message classes;
 * DebugActive exists only on the Get response and the Set request.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    internal sealed class SetHostOamDebugDescriptor : MessageDescriptor {
        public override Type RequestType {
            get { return typeof(SetHostOamDebugRequest); }
        }

        public override Type ResponseType {
            get { return typeof(SetHostOamDebugResponse); }
        }

        public override ushort MessageID {
            get { return 0x0109; }
        }

        public override string ShortName {
            get { return "SetHostOamDebug"; }
        }

        public override string LongName {
            get { return "Set Host OAM Debug"; }
        }

        public override string Description {
            get { return "Causes OLT to forward OAM frames on a particular link to the host for debugging purposes."; }
        }

        public override ICategory Category {
            get { return Categories.Developer; }
        }

        public override MessageOptions Options {
            get { return MessageOptions.FullSeq; }
        }

        /// <summary>
        /// Builds a new array on every read; the converter delegates to
        /// SetHostOamDebugRequest.ToGetResponse through the static adapter below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new[] {
					new MessageConverter<SetHostOamDebugRequest, GetHostOamDebugResponse>(
						"To Get Host OAM Debug Response",
						0x108,
						new MessagePartConverter<SetHostOamDebugRequest, GetHostOamDebugResponse>(
							ToGetResponse
						)
					),
				};
            }
        }

        /// <summary>
        /// Mirror of RequestConverters: a Set response becomes a Get request through
        /// SetHostOamDebugResponse.ToGetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new[] {
					new MessageConverter<SetHostOamDebugResponse, GetHostOamDebugRequest>(
						"To Get Host OAM Debug Request",
						0x108,
						new MessagePartConverter<SetHostOamDebugResponse, GetHostOamDebugRequest>(
							ToGetRequest
						)
					),
				};
            }
        }

        private static GetHostOamDebugResponse ToGetResponse(SetHostOamDebugRequest source) {
            return source.ToGetResponse();
        }

        private static GetHostOamDebugRequest ToGetRequest(SetHostOamDebugResponse source) {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            // The array sizes are written out, and C# requires each size to equal its number of
            // initializers or the code does not compile. Adding a field therefore means changing
            // the size as well.
            return new IFieldDescriptor[2] {
                new LinkMacIDFieldDescriptor(),
                new DebugActiveResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// LinkMac is the only ID field, the key shared by all four message classes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[1] {
                new LinkMacIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request side carries both LinkMac and DebugActive, while GetResponseFields lists
        /// only LinkMac. This is the reverse of the get pair, where the response carries the
        /// DebugActive value.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[2] {
                new LinkMacIDFieldDescriptor(),
				new DebugActiveResponseFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[1] {
				new LinkMacIDFieldDescriptor(),
            };
        }

        private class LinkMacIDFieldDescriptor : FieldDescriptor<MacAddress> {
            public override string ShortName {
                get { return "LinkMac"; }
            }

            public override string LongName {
                get { return "Link MAC"; }
            }

            public override string Description {
                get { return "The link"; }
            }

            /// <summary>
            /// Tests parent against the four message classes in order and returns LinkMac from the
            /// first match. A null parent gives ArgumentNullException and any other type gives
            /// ArgumentException.
            /// </summary>
            public override MacAddress GetValue(object parent) {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent is GetHostOamDebugRequest) { return ((GetHostOamDebugRequest)parent).LinkMac; }
				if (parent is GetHostOamDebugResponse) { return ((GetHostOamDebugResponse)parent).LinkMac; }
				if (parent is SetHostOamDebugRequest) { return ((SetHostOamDebugRequest)parent).LinkMac; }
				if (parent is SetHostOamDebugResponse) { return ((SetHostOamDebugResponse)parent).LinkMac; }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value) {
                if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent is GetHostOamDebugRequest) { ((GetHostOamDebugRequest)parent).LinkMac = value; return; }
				if (parent is GetHostOamDebugResponse) { ((GetHostOamDebugResponse)parent).LinkMac = value; return; }
				if (parent is SetHostOamDebugRequest) { ((SetHostOamDebugRequest)parent).LinkMac = value; return; }
				if (parent is SetHostOamDebugResponse) { ((SetHostOamDebugResponse)parent).LinkMac = value; return; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

		/// <summary>
		/// Accepts only GetHostOamDebugResponse and SetHostOamDebugRequest. A Get request or a Set
		/// response throws ArgumentException, which matches GetResponseFields leaving this
		/// descriptor out.
		/// </summary>
		private class DebugActiveResponseFieldDescriptor : FieldDescriptor<bool> {
			public override string ShortName {
				get { return "DebugActive"; }
			}

			public override string LongName {
				get { return "Debug Active"; }
			}

			public override string Description {
				get { return "On / Off"; }
			}

			public override bool GetValue(object parent) {
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent is GetHostOamDebugResponse) { return ((GetHostOamDebugResponse)parent).DebugActive; }
				if (parent is SetHostOamDebugRequest) { return ((SetHostOamDebugRequest)parent).DebugActive; }

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Uses the same two-type dispatch as GetValue, and stores the bool directly with no
			/// conversion.
			/// </summary>
			public override void SetValue(object parent, bool value) {
				if (parent == null) { throw new ArgumentNullException("parent"); }

				if (parent is GetHostOamDebugResponse) { ((GetHostOamDebugResponse)parent).DebugActive = value; return; }
				if (parent is SetHostOamDebugRequest) { ((SetHostOamDebugRequest)parent).DebugActive = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
    }
}
