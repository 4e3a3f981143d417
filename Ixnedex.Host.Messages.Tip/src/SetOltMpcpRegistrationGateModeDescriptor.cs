/*
 * Describes message 391 to the message framework: which request and response types it uses, its
 * display names and category, how each side converts to message 390, and a field descriptor for
 * each property. The request side lists the port, gate mode, last delay, gate count and gate list,
 * while the response and ID lists hold only the port. Each nested field descriptor reads or writes
 * one property on a message object by checking the object's runtime type against the Get and Set
 * request and response classes in turn. Each getter builds new arrays and new descriptor instances
 * on every call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Metadata for the set-registration-gate-mode exchange; it holds no state of its own, so every
    /// member returns either a constant or freshly built objects.
    /// </summary>
    sealed class SetOltMpcpRegistrationGateModeDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(SetOltMpcpRegistrationGateModeRequest); } }

        public override Type ResponseType { get { return typeof(SetOltMpcpRegistrationGateModeResponse); } }

        /// <summary>
        /// Message 391 sets the gate mode; the converters below target message 390, which reads it
        /// back.
        /// </summary>
        public override UInt16 MessageID { get { return 391; } }

        public override string ShortName { get { return "SetOltMpcpRegistrationGateMode"; } }

        public override string LongName { get { return "Set OLT MPCP Registration Gate Mode"; } }

        public override string Description { get { return "Manage OLT MPCP registration gate timing"; } }

        public override ICategory Category { get { return Categories.OltManagement; } }

        /// <summary>
        /// Offers one conversion: a set request becomes a Get response with ID 390 and the display
        /// label shown. The MessagePartConverter wraps the static ToGetResponse helper below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOltMpcpRegistrationGateModeRequest, GetOltMpcpRegistrationGateModeResponse>(
                        "To Get OLT MPCP Registration Gate Mode Response", 390,
                        new MessagePartConverter<SetOltMpcpRegistrationGateModeRequest, GetOltMpcpRegistrationGateModeResponse>(ToGetResponse))
                };
            }
        }

        /// <summary>
        /// Mirrors RequestConverters in the other direction: a set response becomes a Get request
        /// for message 390, through ToGetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOltMpcpRegistrationGateModeResponse, GetOltMpcpRegistrationGateModeRequest>(
                        "To Get OLT MPCP Registration Gate Mode Request", 390,
                        new MessagePartConverter<SetOltMpcpRegistrationGateModeResponse, GetOltMpcpRegistrationGateModeRequest>(ToGetRequest))
                };
            }
        }

        /// <summary>
        /// Static wrappers so the converters can be given a delegate; the actual field copying is
        /// done by the ToGetResponse and ToGetRequest methods on the message classes.
        /// </summary>
        static GetOltMpcpRegistrationGateModeResponse ToGetResponse(SetOltMpcpRegistrationGateModeRequest source) { return source.ToGetResponse(); }
        static GetOltMpcpRegistrationGateModeRequest ToGetRequest(SetOltMpcpRegistrationGateModeResponse source) { return source.ToGetRequest(); }

        /// <summary>
        /// Returns the same five descriptors, in the same order, as GetRequestFields. The response
        /// carries only a subset of these fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new GateModeResponseFieldDescriptor(),
                new LastDelayUsResponseFieldDescriptor(),
                new GatesCountResponseFieldDescriptor(),
                new GatesResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// The port is the only identifying field for this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new PortIDFieldDescriptor() };
        }

        /// <summary>
        /// Every field the set request carries. GatesCount is included, but its descriptor cannot
        /// set a value.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new GateModeResponseFieldDescriptor(),
                new LastDelayUsResponseFieldDescriptor(),
                new GatesCountResponseFieldDescriptor(),
                new GatesResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// The set response echoes only the port, so it has no gate data fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new PortIDFieldDescriptor() };
        }

        /// <summary>
        /// Port accessor shared by all four message classes, Get and Set request and response,
        /// because each of them carries a Port property.
        /// </summary>
        private sealed class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName { get { return "Port"; } }

            public override string LongName { get { return "Port"; } }

            public override string Description { get { return "OLT EPON port to control"; } }

            /// <summary>
            /// The type tests run in a fixed order and the first match returns. A null parent
            /// throws ArgumentNullException, and a parent of any other type throws
            /// ArgumentException.
            /// </summary>
            public override PortLabel GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltMpcpRegistrationGateModeRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetOltMpcpRegistrationGateModeRequest)parent).Port;

                if (parent != null && typeof(GetOltMpcpRegistrationGateModeResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltMpcpRegistrationGateModeResponse)parent).Port;

                if (parent != null && typeof(SetOltMpcpRegistrationGateModeRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltMpcpRegistrationGateModeRequest)parent).Port;

                if (parent != null && typeof(SetOltMpcpRegistrationGateModeResponse).IsAssignableFrom(parent.GetType()))
                    return ((SetOltMpcpRegistrationGateModeResponse)parent).Port;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes the value into the Port property of the first matching message type and
            /// returns at once. The same null and wrong-type exceptions as GetValue apply, and the
            /// value is handed over without any check here.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltMpcpRegistrationGateModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltMpcpRegistrationGateModeRequest)parent).Port = value;
                    return;
                }

                if (parent != null && typeof(GetOltMpcpRegistrationGateModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltMpcpRegistrationGateModeResponse)parent).Port = value;
                    return;
                }

                if (parent != null && typeof(SetOltMpcpRegistrationGateModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltMpcpRegistrationGateModeRequest)parent).Port = value;
                    return;
                }

                if (parent != null && typeof(SetOltMpcpRegistrationGateModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltMpcpRegistrationGateModeResponse)parent).Port = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Gate mode exists only on the Get response and the Set request, the two classes that
        /// carry the gate settings. A Get request or Set response parent falls through to
        /// ArgumentException.
        /// </summary>
        private sealed class GateModeResponseFieldDescriptor : FieldDescriptor<MpcpRegGateMode>
        {
            public override string ShortName { get { return "GateMode"; } }

            public override string LongName { get { return "Gate Mode"; } }

            public override string Description { get { return "Gate mode to use"; } }

            /// <summary>
            /// Returns the GateMode property of the matching message; other types throw as
            /// described for the class.
            /// </summary>
            public override MpcpRegGateMode GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltMpcpRegistrationGateModeResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltMpcpRegistrationGateModeResponse)parent).GateMode;

                if (parent != null && typeof(SetOltMpcpRegistrationGateModeRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltMpcpRegistrationGateModeRequest)parent).GateMode;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns GateMode on the Get response or the Set request. A null parent or any other
            /// type throws.
            /// </summary>
            public override void SetValue(object parent, MpcpRegGateMode value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltMpcpRegistrationGateModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltMpcpRegistrationGateModeResponse)parent).GateMode = value;
                    return;
                }

                if (parent != null && typeof(SetOltMpcpRegistrationGateModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltMpcpRegistrationGateModeRequest)parent).GateMode = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Unsigned 32-bit delay that is read and written only on the Get response and the Set
        /// request, following the same type dispatch as GateMode.
        /// </summary>
        private sealed class LastDelayUsResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName { get { return "LastDelayUs"; } }

            public override string LongName { get { return "Last Delay Us"; } }

            public override string Description { get { return "Time to give the ONU to respond with Reg ACK after last gate"; } }

            /// <summary>
            /// Returns LastDelayUs from the matching message; a null parent throws
            /// ArgumentNullException.
            /// </summary>
            public override UInt32 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltMpcpRegistrationGateModeResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltMpcpRegistrationGateModeResponse)parent).LastDelayUs;

                if (parent != null && typeof(SetOltMpcpRegistrationGateModeRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltMpcpRegistrationGateModeRequest)parent).LastDelayUs;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes LastDelayUs on either supported class and returns; any other parent type
            /// throws ArgumentException.
            /// </summary>
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltMpcpRegistrationGateModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltMpcpRegistrationGateModeResponse)parent).LastDelayUs = value;
                    return;
                }

                if (parent != null && typeof(SetOltMpcpRegistrationGateModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltMpcpRegistrationGateModeRequest)parent).LastDelayUs = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Read-only count of the Gates elements, taken from each message's GatesCount property.
        /// CanSetValue returns false and there is no SetValue override, so the count can only
        /// change through the list itself.
        /// </summary>
        private sealed class GatesCountResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "GatesCount"; } }

            public override string LongName { get { return "Gates Count"; } }

            public override string Description { get { return "Number of elements in Gates"; } }

            public override Boolean CanSetValue { get { return false; } }

            /// <summary>
            /// Reads GatesCount from the Get response or the Set request; any other parent type
            /// throws ArgumentException.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltMpcpRegistrationGateModeResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltMpcpRegistrationGateModeResponse)parent).GatesCount;

                if (parent != null && typeof(SetOltMpcpRegistrationGateModeRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltMpcpRegistrationGateModeRequest)parent).GatesCount;

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the Gates list as a BoundedList of MpcpGateInfo on the Get response and the Set
        /// request.
        /// </summary>
        private sealed class GatesResponseFieldDescriptor : FieldDescriptor<BoundedList<MpcpGateInfo>>
        {
            public override string ShortName { get { return "Gates"; } }

            public override string LongName { get { return "Gates"; } }

            public override string Description { get { return "Gate sequence description"; } }

            /// <summary>
            /// Builds list metadata around a new instance of this same descriptor, with the other
            /// three arguments left null.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<MpcpGateInfo>(null, null, new SetOltMpcpRegistrationGateModeDescriptor.GatesResponseFieldDescriptor(), null);
            }

            /// <summary>
            /// Returns the list object held by the message itself rather than a copy built here, so
            /// changes a caller makes through it land on the message.
            /// </summary>
            public override BoundedList<MpcpGateInfo> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltMpcpRegistrationGateModeResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltMpcpRegistrationGateModeResponse)parent).Gates;

                if (parent != null && typeof(SetOltMpcpRegistrationGateModeRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltMpcpRegistrationGateModeRequest)parent).Gates;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Replaces the whole Gates list on the matching message, passing the value straight
            /// through. A null parent or an unsupported type throws.
            /// </summary>
            public override void SetValue(object parent, BoundedList<MpcpGateInfo> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltMpcpRegistrationGateModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltMpcpRegistrationGateModeResponse)parent).Gates = value;
                    return;
                }

                if (parent != null && typeof(SetOltMpcpRegistrationGateModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltMpcpRegistrationGateModeRequest)parent).Gates = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
} // namespace Ixnedex.Host.Messages.Tip
