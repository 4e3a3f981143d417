/*
 * Describes message 519, the Get IPv4 port parameters exchange for one OLT LNP port, to the
 * message framework: its request and response classes, names, category, field lists and its
 * conversions to message 520. The request carries only the LnpPort ID, while the response adds the
 * Sa source address and a 64-bit Reserved word. Nested field descriptors read and write each
 * property by testing the runtime type of the given object against the 519 and 520 classes and
 * casting to the first match, so one descriptor serves several classes. The two converter helpers
 * forward to ToSetResponse and ToSetRequest on the message objects.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The class has no fields and every member returns a constant or a new array, so instances are
    /// interchangeable.
    /// </summary>
    internal sealed class GetIpv4PortParametersDescriptor : MessageDescriptor
    {

			public override Type RequestType
            {
                get
                {
                    return typeof(GetIpv4PortParametersRequest);
                }
            }

            public override Type ResponseType
            {
                get
                {
                    return typeof(GetIpv4PortParametersResponse);
                }
            }

            /// <summary>
            /// Matches the 519 that GetIpv4PortParametersRequest and GetIpv4PortParametersResponse
            /// report through IMessagePart.MessageID.
            /// </summary>
            public override ushort MessageID
            {
                get
                {
                    return 519;
                }
            }

            public override string ShortName
            {
                get
                {
                    return "GetIpv4PortParameters";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Get IPv4 Port Parameters";
                }
            }

            public override string Description
            {
                get
                {
                    return "Manage IPv4 parameters per OLT LNP port";
                }
            }

            public override ICategory Category
            {
                get
                {
                    return Categories.Layer3;
                }
            }

            /// <summary>
            /// A 519 request converts to a 520 response; LnpPort, the only field the request has,
            /// is what the two share.
            /// </summary>
            public override IEnumerable<IMessageConverter> RequestConverters
            {
                get
                {
                    return new IMessageConverter[] { 
						new MessageConverter<GetIpv4PortParametersRequest, SetIpv4PortParametersResponse>("To Set IPv4 Port Parameters Response", (ushort)520, ToSetResponse),
													};
                }
            }

            /// <summary>
            /// A 519 response converts to a 520 request; ToSetRequest copies LnpPort, Sa and
            /// Reserved across.
            /// </summary>
            public override IEnumerable<IMessageConverter> ResponseConverters
            {
                get
                {
                    return new IMessageConverter[] { 
						new MessageConverter<GetIpv4PortParametersResponse, SetIpv4PortParametersRequest>("To Set IPv4 Port Parameters Request", (ushort)520, ToSetRequest),
													};
                }
            }

			/// <summary>
			/// Delegate targets that forward to the conversion methods on the source object, so a
			/// null source fails at the call.
			/// </summary>
			private static SetIpv4PortParametersResponse ToSetResponse(GetIpv4PortParametersRequest source) { return source.ToSetResponse(); }
			private static SetIpv4PortParametersRequest ToSetRequest(GetIpv4PortParametersResponse source) { return source.ToSetRequest(); }

            /// <summary>
            /// Three fields in wire order: port, source address, reserved word.
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetAllFields()
            {
                return new IFieldDescriptor[] { 
										new LnpPortIDFieldDescriptor(),
										new SaResponseFieldDescriptor(),
										new ReservedResponseFieldDescriptor(),
									};
            }

            /// <summary>
            /// LnpPort alone identifies the exchange; the request's SendResult compares it between
            /// the sent request and the reply.
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetIDFields()
            {
                return new IFieldDescriptor[] { 
										new LnpPortIDFieldDescriptor(),
									};
            }

            /// <summary>
            /// The request carries only the port it asks about.
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetRequestFields()
            {
                return new IFieldDescriptor[] { 
										new LnpPortIDFieldDescriptor(),
									};
            }

            /// <summary>
            /// The response echoes the port and adds Sa and Reserved.
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetResponseFields()
            {
                return new IFieldDescriptor[] { 
										new LnpPortIDFieldDescriptor(),
										new SaResponseFieldDescriptor(),
										new ReservedResponseFieldDescriptor(),
									};
            }


			/// <summary>
			/// Accessor for the PortLabel LnpPort property, present on all four 519 and 520 request
			/// and response classes.
			/// </summary>
			private sealed class LnpPortIDFieldDescriptor : FieldDescriptor<PortLabel>
            {
                public override string ShortName
                {
                    get
                    {
                        return "LnpPort";
                    }
                }

                public override string LongName
                {
                    get
                    {
                        return "Lnp Port";
                    }
                }

                public override string Description
                {
                    get
                    {
                        return "Target OLT LNP port";
                    }
                }

                /// <summary>
                /// Returns LnpPort from the first class the argument's runtime type matches. Null
                /// throws ArgumentNullException; any other type throws ArgumentException.
                /// </summary>
                public override PortLabel GetValue(object parent)
                {
                    if (parent == null)
                    {
                        throw new ArgumentNullException("parent");
                    }
					if(parent != null && typeof(GetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType())) 
					{
                        return ((GetIpv4PortParametersRequest)(parent)).LnpPort;
                    }
					if(parent != null && typeof(GetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType())) 
					{
                        return ((GetIpv4PortParametersResponse)(parent)).LnpPort;
                    }
					if(parent != null && typeof(SetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType())) 
					{
                        return ((SetIpv4PortParametersRequest)(parent)).LnpPort;
                    }
					if(parent != null && typeof(SetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType())) 
					{
                        return ((SetIpv4PortParametersResponse)(parent)).LnpPort;
                    }
					throw new ArgumentException("parent was not of correct type for this field");
                }

                /// <summary>
                /// Stores the port on the first matching class. For the two 519 classes, whose
                /// setters reject null, a null value throws ArgumentNullException from the property
                /// setter.
                /// </summary>
                public override void SetValue(object parent, PortLabel value)
                {
					if (parent == null)
                    {
                        throw new ArgumentNullException("parent");
                    }
					if(parent != null && typeof(GetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType())) 
					{
                        ((GetIpv4PortParametersRequest)(parent)).LnpPort = value;
						return;
                    }
					if(parent != null && typeof(GetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType())) 
					{
                        ((GetIpv4PortParametersResponse)(parent)).LnpPort = value;
						return;
                    }
					if(parent != null && typeof(SetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType())) 
					{
                        ((SetIpv4PortParametersRequest)(parent)).LnpPort = value;
						return;
                    }
					if(parent != null && typeof(SetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType())) 
					{
                        ((SetIpv4PortParametersResponse)(parent)).LnpPort = value;
						return;
                    }
					throw new ArgumentException("parent was not of correct type for this field");
                }
            }

			/// <summary>
			/// Accessor for the IpAddress Sa property, which only the 519 response and the 520
			/// request carry; a 519 request or 520 response is rejected with ArgumentException.
			/// </summary>
			private sealed class SaResponseFieldDescriptor : FieldDescriptor<Utilities.IpAddress>
            {
                public override string ShortName
                {
                    get
                    {
                        return "Sa";
                    }
                }

                public override string LongName
                {
                    get
                    {
                        return "Sa";
                    }
                }

                public override string Description
                {
                    get
                    {
                        return "IPv4 source address";
                    }
                }

                /// <summary>
                /// Checks the 519 response before the 520 request and returns the stored address
                /// object.
                /// </summary>
                public override Utilities.IpAddress GetValue(object parent)
                {
                    if (parent == null)
                    {
                        throw new ArgumentNullException("parent");
                    }
					if(parent != null && typeof(GetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType())) 
					{
                        return ((GetIpv4PortParametersResponse)(parent)).Sa;
                    }
					if(parent != null && typeof(SetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType())) 
					{
                        return ((SetIpv4PortParametersRequest)(parent)).Sa;
                    }
					throw new ArgumentException("parent was not of correct type for this field");
                }

                /// <summary>
                /// Writes Sa through the same two type tests; for the 519 response, a null address
                /// is refused by the property setter.
                /// </summary>
                public override void SetValue(object parent, Utilities.IpAddress value)
                {
					if (parent == null)
                    {
                        throw new ArgumentNullException("parent");
                    }
					if(parent != null && typeof(GetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType())) 
					{
                        ((GetIpv4PortParametersResponse)(parent)).Sa = value;
						return;
                    }
					if(parent != null && typeof(SetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType())) 
					{
                        ((SetIpv4PortParametersRequest)(parent)).Sa = value;
						return;
                    }
					throw new ArgumentException("parent was not of correct type for this field");
                }
            }

			/// <summary>
			/// Accessor for the UInt64 Reserved word on the same two classes as Sa; any UInt64
			/// value is accepted.
			/// </summary>
			private sealed class ReservedResponseFieldDescriptor : FieldDescriptor<UInt64>
            {
                public override string ShortName
                {
                    get
                    {
                        return "Reserved";
                    }
                }

                public override string LongName
                {
                    get
                    {
                        return "Reserved";
                    }
                }

                public override string Description
                {
                    get
                    {
                        return "Reserved -- set to 0";
                    }
                }

                /// <summary>
                /// Returns Reserved from the 519 response or the 520 request; other types throw
                /// ArgumentException.
                /// </summary>
                public override UInt64 GetValue(object parent)
                {
                    if (parent == null)
                    {
                        throw new ArgumentNullException("parent");
                    }
					if(parent != null && typeof(GetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType())) 
					{
                        return ((GetIpv4PortParametersResponse)(parent)).Reserved;
                    }
					if(parent != null && typeof(SetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType())) 
					{
                        return ((SetIpv4PortParametersRequest)(parent)).Reserved;
                    }
					throw new ArgumentException("parent was not of correct type for this field");
                }

                /// <summary>
                /// Stores Reserved on the first matching class; the value is not checked against
                /// zero here.
                /// </summary>
                public override void SetValue(object parent, UInt64 value)
                {
					if (parent == null)
                    {
                        throw new ArgumentNullException("parent");
                    }
					if(parent != null && typeof(GetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType())) 
					{
                        ((GetIpv4PortParametersResponse)(parent)).Reserved = value;
						return;
                    }
					if(parent != null && typeof(SetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType())) 
					{
                        ((SetIpv4PortParametersRequest)(parent)).Reserved = value;
						return;
                    }
					throw new ArgumentException("parent was not of correct type for this field");
                }
            }

    }
}
