/*
 * Defines message 0x0151, which writes one multicast domain's IGMP proxy settings to the OLT and
 * gets back a reply identified by DomainId. The descriptor registers the request and response
 * types and their field lists. It also registers converters that turn a set request into a get
 * response, and a set response into a get request, for the matching message 0x0150. The request
 * reuses the get-response body, so its 22 fields and their wire form come from that base class,
 * while the response reuses the get-request body and carries only DomainId. Sending goes through
 * TrySend, whose SendResult constructor checks that the reply's DomainId matches the request's;
 * the Send forms also throw on any error recorded in the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	#region Message descriptor

	/// <summary>
	/// Ties the set request type, set response type and message ID 0x0151 together for the
	/// framework; the remaining base arguments are the message's name, title, description and
	/// category.
	/// </summary>
	internal class SetOltIPMulticastDomainProxyProvisioningDescriptor : MessageDescriptor
	{
		public SetOltIPMulticastDomainProxyProvisioningDescriptor()
			: base(typeof(SetOltIPMulticastDomainProxyProvisioningRequest), typeof(SetOltIPMulticastDomainProxyProvisioningResponse), 0x0151, "SetOltIPMulticastDomainProxyProvisioning", "Set OLT IP Multicast Domain Proxy Provisioning", "Manage OLT IGMP proxy provisioning per-domain", Categories.Igmp)
		{
		}

		#region Request Converters

		/// <summary>
		/// A set request can be offered as a 0x0150 get response. The converter wraps the request's
		/// own ToGetResponse, which copies all 22 values.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return
					new[]
					{
						new MessageConverter<SetOltIPMulticastDomainProxyProvisioningRequest, GetOltIPMulticastDomainProxyProvisioningResponse>("Get OLT IP Multicast Domain Proxy Provisioning Response", 0x0150, ToGetResponse)
					};
			}
		}

		/// <summary>
		/// A static adapter, so the converter can take a method group; it only forwards to the
		/// instance method.
		/// </summary>
		private static GetOltIPMulticastDomainProxyProvisioningResponse ToGetResponse(SetOltIPMulticastDomainProxyProvisioningRequest source)
		{
			return source.ToGetResponse();
		}

		#endregion

		#region Response Converters

		/// <summary>
		/// A set response can be offered as a 0x0150 get request. The response holds only DomainId,
		/// so that is the only value carried over.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return
					new[]
					{
						new MessageConverter<SetOltIPMulticastDomainProxyProvisioningResponse, GetOltIPMulticastDomainProxyProvisioningRequest>("Get OLT IP Multicast Domain Proxy Provisioning Request", 0x0150, ToGetRequest)
					};
			}
		}

		/// <summary>
		/// Forwards to the response's ToGetRequest, in the same way ToGetResponse forwards for the
		/// request.
		/// </summary>
		private static GetOltIPMulticastDomainProxyProvisioningRequest ToGetRequest(SetOltIPMulticastDomainProxyProvisioningResponse source)
		{
			return source.ToGetRequest();
		}

		#endregion

		/// <summary>
		/// Lists 22 fields in wire order: DomainId first, then the 21 provisioning values from the
		/// NNI port bitmap through the IPv6 proxy address. The descriptor types are the GetOlt
		/// ones, matching the body inherited from the get-response base class.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			       	{
						new GetOltIPMulticastDomainProxyProvisioning_IDField_DomainIdFieldDescriptor() ,
				new GetOltIPMulticastDomainProxyProvisioning_Response_NniPortBitmapFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_EponPortBitmapFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_MinBwFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_MaxBwFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_DefaultBwFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_MaxGroupsFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_MinGroupsFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_RobustnessCountFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_GeneralQueryIntervalFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_GeneralQueryResponseTimeoutFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_GeneralQueryResponseWindowFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_StartQueryCountFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_StartQueryIntervalFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_LastMemQueryCountFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_LastMemQueryIntervalFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_LastMemQueryResponseWindowFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_RexmitCountFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_RexmitIntervalFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_OptionBitsFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_ProxyIPv4AddrFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_ProxyIPv6AddrFieldDescriptor(),
			       	};
		}

		/// <summary>
		/// DomainId alone identifies the domain, and it is the field SendResult compares between
		/// the request and its reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			       	{
						new GetOltIPMulticastDomainProxyProvisioning_IDField_DomainIdFieldDescriptor() ,
			       	};
		}

		/// <summary>
		/// The same 22 fields as GetAllFields, because every field travels in the request.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			       	{
						new GetOltIPMulticastDomainProxyProvisioning_IDField_DomainIdFieldDescriptor() ,
				new GetOltIPMulticastDomainProxyProvisioning_Response_NniPortBitmapFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_EponPortBitmapFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_MinBwFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_MaxBwFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_DefaultBwFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_MaxGroupsFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_MinGroupsFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_RobustnessCountFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_GeneralQueryIntervalFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_GeneralQueryResponseTimeoutFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_GeneralQueryResponseWindowFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_StartQueryCountFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_StartQueryIntervalFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_LastMemQueryCountFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_LastMemQueryIntervalFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_LastMemQueryResponseWindowFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_RexmitCountFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_RexmitIntervalFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_OptionBitsFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_ProxyIPv4AddrFieldDescriptor(),
				new GetOltIPMulticastDomainProxyProvisioning_Response_ProxyIPv6AddrFieldDescriptor(),
			       	};
		}

		/// <summary>
		/// The reply carries only DomainId, which matches the response class's get-request base.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			       	{
						new GetOltIPMulticastDomainProxyProvisioning_IDField_DomainIdFieldDescriptor() ,
			       	};
		}
	}

	#endregion

	#region Request

	/// <summary>
	/// Set OLT IP Multicast Domain Proxy Provisioning
	/// <para>
	/// Manage OLT IGMP proxy provisioning per-domain
	/// </para>
	/// </summary>
	public class SetOltIPMulticastDomainProxyProvisioningRequest : GetOltIPMulticastDomainProxyProvisioningResponseBase, IMessageRequest, IEquatable<SetOltIPMulticastDomainProxyProvisioningRequest>, ICloneable
	{
		/// <summary>
		/// Leaves every field as the base constructor sets it.
		/// </summary>
		public SetOltIPMulticastDomainProxyProvisioningRequest()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SetOltIPMulticastDomainProxyProvisioningRequest" /> class with all fields populated.
		/// </summary>
		public SetOltIPMulticastDomainProxyProvisioningRequest(ushort domainId, uint nniPortBitmap, uint eponPortBitmap, uint minBw, uint maxBw, uint defaultBw, ushort maxGroups, ushort minGroups, ushort robustnessCount, ushort generalQueryInterval, ushort generalQueryResponseTimeout, ushort generalQueryResponseWindow, ushort startQueryCount, ushort startQueryInterval, ushort lastMemQueryCount, ushort lastMemQueryInterval, ushort lastMemQueryResponseWindow, ushort rexmitCount, ushort rexmitInterval, OltIgmpOptions optionBits, IpAddress proxyIPv4Addr, Ipv6Address proxyIPv6Addr)
			: this()
		{
			// Each argument goes through the inherited property setter, in the same order as the
			// field lists.
			DomainId = domainId;
			NniPortBitmap = nniPortBitmap;
			EponPortBitmap = eponPortBitmap;
			MinBw = minBw;
			MaxBw = maxBw;
			DefaultBw = defaultBw;
			MaxGroups = maxGroups;
			MinGroups = minGroups;
			RobustnessCount = robustnessCount;
			GeneralQueryInterval = generalQueryInterval;
			GeneralQueryResponseTimeout = generalQueryResponseTimeout;
			GeneralQueryResponseWindow = generalQueryResponseWindow;
			StartQueryCount = startQueryCount;
			StartQueryInterval = startQueryInterval;
			LastMemQueryCount = lastMemQueryCount;
			LastMemQueryInterval = lastMemQueryInterval;
			LastMemQueryResponseWindow = lastMemQueryResponseWindow;
			RexmitCount = rexmitCount;
			RexmitInterval = rexmitInterval;
			OptionBits = optionBits;
			ProxyIPv4Addr = proxyIPv4Addr;
			ProxyIPv6Addr = proxyIPv6Addr;
		}
		#region IMessagePart Members

		/// <summary>
		/// The explicit implementation exposes the ID only through IMessagePart. It equals the
		/// descriptor's 0x0151, and the response class returns the same value.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 0x0151; }
		}

		#endregion

		/// <summary>
		/// Sends this message. Returns a SendResult indicating the result.
		/// </summary>
		/// <param name="olt">The olt to send this message through.</param>
		/// <returns>A SendResult containing the response or indicating a fault.</returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			// Every call hands olt.Send a new response instance alongside this request. The
			// library result is wrapped in SendResult, whose constructor can throw
			// IDFieldMismatchException even from this non-throwing form.
			return new SendResult(olt.Send(this, new SetOltIPMulticastDomainProxyProvisioningResponse()));
		}

		/// <summary>
		/// Sends this message. Returns the response if successful.
		/// </summary>
		/// <param name="olt">The olt to send this message through.</param>
		/// <returns>The response.</returns>
		/// <exception cref="OltTimeoutException" />
		/// <exception cref="OltDisconnectedException" />
		/// <exception cref="ResponseStatusException" />
		/// <exception cref="IDFieldMismatchException" />
		/// <exception cref="IncompleteMessageException" />
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			// Does the same send as TrySend. ThrowErrorExceptions then turns any fault recorded in
			// the result into an exception; on success the same result object is returned.
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Sends this message with a given a timeout. Returns a SendResult indicating the result.
		/// </summary>
		/// <param name="olt">The olt to send this message through.</param>
		/// <param name="timeout">The maximum amount of time to wait for a response.</param>
		/// <returns>A SendResult containing the response or indicating a fault.</returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			// The TimeSpan overload; apart from the timeout it matches the untimed TrySend,
			// including the DomainId check.
			return new SendResult(olt.Send(this, new SetOltIPMulticastDomainProxyProvisioningResponse(), timeout));
		}

		/// <summary>
		/// Sends this message with a given a timeout. Returns the response if successful.
		/// </summary>
		/// <param name="olt">The olt to send this message through.</param>
		/// <param name="timeout">The maximum amount of time to wait for a response.</param>
		/// <returns>The response.</returns>
		/// <exception cref="OltTimeoutException" />
		/// <exception cref="OltDisconnectedException" />
		/// <exception cref="ResponseStatusException" />
		/// <exception cref="IDFieldMismatchException" />
		/// <exception cref="IncompleteMessageException" />
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			// This is the throwing form of the TimeSpan overload and follows the same
			// TrySend-then-ThrowErrorExceptions steps.
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// <para>Sends this message with a given a timeout in milliseconds.</para>
		/// <para>Returns a SendResult indicating the result.</para>
		/// </summary>
		/// <param name="olt">The olt to send this message through.</param>
		/// <param name="timeoutMs">The maximum amount of time in milliseconds to wait for a response.</param>
		/// <returns>A SendResult containing the response or indicating a fault.</returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			// The millisecond overload passes the int unchanged to olt.Send.
			return new SendResult(olt.Send(this, new SetOltIPMulticastDomainProxyProvisioningResponse(), timeoutMs));
		}

		/// <summary>
		/// <para>Sends this message with a given a timeout in milliseconds. </para>
		/// <para>Returns the response if successful.</para>
		/// </summary>
		/// <param name="olt">The olt to send this message through.</param>
		/// <param name="timeoutMs">The maximum amount of time in milliseconds to wait for a response.</param>
		/// <returns>The response.</returns>
		/// <exception cref="OltTimeoutException" />
		/// <exception cref="OltDisconnectedException" />
		/// <exception cref="ResponseStatusException" />
		/// <exception cref="IDFieldMismatchException" />
		/// <exception cref="IncompleteMessageException" />
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			// This is the throwing form of the millisecond overload.
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#region Implementation of IEquatable<SetOltIPMulticastDomainProxyProvisioningRequest>

		/// <summary>
		/// Null gives false. All other comparison is left to the base class, because this class
		/// adds no state of its own.
		/// </summary>
		public bool Equals(SetOltIPMulticastDomainProxyProvisioningRequest other)
		{
			if (ReferenceEquals(other, null)) return false;
			return base.Equals(other)
				;
		}

		#endregion

		/// <summary>
		/// The wire layout is exactly the base class's, and this type adds no bytes.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Reads back what Pack writes; both are delegated to the base, so the field order stays
		/// the same.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Returns the base length unchanged, consistent with Pack adding nothing.
		/// </summary>
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}

		#region Implementation of ICloneable

		/// <summary>
		/// Copies all 22 values. The two address properties are set from the results of their own
		/// Clone calls rather than from the same references.
		/// </summary>
		public SetOltIPMulticastDomainProxyProvisioningRequest Clone()
		{
			return new SetOltIPMulticastDomainProxyProvisioningRequest()
			       	{
						DomainId = DomainId,
						NniPortBitmap = NniPortBitmap,
						EponPortBitmap = EponPortBitmap,
						MinBw = MinBw,
						MaxBw = MaxBw,
						DefaultBw = DefaultBw,
						MaxGroups = MaxGroups,
						MinGroups = MinGroups,
						RobustnessCount = RobustnessCount,
						GeneralQueryInterval = GeneralQueryInterval,
						GeneralQueryResponseTimeout = GeneralQueryResponseTimeout,
						GeneralQueryResponseWindow = GeneralQueryResponseWindow,
						StartQueryCount = StartQueryCount,
						StartQueryInterval = StartQueryInterval,
						LastMemQueryCount = LastMemQueryCount,
						LastMemQueryInterval = LastMemQueryInterval,
						LastMemQueryResponseWindow = LastMemQueryResponseWindow,
						RexmitCount = RexmitCount,
						RexmitInterval = RexmitInterval,
						OptionBits = OptionBits,
						ProxyIPv4Addr = ProxyIPv4Addr.Clone(),
						ProxyIPv6Addr = ProxyIPv6Addr.Clone(),
			       	} ;
		}

		/// <summary>
		/// The object-typed ICloneable form returns the strongly typed clone.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region Conversion Methods

		/// <summary>
		/// Builds a 0x0150 get response with the same 22 values, taking the cloned addresses just
		/// as Clone does. The descriptor's request converter calls this method.
		/// </summary>
		public GetOltIPMulticastDomainProxyProvisioningResponse ToGetResponse()
		{
			return new GetOltIPMulticastDomainProxyProvisioningResponse()
			       	{
						DomainId = DomainId,
						NniPortBitmap = NniPortBitmap,
						EponPortBitmap = EponPortBitmap,
						MinBw = MinBw,
						MaxBw = MaxBw,
						DefaultBw = DefaultBw,
						MaxGroups = MaxGroups,
						MinGroups = MinGroups,
						RobustnessCount = RobustnessCount,
						GeneralQueryInterval = GeneralQueryInterval,
						GeneralQueryResponseTimeout = GeneralQueryResponseTimeout,
						GeneralQueryResponseWindow = GeneralQueryResponseWindow,
						StartQueryCount = StartQueryCount,
						StartQueryInterval = StartQueryInterval,
						LastMemQueryCount = LastMemQueryCount,
						LastMemQueryInterval = LastMemQueryInterval,
						LastMemQueryResponseWindow = LastMemQueryResponseWindow,
						RexmitCount = RexmitCount,
						RexmitInterval = RexmitInterval,
						OptionBits = OptionBits,
						ProxyIPv4Addr = ProxyIPv4Addr.Clone(),
						ProxyIPv6Addr = ProxyIPv6Addr.Clone(),
			       	} ;
		}
		#endregion
		#region Classes

		/// <summary>
		/// A Result containing the request, its response, and functionality for handling errors.
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// Runs on every TrySend and Send. Only a successful result is checked; a failed one is
			/// wrapped without comparing IDs.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				if (IsSuccess)
				{
					// For example, a request for DomainId 3 answered with DomainId 5 throws
					// "DomainId value was 3, is now 5" instead of returning a result.
					if (!Request.DomainId.Equals(Response.DomainId))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId));
					}
				}
			}

			/// <summary>
			/// Gets the request.
			/// </summary>
			/// <value>The request.</value>
			public new SetOltIPMulticastDomainProxyProvisioningRequest Request
			{
				// Hides the untyped base property with a cast to this request type.
				get { return (SetOltIPMulticastDomainProxyProvisioningRequest)base.Request; }
			}

			/// <summary>
			/// Gets the response.
			/// </summary>
			/// <value>The response.</value>
			public new SetOltIPMulticastDomainProxyProvisioningResponse Response
			{
				// Hides the untyped base property with a cast to the set response type.
				get { return (SetOltIPMulticastDomainProxyProvisioningResponse)base.Response; }
			}
		}

		#endregion
	}

	#endregion
	#region Response

	/// <summary>
	/// Set OLT IP Multicast Domain Proxy Provisioning
	/// <para>
	/// Manage OLT IGMP proxy provisioning per-domain
	/// </para>
	/// </summary>
	public class SetOltIPMulticastDomainProxyProvisioningResponse : GetOltIPMulticastDomainProxyProvisioningRequestBase, IMessageResponse, IEquatable<SetOltIPMulticastDomainProxyProvisioningResponse>, ICloneable
	{
		/// <summary>
		/// The body comes from the get-request base class, and DomainId is the only field this file
		/// sets on it.
		/// </summary>
		public SetOltIPMulticastDomainProxyProvisioningResponse()
			: base()
		{
		}

		#region IMessagePart Members

		/// <summary>
		/// Uses the same ID as the request, 0x0151, so the pair shares one descriptor.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 0x0151; }
		}

		#endregion

		#region Implementation of IEquatable<SetOltIPMulticastDomainProxyProvisioningResponse>

		/// <summary>
		/// Null gives false; the rest is the base class comparison, as with the request.
		/// </summary>
		public bool Equals(SetOltIPMulticastDomainProxyProvisioningResponse other)
		{
			if (ReferenceEquals(other, null)) return false;
			return base.Equals(other)
				;
		}

		#endregion

		/// <summary>
		/// Packing is delegated entirely to the get-request base class.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Mirrors Pack by delegating to the base class.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// The base length is returned unchanged.
		/// </summary>
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}

		#region Implementation of ICloneable

		/// <summary>
		/// Only DomainId is copied; Clone and ToGetRequest set no other fields.
		/// </summary>
		public SetOltIPMulticastDomainProxyProvisioningResponse Clone()
		{
			return new SetOltIPMulticastDomainProxyProvisioningResponse()
			       	{
						DomainId = DomainId,
			       	} ;
		}

		/// <summary>
		/// The ICloneable form returns the typed clone.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region Conversion Methods

		/// <summary>
		/// Builds a 0x0150 get request for the same domain. The descriptor's response converter
		/// calls this method.
		/// </summary>
		public GetOltIPMulticastDomainProxyProvisioningRequest ToGetRequest()
		{
			return new GetOltIPMulticastDomainProxyProvisioningRequest()
			       	{
						DomainId = DomainId,
			       	} ;
		}
		#endregion
	}

	#endregion
}
