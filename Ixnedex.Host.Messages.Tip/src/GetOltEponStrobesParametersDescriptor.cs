/*
 * Describes one message pair to a generic message framework: a Get OLT EPON strobes request that
 * carries only a port, and a response that carries that port plus nine strobe settings. The
 * framework reads the identity, names and category from the overrides, then uses the field lists
 * to read or write individual values on message objects through the nested field descriptors. Two
 * converters link this pair to the Set message pair registered under ID 0x16A: a Get request
 * becomes a Set response, and a Get response becomes a Set request. Every field descriptor is
 * stateless and works on whatever message object is passed in as the parent.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Every property and method below builds new arrays and new descriptor instances on each call,
    /// so callers never share or mutate a cached list, and no state is kept between calls.
    /// </summary>
    internal sealed class GetOltEponStrobesParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The framework uses this type to pair a request object with this descriptor; only the
        /// port is carried on it, as GetRequestFields shows.
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(GetOltEponStrobesParametersRequest); }
        }

        /// <summary>
        /// The response type carries the port and all nine strobe values, matching the list in
        /// GetResponseFields.
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(GetOltEponStrobesParametersResponse); }
        }

        /// <summary>
        /// The ID of this Get pair is 0x169 (361 decimal), and both converters below target 0x16A,
        /// the next ID, under which the matching Set pair is expected to be registered.
        /// </summary>
        public override UInt16 MessageID
        {
            get { return 0x169; }
        }

        public override string ShortName
        {
            get { return "GetOltEponStrobesParameters"; }
        }

        public override string LongName
        {
            get { return "Get OLT EPON Strobes Parameters "; }
        }

        public override string Description
        {
            get { return "Configure OLT strobes"; }
        }

        /// <summary>
        /// Places the message in the Developer category instead of a user-facing one, which governs
        /// where the framework lists it.
        /// </summary>
        public override Ixnedex.Host.MessageFramework.ICategory Category
        {
            get { return Categories.Developer; }
        }

        /// <summary>
        /// Holds exactly one converter, which lets a Get request be reused as a Set response for
        /// the same port.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
        {
            get
            {
                // The converter takes a display name, the target message ID 0x16A and a delegate
                // that builds the target object; the generic arguments fix the source type as the
                // Get request and the target type as the Set response.
                return new Ixnedex.Host.MessageFramework.IMessageConverter[] {
					new Ixnedex.Host.MessageFramework.MessageConverter<GetOltEponStrobesParametersRequest, SetOltEponStrobesParametersResponse>(
						"To Set OLT EPON Strobes Parameters Response",
						0x16A,
						new Ixnedex.Host.MessageFramework.MessagePartConverter<GetOltEponStrobesParametersRequest, SetOltEponStrobesParametersResponse>(ToSetResponse)
					),
				};
            }
        }

        /// <summary>
        /// Holds exactly one converter, which turns a received Get response into a Set request, so
        /// values read from a port can be edited and sent back.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters
        {
            get
            {
                // Like the request converter, it targets 0x16A, but here the Get response is the
                // source and the Set request is the target. Since the strobe descriptors accept
                // both of these types, every strobe field can be read from the source and from the
                // result.
                return new Ixnedex.Host.MessageFramework.IMessageConverter[] {
					new Ixnedex.Host.MessageFramework.MessageConverter<GetOltEponStrobesParametersResponse, SetOltEponStrobesParametersRequest>(
						"To Set OLT EPON Strobes Parameters Request",
						0x16A,
						new Ixnedex.Host.MessageFramework.MessagePartConverter<GetOltEponStrobesParametersResponse, SetOltEponStrobesParametersRequest>(ToSetRequest)
					),
				};
            }
        }

        /// <summary>
        /// Matches the MessagePartConverter delegate shape and forwards to the request's own
        /// ToSetResponse method, so the mapping rules live on the message type and not in the
        /// descriptor.
        /// </summary>
        private static SetOltEponStrobesParametersResponse ToSetResponse(GetOltEponStrobesParametersRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Forwards to the response's own ToSetRequest method; a null source would throw on this
        /// call, as no null check is made here.
        /// </summary>
        private static SetOltEponStrobesParametersRequest ToSetRequest(GetOltEponStrobesParametersResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists the port first and then the strobe fields, in the same order as GetResponseFields;
        /// the framework may depend on this order to lay out or serialise the fields, so any
        /// reordering should be applied to both lists.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields()
        {
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
				new AgcResponseFieldDescriptor(),
				new CdrResponseFieldDescriptor(),
				new FirstReceiveResponseFieldDescriptor(),
				new SecondReceiveResponseFieldDescriptor(),
				new RangingPeriodResponseFieldDescriptor(),
				new RangingOffsetResponseFieldDescriptor(),
				new RangingPolarityResponseFieldDescriptor(),
				new UnassignedGrantOffsetResponseFieldDescriptor(),
				new UnassignedGrantPolarityResponseFieldDescriptor(),
			};
        }

        /// <summary>
        /// The port is the only identifying field, so two messages count as referring to the same
        /// target when their ports match, whatever their strobe values.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields()
        {
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
			};
        }

        /// <summary>
        /// A Get request asks for values, so it carries just the port; the strobe descriptors would
        /// throw ArgumentException if used on a Get request.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
			};
        }

        /// <summary>
        /// Same contents and order as GetAllFields, since every field in this message appears in
        /// the response.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
				new AgcResponseFieldDescriptor(),
				new CdrResponseFieldDescriptor(),
				new FirstReceiveResponseFieldDescriptor(),
				new SecondReceiveResponseFieldDescriptor(),
				new RangingPeriodResponseFieldDescriptor(),
				new RangingOffsetResponseFieldDescriptor(),
				new RangingPolarityResponseFieldDescriptor(),
				new UnassignedGrantOffsetResponseFieldDescriptor(),
				new UnassignedGrantPolarityResponseFieldDescriptor(),
			};
        }

        /// <summary>
        /// Port is the only field that all four message types share, so this descriptor can read
        /// and write the port on Get and Set requests and responses alike, including both sides of
        /// each converter.
        /// </summary>
        private class PortIDFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PortLabel>
        {
            public override string ShortName
            {
                get { return "Port"; }
            }

            public override string LongName
            {
                get { return "Port"; }
            }

            public override string Description
            {
                get { return "Target port"; }
            }

            /// <summary>
            /// Reads the port by testing the parent against each supported message type in turn and
            /// casting on the first match.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.PortLabel GetValue(object parent)
            {
                // The null check runs first, so a null parent gives ArgumentNullException and not
                // the type-mismatch ArgumentException below.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Each branch returns at once, so at most one cast runs per call.
                if (parent is GetOltEponStrobesParametersRequest)
                {
                    return ((GetOltEponStrobesParametersRequest)parent).Port;
                }
                if (parent is GetOltEponStrobesParametersResponse)
                {
                    return ((GetOltEponStrobesParametersResponse)parent).Port;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    return ((SetOltEponStrobesParametersRequest)parent).Port;
                }
                if (parent is SetOltEponStrobesParametersResponse)
                {
                    return ((SetOltEponStrobesParametersResponse)parent).Port;
                }

                // Reached only when the parent is none of the four supported message types.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes the port using the same type tests as GetValue, returning after the first
            /// matching assignment.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Each branch returns right after assigning, so the value is written to one
                // message type only and the final throw is skipped.
                if (parent is GetOltEponStrobesParametersRequest)
                {
                    ((GetOltEponStrobesParametersRequest)parent).Port = value;
                    return;
                }
                if (parent is GetOltEponStrobesParametersResponse)
                {
                    ((GetOltEponStrobesParametersResponse)parent).Port = value;
                    return;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    ((SetOltEponStrobesParametersRequest)parent).Port = value;
                    return;
                }
                if (parent is SetOltEponStrobesParametersResponse)
                {
                    ((SetOltEponStrobesParametersResponse)parent).Port = value;
                    return;
                }

                // Any other parent type fails here without changing anything.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Handles the AGC strobe value, stored as an OltStrobeSingle, on only the two messages
        /// that carry strobe data: the Get response and the Set request.
        /// </summary>
        private class AgcResponseFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltStrobeSingle>
        {
            public override string ShortName
            {
                get { return "Agc"; }
            }

            public override string LongName
            {
                get { return "Agc"; }
            }

            public override string Description
            {
                get { return "AGC strobe parameters"; }
            }

            /// <summary>
            /// Returns the Agc value from a Get response or a Set request; a Get request or a Set
            /// response fails with ArgumentException because neither carries this field.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.OltStrobeSingle GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    return ((GetOltEponStrobesParametersResponse)parent).Agc;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    return ((SetOltEponStrobesParametersRequest)parent).Agc;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets Agc on a Get response or a Set request, leaving the parent unchanged when
            /// neither type matches.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.OltStrobeSingle value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    ((GetOltEponStrobesParametersResponse)parent).Agc = value;
                    return;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    ((SetOltEponStrobesParametersRequest)parent).Agc = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Handles the CDR strobe value; it follows the same two-type rule as the AGC descriptor
        /// and uses the same OltStrobeSingle value type.
        /// </summary>
        private class CdrResponseFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltStrobeSingle>
        {
            public override string ShortName
            {
                get { return "Cdr"; }
            }

            public override string LongName
            {
                get { return "Cdr"; }
            }

            public override string Description
            {
                get { return "CDR strobe parameters"; }
            }

            /// <summary>
            /// Null is rejected before the type tests, then the Cdr property of the matching
            /// message is returned.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.OltStrobeSingle GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    return ((GetOltEponStrobesParametersResponse)parent).Cdr;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    return ((SetOltEponStrobesParametersRequest)parent).Cdr;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes Cdr to a Get response or a Set request and throws for every other type.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.OltStrobeSingle value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    ((GetOltEponStrobesParametersResponse)parent).Cdr = value;
                    return;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    ((SetOltEponStrobesParametersRequest)parent).Cdr = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Handles the first receive strobe; its long name and short name differ only by spacing,
        /// both used for display.
        /// </summary>
        private class FirstReceiveResponseFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltStrobeSingle>
        {
            public override string ShortName
            {
                get { return "FirstReceive"; }
            }

            public override string LongName
            {
                get { return "First Receive"; }
            }

            public override string Description
            {
                get { return "First receive strobe parameters"; }
            }

            /// <summary>
            /// Reads FirstReceive from a Get response or a Set request; other parents throw.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.OltStrobeSingle GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    return ((GetOltEponStrobesParametersResponse)parent).FirstReceive;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    return ((SetOltEponStrobesParametersRequest)parent).FirstReceive;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes FirstReceive on a Get response or a Set request; any other parent throws
            /// ArgumentException after the null check.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.OltStrobeSingle value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    ((GetOltEponStrobesParametersResponse)parent).FirstReceive = value;
                    return;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    ((SetOltEponStrobesParametersRequest)parent).FirstReceive = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Handles the second receive strobe, also an OltStrobeSingle, on the same two message
        /// types as the other strobe descriptors.
        /// </summary>
        private class SecondReceiveResponseFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltStrobeSingle>
        {
            public override string ShortName
            {
                get { return "SecondReceive"; }
            }

            public override string LongName
            {
                get { return "Second Receive"; }
            }

            public override string Description
            {
                get { return "Second receive strobe parameters"; }
            }

            /// <summary>
            /// Returns SecondReceive from the first matching of the two supported types.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.OltStrobeSingle GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    return ((GetOltEponStrobesParametersResponse)parent).SecondReceive;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    return ((SetOltEponStrobesParametersRequest)parent).SecondReceive;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns SecondReceive and returns at once; a parent of any other type throws with no
            /// change made.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.OltStrobeSingle value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    ((GetOltEponStrobesParametersResponse)parent).SecondReceive = value;
                    return;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    ((SetOltEponStrobesParametersRequest)parent).SecondReceive = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Handles the ranging strobe period, stored as the Utilities.UInt24 type that the ranging
        /// and unassigned-grant offsets also use.
        /// </summary>
        private class RangingPeriodResponseFieldDescriptor : FieldDescriptor<Utilities.UInt24>
        {
            public override string ShortName
            {
                get { return "RangingPeriod"; }
            }

            public override string LongName
            {
                get { return "Ranging Period"; }
            }

            public override string Description
            {
                get { return "Ranging strobe period"; }
            }

            /// <summary>
            /// Reads RangingPeriod from a Get response or a Set request; a Get request throws since
            /// it has no such value.
            /// </summary>
            public override Utilities.UInt24 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    return ((GetOltEponStrobesParametersResponse)parent).RangingPeriod;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    return ((SetOltEponStrobesParametersRequest)parent).RangingPeriod;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes RangingPeriod to a Get response or a Set request and rejects every other
            /// parent.
            /// </summary>
            public override void SetValue(object parent, Utilities.UInt24 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    ((GetOltEponStrobesParametersResponse)parent).RangingPeriod = value;
                    return;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    ((SetOltEponStrobesParametersRequest)parent).RangingPeriod = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Handles the ranging strobe offset, a UInt24 value like the period, paired with the
        /// ranging polarity descriptor below.
        /// </summary>
        private class RangingOffsetResponseFieldDescriptor : FieldDescriptor<Utilities.UInt24>
        {
            public override string ShortName
            {
                get { return "RangingOffset"; }
            }

            public override string LongName
            {
                get { return "Ranging Offset"; }
            }

            public override string Description
            {
                get { return "Ranging strobe offset"; }
            }

            /// <summary>
            /// Same lookup order as the other strobe descriptors: null check, then Get response,
            /// then Set request.
            /// </summary>
            public override Utilities.UInt24 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    return ((GetOltEponStrobesParametersResponse)parent).RangingOffset;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    return ((SetOltEponStrobesParametersRequest)parent).RangingOffset;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes RangingOffset on the matching message and throws for any other type.
            /// </summary>
            public override void SetValue(object parent, Utilities.UInt24 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    ((GetOltEponStrobesParametersResponse)parent).RangingOffset = value;
                    return;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    ((SetOltEponStrobesParametersRequest)parent).RangingOffset = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Handles the ranging strobe polarity as an OltStrobePolarity value, limited to the Get
        /// response and the Set request.
        /// </summary>
        private class RangingPolarityResponseFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltStrobePolarity>
        {
            public override string ShortName
            {
                get { return "RangingPolarity"; }
            }

            public override string LongName
            {
                get { return "Ranging Polarity"; }
            }

            public override string Description
            {
                get { return "Ranging strobe polarity"; }
            }

            /// <summary>
            /// Returns RangingPolarity from the first matching message type; a Set response throws
            /// because it only carries the port.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.OltStrobePolarity GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    return ((GetOltEponStrobesParametersResponse)parent).RangingPolarity;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    return ((SetOltEponStrobesParametersRequest)parent).RangingPolarity;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns RangingPolarity to a Get response or a Set request; nothing is written when
            /// the type does not match.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.OltStrobePolarity value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    ((GetOltEponStrobesParametersResponse)parent).RangingPolarity = value;
                    return;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    ((SetOltEponStrobesParametersRequest)parent).RangingPolarity = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Handles the unassigned grant strobe offset, a UInt24 like the ranging offset, on the
        /// same two message types.
        /// </summary>
        private class UnassignedGrantOffsetResponseFieldDescriptor : FieldDescriptor<Utilities.UInt24>
        {
            public override string ShortName
            {
                get { return "UnassignedGrantOffset"; }
            }

            public override string LongName
            {
                get { return "Unassigned Grant Offset"; }
            }

            public override string Description
            {
                get { return "Unassigned grant strobe offset"; }
            }

            /// <summary>
            /// Reads UnassignedGrantOffset after rejecting null, from a Get response or a Set
            /// request.
            /// </summary>
            public override Utilities.UInt24 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    return ((GetOltEponStrobesParametersResponse)parent).UnassignedGrantOffset;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    return ((SetOltEponStrobesParametersRequest)parent).UnassignedGrantOffset;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes UnassignedGrantOffset, returning right after the single assignment that
            /// matches.
            /// </summary>
            public override void SetValue(object parent, Utilities.UInt24 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    ((GetOltEponStrobesParametersResponse)parent).UnassignedGrantOffset = value;
                    return;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    ((SetOltEponStrobesParametersRequest)parent).UnassignedGrantOffset = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Handles the unassigned grant strobe polarity, the last field in both GetAllFields and
        /// GetResponseFields.
        /// </summary>
        private class UnassignedGrantPolarityResponseFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltStrobePolarity>
        {
            public override string ShortName
            {
                get { return "UnassignedGrantPolarity"; }
            }

            public override string LongName
            {
                get { return "Unassigned Grant Polarity"; }
            }

            public override string Description
            {
                get { return "Unassigned grant strobe polarity"; }
            }

            /// <summary>
            /// Returns UnassignedGrantPolarity from a Get response or a Set request; other types
            /// throw ArgumentException.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.OltStrobePolarity GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    return ((GetOltEponStrobesParametersResponse)parent).UnassignedGrantPolarity;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    return ((SetOltEponStrobesParametersRequest)parent).UnassignedGrantPolarity;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes UnassignedGrantPolarity to a Get response or a Set request; any other parent
            /// reaches the final throw without being changed.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.OltStrobePolarity value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetOltEponStrobesParametersResponse)
                {
                    ((GetOltEponStrobesParametersResponse)parent).UnassignedGrantPolarity = value;
                    return;
                }
                if (parent is SetOltEponStrobesParametersRequest)
                {
                    ((SetOltEponStrobesParametersRequest)parent).UnassignedGrantPolarity = value;
                    return;
                }

                // The same message and exception type as in every other descriptor, so callers can
                // handle a wrong parent the same way for any field.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
