/*
 * Describes one request/response message pair for reading a set of IPv6 DHCP/NDP parameters, and
 * links it to a paired set message. The descriptor supplies fixed metadata (ID, names, category)
 * and two converter lists. One converter turns a get request into a set response and the other
 * turns a get response into a set request, each by calling a method on the source object. The
 * nested field descriptors each read or write one parameter. Every field descriptor accepts either
 * a GetIpv6DhcpNdpParametersResponse or a SetIpv6DhcpNdpParametersRequest, so the same ten field
 * definitions serve a reply and the request built from it.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state, and every member returns constants or new objects. Callers can use any
    /// instance interchangeably and re-read a property without side effects.
    /// </summary>
    internal sealed class GetIpv6DhcpNdpParametersDescriptor : MessageDescriptor
    {
	    public override Type RequestType { get { return typeof(GetIpv6DhcpNdpParametersRequest); } }
	    public override Type ResponseType { get { return typeof(GetIpv6DhcpNdpParametersResponse); } }
        /// <summary>
        /// The message ID is 478, while both converters below pass 479 for their conversion target.
        /// Changing either number changes which message the framework associates with this
        /// descriptor or its conversions.
        /// </summary>
        public override ushort MessageID { get { return 478; } }
        public override string ShortName { get { return "GetIpv6DhcpNdpParameters"; } }
        public override string LongName { get { return "Get IPv6 DHCP / NDP Parameters"; } }
        public override string Description { get { return "Manage OLT IPv6 DHCP/NDP IPv6 configuration"; } }
        public override ICategory Category { get { return Categories.Layer3; } }

        /// <summary>
        /// Each read of this property builds a new array holding one converter. That converter maps
        /// a GetIpv6DhcpNdpParametersRequest to a SetIpv6DhcpNdpParametersResponse through
        /// ToSetResponse, and the display name and 479 are passed to it unchanged.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] 
                {
                    new MessageConverter<GetIpv6DhcpNdpParametersRequest,
                        SetIpv6DhcpNdpParametersResponse>(
                        "To Set IPv6 DHCP / NDP Parameters Response",
                        479,
                        ToSetResponse)
                };
            }
        }

        /// <summary>
        /// Mirrors RequestConverters in the other direction. A GetIpv6DhcpNdpParametersResponse
        /// read back can be turned into a SetIpv6DhcpNdpParametersRequest through ToSetRequest, so
        /// the parameters just fetched can be edited and sent as a set. The field descriptors below
        /// accept both types, so the same fields stay readable and writable after conversion.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] 
                {
                    new MessageConverter<GetIpv6DhcpNdpParametersResponse,
                        SetIpv6DhcpNdpParametersRequest>(
                        "To Set IPv6 DHCP / NDP Parameters Request",
                        479,
                        ToSetRequest)
                };
            }
        }

        /// <summary>
        /// Adapts the source object's own ToSetResponse method to the static delegate shape the
        /// MessageConverter constructor takes. All mapping of values is done by that method, not
        /// here.
        /// </summary>
        private static SetIpv6DhcpNdpParametersResponse ToSetResponse(GetIpv6DhcpNdpParametersRequest source)
        {
            return source.ToSetResponse();
        }
	
	    /// <summary>
	    /// Same adapter as ToSetResponse, but for the response-to-request direction used by
	    /// ResponseConverters. The conversion logic itself lives in the source object's
	    /// ToSetRequest.
	    /// </summary>
	    private static SetIpv6DhcpNdpParametersRequest ToSetRequest(GetIpv6DhcpNdpParametersResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists the ten response field descriptors as new instances on each call, and no separate
        /// field for the get request is listed. The list matches GetResponseFields entry for entry
        /// and in the same order. A new parameter therefore has to be added to both lists, or the
        /// two views of the message will differ.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
		        new ModeBitsResponseFieldDescriptor(),
		        new MaxLearnedClientsResponseFieldDescriptor(),
		        new MaxLearnedAddressesResponseFieldDescriptor(),
		        new MaxAddressesPerClientResponseFieldDescriptor(),
		        new IpHeaderHopCountLimitResponseFieldDescriptor(),
		        new DhcpRelayHopCountLimitResponseFieldDescriptor(),
		        new RelayAgentIPv6DAResponseFieldDescriptor(),
		        new RelayAgentMacDAResponseFieldDescriptor(),
		        new ServerResponseTimeoutResponseFieldDescriptor(),
		        new TimerUpdateIntervalResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// Returns the same ten descriptors, in the same order, as GetAllFields. Each call creates
        /// new descriptor objects, so callers do not share instances between calls.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
		        new ModeBitsResponseFieldDescriptor(),
		        new MaxLearnedClientsResponseFieldDescriptor(),
		        new MaxLearnedAddressesResponseFieldDescriptor(),
		        new MaxAddressesPerClientResponseFieldDescriptor(),
		        new IpHeaderHopCountLimitResponseFieldDescriptor(),
		        new DhcpRelayHopCountLimitResponseFieldDescriptor(),
		        new RelayAgentIPv6DAResponseFieldDescriptor(),
		        new RelayAgentMacDAResponseFieldDescriptor(),
		        new ServerResponseTimeoutResponseFieldDescriptor(),
		        new TimerUpdateIntervalResponseFieldDescriptor()
            };
        }
	
	    /// <summary>
	    /// Exposes ModeBits as an OltIPv6ModeBits value. Its GetValue/SetValue pattern repeats in
	    /// every field descriptor below: reject null, then test the runtime type with
	    /// IsAssignableFrom, so the exact type or any subclass of it matches. Any other object type
	    /// raises ArgumentException.
	    /// </summary>
	    private class ModeBitsResponseFieldDescriptor : FieldDescriptor<OltIPv6ModeBits>
        {
            public override string ShortName { get { return "ModeBits"; } }
            public override string LongName { get { return "Mode Bits"; } }
            public override string Description { get { return "IPv6 mode bits"; } }

            /// <summary>
            /// Trace for a SetIpv6DhcpNdpParametersRequest parent: the response-type test fails,
            /// the request-type test succeeds, and that object's ModeBits is returned. A parent of
            /// an unrelated type fails both tests and reaches the throw.
            /// </summary>
            public override OltIPv6ModeBits GetValue(object parent)
            {
                // Runs before the type tests so that a null parent is reported as
                // ArgumentNullException naming "parent". Without it, null would fail both type
                // tests and surface as the less specific ArgumentException.
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv6DhcpNdpParametersResponse)parent).ModeBits; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv6DhcpNdpParametersRequest)parent).ModeBits; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes into the first matching object and returns at once, so exactly one property
            /// is set per call. The value is assigned as given, with no validation of the bits
            /// here.
            /// </summary>
            public override void SetValue(object parent, OltIPv6ModeBits value)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv6DhcpNdpParametersResponse)parent).ModeBits = value; return; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv6DhcpNdpParametersRequest)parent).ModeBits = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
	
	    /// <summary>
	    /// Exposes MaxLearnedClients as a ushort, so values are limited to 0–65535 by the type
	    /// itself. No further range check is made, and 0 is written and read like any other value.
	    /// </summary>
	    private class MaxLearnedClientsResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "MaxLearnedClients"; } }
            public override string LongName { get { return "Max Learned Clients"; } }
            public override string Description { get { return "Maximum number of learned clients"; } }

            /// <summary>
            /// Dispatch follows ModeBits: null throws ArgumentNullException, a response or request
            /// parent yields its MaxLearnedClients, and anything else throws ArgumentException.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv6DhcpNdpParametersResponse)parent).MaxLearnedClients; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv6DhcpNdpParametersRequest)parent).MaxLearnedClients; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv6DhcpNdpParametersResponse)parent).MaxLearnedClients = value; return; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv6DhcpNdpParametersRequest)parent).MaxLearnedClients = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
	
	    /// <summary>
	    /// Exposes MaxLearnedAddresses, also a ushort (0–65535). It uses the same null check and
	    /// type dispatch as the other descriptors and applies no limit of its own.
	    /// </summary>
	    private class MaxLearnedAddressesResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "MaxLearnedAddresses"; } }
            public override string LongName { get { return "Max Learned Addresses"; } }
            public override string Description { get { return "Maximum number of learned client IPv6 addresses"; } }

            public override ushort GetValue(object parent)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv6DhcpNdpParametersResponse)parent).MaxLearnedAddresses; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv6DhcpNdpParametersRequest)parent).MaxLearnedAddresses; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Setting stores the ushort unchanged on whichever of the two accepted types the
            /// parent is. No relation to MaxLearnedClients or MaxAddressesPerClient is enforced
            /// here.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv6DhcpNdpParametersResponse)parent).MaxLearnedAddresses = value; return; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv6DhcpNdpParametersRequest)parent).MaxLearnedAddresses = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
	
	    /// <summary>
	    /// Exposes MaxAddressesPerClient as a byte, so it spans only 0–255, unlike the two ushort
	    /// maxima above. A caller holding a larger number must narrow it before calling SetValue.
	    /// </summary>
	    private class MaxAddressesPerClientResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "MaxAddressesPerClient"; } }
            public override string LongName { get { return "Max Addresses Per Client"; } }
            public override string Description { get { return "Maximum number of IPv6 addresses per client"; } }

            public override byte GetValue(object parent)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv6DhcpNdpParametersResponse)parent).MaxAddressesPerClient; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv6DhcpNdpParametersRequest)parent).MaxAddressesPerClient; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, byte value)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv6DhcpNdpParametersResponse)parent).MaxAddressesPerClient = value; return; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv6DhcpNdpParametersRequest)parent).MaxAddressesPerClient = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
	
	    /// <summary>
	    /// Exposes IpHeaderHopCountLimit as a byte (0–255). The description ties it to received
	    /// relay forward messages, but this descriptor only moves the value between the message
	    /// objects and does not apply it.
	    /// </summary>
	    private class IpHeaderHopCountLimitResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "IpHeaderHopCountLimit"; } }
            public override string LongName { get { return "IP Header Hop Count Limit"; } }
            public override string Description { get { return "IP header hop count limit (limit imposed on received relay forward message)"; } }

            public override byte GetValue(object parent)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv6DhcpNdpParametersResponse)parent).IpHeaderHopCountLimit; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv6DhcpNdpParametersRequest)parent).IpHeaderHopCountLimit; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes the byte to the first matching parent type and returns. Parents of other
            /// types fall through to the ArgumentException below.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv6DhcpNdpParametersResponse)parent).IpHeaderHopCountLimit = value; return; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv6DhcpNdpParametersRequest)parent).IpHeaderHopCountLimit = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
	
	    /// <summary>
	    /// Exposes DhcpRelayHopCountLimit, a byte separate from IpHeaderHopCountLimit. Both are
	    /// read and written independently, and no ordering between them is checked.
	    /// </summary>
	    private class DhcpRelayHopCountLimitResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "DhcpRelayHopCountLimit"; } }
            public override string LongName { get { return "Dhcp Relay Hop Count Limit"; } }
            public override string Description { get { return "DHCP relay forward hop count limit"; } }

            public override byte GetValue(object parent)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv6DhcpNdpParametersResponse)parent).DhcpRelayHopCountLimit; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv6DhcpNdpParametersRequest)parent).DhcpRelayHopCountLimit; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, byte value)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv6DhcpNdpParametersResponse)parent).DhcpRelayHopCountLimit = value; return; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv6DhcpNdpParametersRequest)parent).DhcpRelayHopCountLimit = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
	
	    /// <summary>
	    /// Exposes RelayAgentIPv6DA as an Ipv6Address. The description gives 0 a special meaning,
	    /// but GetValue and SetValue pass the address through untouched, so any meaning of a zero
	    /// address must be handled where the value is used.
	    /// </summary>
	    private class RelayAgentIPv6DAResponseFieldDescriptor : FieldDescriptor<Ipv6Address>
        {
            public override string ShortName { get { return "RelayAgentIPv6DA"; } }
            public override string LongName { get { return "Relay Agent I Pv6 D A"; } }
            public override string Description { get { return "Relay agent IPv6 destination address (0 for well-known)"; } }

            public override Ipv6Address GetValue(object parent)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv6DhcpNdpParametersResponse)parent).RelayAgentIPv6DA; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv6DhcpNdpParametersRequest)parent).RelayAgentIPv6DA; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns the given Ipv6Address directly to the matching parent, with no check on its
            /// content.
            /// </summary>
            public override void SetValue(object parent, Ipv6Address value)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv6DhcpNdpParametersResponse)parent).RelayAgentIPv6DA = value; return; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv6DhcpNdpParametersRequest)parent).RelayAgentIPv6DA = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
	
	    /// <summary>
	    /// Exposes RelayAgentMacDA as a MacAddress. As with the IPv6 address, the description gives
	    /// 0 a meaning, but the descriptor stores and returns the value as is without interpreting
	    /// zero.
	    /// </summary>
	    private class RelayAgentMacDAResponseFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "RelayAgentMacDA"; } }
            public override string LongName { get { return "Relay Agent MAC D A"; } }
            public override string Description { get { return "Relay agent MAC destination address (0 to retain MAC DA from client)"; } }

            public override MacAddress GetValue(object parent)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv6DhcpNdpParametersResponse)parent).RelayAgentMacDA; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv6DhcpNdpParametersRequest)parent).RelayAgentMacDA; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The matching parent's RelayAgentMacDA receives the value exactly as passed, and only
            /// the first matching type test leads to an assignment.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv6DhcpNdpParametersResponse)parent).RelayAgentMacDA = value; return; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv6DhcpNdpParametersRequest)parent).RelayAgentMacDA = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
	
	    /// <summary>
	    /// Exposes ServerResponseTimeout as a byte in seconds, so the longest timeout expressible
	    /// is 255 seconds. Zero is accepted here like any other byte.
	    /// </summary>
	    private class ServerResponseTimeoutResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "ServerResponseTimeout"; } }
            public override string LongName { get { return "Server Response Timeout"; } }
            public override string Description { get { return "Server response timeout in seconds"; } }

            public override byte GetValue(object parent)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv6DhcpNdpParametersResponse)parent).ServerResponseTimeout; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv6DhcpNdpParametersRequest)parent).ServerResponseTimeout; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Follows the shared pattern: null check, then assignment on a response or request
            /// parent, otherwise ArgumentException.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv6DhcpNdpParametersResponse)parent).ServerResponseTimeout = value; return; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv6DhcpNdpParametersRequest)parent).ServerResponseTimeout = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
	
	    /// <summary>
	    /// Exposes TimerUpdateInterval as a byte in seconds, giving a range of 0–255 seconds with
	    /// no further validation in this descriptor.
	    /// </summary>
	    private class TimerUpdateIntervalResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "TimerUpdateInterval"; } }
            public override string LongName { get { return "Timer Update Interval"; } }
            public override string Description { get { return "Timer update interval in seconds"; } }

            public override byte GetValue(object parent)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv6DhcpNdpParametersResponse)parent).TimerUpdateInterval; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv6DhcpNdpParametersRequest)parent).TimerUpdateInterval; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Same pattern as the other setters. Because every descriptor accepts both
            /// GetIpv6DhcpNdpParametersResponse and SetIpv6DhcpNdpParametersRequest, a value edited
            /// here survives a conversion done through ToSetRequest only if that method copies it.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if(parent == null) { throw new ArgumentNullException("parent"); }
                if(parent != null && typeof(GetIpv6DhcpNdpParametersResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv6DhcpNdpParametersResponse)parent).TimerUpdateInterval = value; return; }
                if(parent != null && typeof(SetIpv6DhcpNdpParametersRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv6DhcpNdpParametersRequest)parent).TimerUpdateInterval = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
	}
}
