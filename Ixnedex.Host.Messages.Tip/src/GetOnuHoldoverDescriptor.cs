/*
 * Describes the get-holdover message (ID 550) to the message framework: its request and response
 * types, display names, category, readable and writable fields, and converters that turn its parts
 * into the matching set-holdover message (ID 551). Three nested field descriptors reach into
 * message objects through runtime type checks, so one descriptor instance serves the get and set
 * request and response classes alike. The Get*Fields methods choose which descriptors apply to
 * which side of the exchange. Each call builds new arrays and new descriptor instances, so callers
 * share no state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip {
    internal sealed class GetOnuHoldoverDescriptor : MessageDescriptor {

        /// <summary>
        /// Accessor for the port that identifies the ONU. It is the one field present on all four
        /// message classes, so GetValue and SetValue test the types in the same order and the first
        /// match wins.
        /// </summary>
        private sealed class OnuPortIDFieldDescriptor : FieldDescriptor<PortLabel> {
            public override String ShortName { get { return "OnuPort"; } }
            public override String LongName { get { return "ONU Port"; } }
            public override String Description { get { return "Target ONU port"; } }
            /// <summary>
            /// A null parent gets ArgumentNullException. An object of any type other than the four
            /// listed falls through to ArgumentException, so a new message class that carries
            /// OnuPort needs a branch here and in SetValue.
            /// </summary>
            public override PortLabel GetValue(Object parent) {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuHoldoverRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuHoldoverRequest)parent).OnuPort;
                if (parent != null && typeof(GetOnuHoldoverResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuHoldoverResponse)parent).OnuPort;
                if (parent != null && typeof(SetOnuHoldoverRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuHoldoverRequest)parent).OnuPort;
                if (parent != null && typeof(SetOnuHoldoverResponse).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuHoldoverResponse)parent).OnuPort;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Writes the value straight into the property. For the two Set classes the property
            /// setter throws ArgumentNullException on a null port, so a null value is rejected
            /// there rather than here.
            /// </summary>
            public override void SetValue(Object parent, PortLabel value) {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuHoldoverRequest).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuHoldoverRequest)parent).OnuPort = value;
                    return;
                }
                if (parent != null && typeof(GetOnuHoldoverResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuHoldoverResponse)parent).OnuPort = value;
                    return;
                }
                if (parent != null && typeof(SetOnuHoldoverRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuHoldoverRequest)parent).OnuPort = value;
                    return;
                }
                if (parent != null && typeof(SetOnuHoldoverResponse).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuHoldoverResponse)parent).OnuPort = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Holdover time exists only on the get response and the set request, the two parts that
        /// carry configuration, so a get request or a set response passed here ends in
        /// ArgumentException. Per its description the byte counts 10 ms steps: 50 means 500 ms, and
        /// the largest value, 255, means 2550 ms.
        /// </summary>
        private sealed class HoldoverTimeResponseFieldDescriptor : FieldDescriptor<Byte> {
            public override String ShortName { get { return "HoldoverTime"; } }
            public override String LongName { get { return "Holdover Time"; } }
            public override String Description { get { return "Holdover Time in 10ms"; } }
            public override Byte GetValue(Object parent) {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuHoldoverResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuHoldoverResponse)parent).HoldoverTime;
                if (parent != null && typeof(SetOnuHoldoverRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuHoldoverRequest)parent).HoldoverTime;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(Object parent, Byte value) {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuHoldoverResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuHoldoverResponse)parent).HoldoverTime = value;
                    return;
                }
                if (parent != null && typeof(SetOnuHoldoverRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuHoldoverRequest)parent).HoldoverTime = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Uses the same two-type dispatch as the time field, for the HoldoverFlags mode; a get
        /// request or a set response is refused with ArgumentException.
        /// </summary>
        private sealed class HoldoverModeResponseFieldDescriptor : FieldDescriptor<HoldoverFlags> {
            public override String ShortName { get { return "HoldoverMode"; } }
            public override String LongName { get { return "Holdover Mode"; } }
            public override String Description { get { return "Holdover Mode"; } }
            public override HoldoverFlags GetValue(Object parent) {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuHoldoverResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuHoldoverResponse)parent).HoldoverMode;
                if (parent != null && typeof(SetOnuHoldoverRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuHoldoverRequest)parent).HoldoverMode;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(Object parent, HoldoverFlags value) {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOnuHoldoverResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuHoldoverResponse)parent).HoldoverMode = value;
                    return;
                }
                if (parent != null && typeof(SetOnuHoldoverRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuHoldoverRequest)parent).HoldoverMode = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The request/response pair and ID 550 identify this exchange; the converters below target
        /// ID 551, the set message defined in SetOnuHoldover.cs.
        /// </summary>
        public override Type RequestType { get { return typeof(GetOnuHoldoverRequest); } }
        public override Type ResponseType { get { return typeof(GetOnuHoldoverResponse); } }
        public override UInt16 MessageID { get { return 550; } }
        public override String ShortName { get { return "GetOnuHoldover"; } }
        public override String LongName { get { return "Get ONU Holdover"; } }
        public override String Description { get { return "ONU Holdover Configuration"; } }
        public override ICategory Category { get { return Categories.Developer; } }
        public override MessageOptions Options { get { return MessageOptions.Generic; } }
        /// <summary>
        /// Lets a get request be turned into a set response. Both carry the port, and the
        /// conversion delegates to the request's own ToSetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuHoldoverRequest, SetOnuHoldoverResponse>("To Set ONU Holdover Response", 551, new MessagePartConverter<GetOnuHoldoverRequest, SetOnuHoldoverResponse>(ToSetResponse)),
                };
            }
        }
        /// <summary>
        /// Turns a received get response into a set request for ID 551, so configuration that was
        /// read can be written back; the response's ToSetRequest does the work.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuHoldoverResponse, SetOnuHoldoverRequest>("To Set ONU Holdover Request", 551, new MessagePartConverter<GetOnuHoldoverResponse, SetOnuHoldoverRequest>(ToSetRequest)),
                };
            }
        }
        /// <summary>
        /// Static wrappers give the MessagePartConverter delegates a method group with the
        /// source-to-target signature they need.
        /// </summary>
        static private SetOnuHoldoverResponse ToSetResponse(GetOnuHoldoverRequest source) {
            return source.ToSetResponse();
        }
        static private SetOnuHoldoverRequest ToSetRequest(GetOnuHoldoverResponse source) {
            return source.ToSetRequest();
        }
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
                new HoldoverTimeResponseFieldDescriptor(),
                new HoldoverModeResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// The port is the only ID field, matching the field that the set message's SendResult
        /// compares between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// A get request sends only the port, while time and mode come back in the response, which
        /// is why GetResponseFields lists all three.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// Response fields cover everything the get response carries; GetAllFields returns the same
        /// three in the same order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
                new HoldoverTimeResponseFieldDescriptor(),
                new HoldoverModeResponseFieldDescriptor(),
            };
        }
    }

}
