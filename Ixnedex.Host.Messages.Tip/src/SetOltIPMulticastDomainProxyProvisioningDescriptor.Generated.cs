/*
 * Registers the Set OLT IP multicast domain proxy provisioning message with the message framework.
 * The registration covers its request and response classes, message ID 337, display names,
 * category, the nested field descriptors, and converters to the Get and Delete messages of the
 * same family. Each converter wraps a one-argument static method that first takes the result from
 * the source message's own conversion and then passes it by ref to a partial hook that may adjust
 * or replace it. The field lists are rebuilt with new descriptor instances on every call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
namespace Ixnedex.Host.Messages.Tip {
	internal sealed partial class SetOltIPMulticastDomainProxyProvisioningDescriptor : MessageDescriptor {
		public override System.Type RequestType { get { return typeof(SetOltIPMulticastDomainProxyProvisioningRequest); } }
		public override System.Type ResponseType { get { return typeof(SetOltIPMulticastDomainProxyProvisioningResponse); } }
		/// <summary>
		/// 337 is 0x0151, which lies between the converter numbers 0x0150 and 0x0152 used below.
		/// </summary>
		public override System.UInt16 MessageID { get { return (UInt16)337; } }
		public override System.String ShortName { get { return "SetOltIPMulticastDomainProxyProvisioning"; } }
		public override System.String LongName { get { return "Set OLT IP Multicast Domain Proxy Provisioning"; } }
		public override System.String Description { get { return "Manage OLT IGMP proxy provisioning per-domain"; } }
		public override Ixnedex.Host.MessageFramework.ICategory Category { get { return Categories.Igmp; } }
		/// <summary>
		/// An iterator, so each enumeration constructs new converter objects. The number passed is
		/// 0x0150 for both Get targets and 0x0152 for both Delete targets.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get {
			yield return new MessageConverter<SetOltIPMulticastDomainProxyProvisioningRequest, GetOltIPMulticastDomainProxyProvisioningResponse>("To Get OLT IP Multicast Domain Proxy Provisioning Response", 0x0150, ToGetResponse);
			yield return new MessageConverter<SetOltIPMulticastDomainProxyProvisioningRequest, DeleteOltIPMulticastDomainProxyProvisioningRequest>("To Delete OLT IP Multicast Domain Proxy Provisioning Request", 0x0152, ToDeleteRequest);
		}}

		/// <summary>
		/// From the Set response, converters lead to a Get request and a Delete response.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters { get {
			yield return new MessageConverter<SetOltIPMulticastDomainProxyProvisioningResponse, GetOltIPMulticastDomainProxyProvisioningRequest>("To Get OLT IP Multicast Domain Proxy Provisioning Request", 0x0150, ToGetRequest);
			yield return new MessageConverter<SetOltIPMulticastDomainProxyProvisioningResponse, DeleteOltIPMulticastDomainProxyProvisioningResponse>("To Delete OLT IP Multicast Domain Proxy Provisioning Response", 0x0152, ToDeleteResponse);
		}}

		/// <summary>
		/// Partial hook: if no implementation is declared anywhere, the language removes the call
		/// in the wrapper below.
		/// </summary>
		static partial void ToGetResponse(SetOltIPMulticastDomainProxyProvisioningRequest source, ref GetOltIPMulticastDomainProxyProvisioningResponse result);
		/// <summary>
		/// This overload, not the ref-taking one, matches the delegate that MessageConverter
		/// receives; the result comes from the source's own ToGetResponse before the hook runs.
		/// </summary>
		private static GetOltIPMulticastDomainProxyProvisioningResponse ToGetResponse(SetOltIPMulticastDomainProxyProvisioningRequest source) {
			GetOltIPMulticastDomainProxyProvisioningResponse result = source.ToGetResponse();
			ToGetResponse(source, ref result);
			return result;
		}

		static partial void ToDeleteRequest(SetOltIPMulticastDomainProxyProvisioningRequest source, ref DeleteOltIPMulticastDomainProxyProvisioningRequest result);
		private static DeleteOltIPMulticastDomainProxyProvisioningRequest ToDeleteRequest(SetOltIPMulticastDomainProxyProvisioningRequest source) {
			DeleteOltIPMulticastDomainProxyProvisioningRequest result = source.ToDeleteRequest();
			ToDeleteRequest(source, ref result);
			return result;
		}

		static partial void ToGetRequest(SetOltIPMulticastDomainProxyProvisioningResponse source, ref GetOltIPMulticastDomainProxyProvisioningRequest result);
		private static GetOltIPMulticastDomainProxyProvisioningRequest ToGetRequest(SetOltIPMulticastDomainProxyProvisioningResponse source) {
			GetOltIPMulticastDomainProxyProvisioningRequest result = source.ToGetRequest();
			ToGetRequest(source, ref result);
			return result;
		}

		static partial void ToDeleteResponse(SetOltIPMulticastDomainProxyProvisioningResponse source, ref DeleteOltIPMulticastDomainProxyProvisioningResponse result);
		private static DeleteOltIPMulticastDomainProxyProvisioningResponse ToDeleteResponse(SetOltIPMulticastDomainProxyProvisioningResponse source) {
			DeleteOltIPMulticastDomainProxyProvisioningResponse result = source.ToDeleteResponse();
			ToDeleteResponse(source, ref result);
			return result;
		}

		/// <summary>
		/// Builds 22 new descriptors on each call, with DomainId first.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] {
			new DomainIdIDFieldDescriptor(),
			new NniPortBitmapResponseFieldDescriptor(),
			new EponPortBitmapResponseFieldDescriptor(),
			new MinBwResponseFieldDescriptor(),
			new MaxBwResponseFieldDescriptor(),
			new DefaultBwResponseFieldDescriptor(),
			new MaxGroupsResponseFieldDescriptor(),
			new MinGroupsResponseFieldDescriptor(),
			new RobustnessCountResponseFieldDescriptor(),
			new GeneralQueryIntervalResponseFieldDescriptor(),
			new GeneralQueryResponseTimeoutResponseFieldDescriptor(),
			new GeneralQueryResponseWindowResponseFieldDescriptor(),
			new StartQueryCountResponseFieldDescriptor(),
			new StartQueryIntervalResponseFieldDescriptor(),
			new LastMemQueryCountResponseFieldDescriptor(),
			new LastMemQueryIntervalResponseFieldDescriptor(),
			new LastMemQueryResponseWindowResponseFieldDescriptor(),
			new RexmitCountResponseFieldDescriptor(),
			new RexmitIntervalResponseFieldDescriptor(),
			new OptionBitsResponseFieldDescriptor(),
			new ProxyIPv4AddrResponseFieldDescriptor(),
			new ProxyIPv6AddrResponseFieldDescriptor()};
		}

		/// <summary>
		/// Only DomainId identifies the message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] {
			new DomainIdIDFieldDescriptor()}; }

		/// <summary>
		/// Same 22 descriptors in the same order as GetAllFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] {
			new DomainIdIDFieldDescriptor(),
			new NniPortBitmapResponseFieldDescriptor(),
			new EponPortBitmapResponseFieldDescriptor(),
			new MinBwResponseFieldDescriptor(),
			new MaxBwResponseFieldDescriptor(),
			new DefaultBwResponseFieldDescriptor(),
			new MaxGroupsResponseFieldDescriptor(),
			new MinGroupsResponseFieldDescriptor(),
			new RobustnessCountResponseFieldDescriptor(),
			new GeneralQueryIntervalResponseFieldDescriptor(),
			new GeneralQueryResponseTimeoutResponseFieldDescriptor(),
			new GeneralQueryResponseWindowResponseFieldDescriptor(),
			new StartQueryCountResponseFieldDescriptor(),
			new StartQueryIntervalResponseFieldDescriptor(),
			new LastMemQueryCountResponseFieldDescriptor(),
			new LastMemQueryIntervalResponseFieldDescriptor(),
			new LastMemQueryResponseWindowResponseFieldDescriptor(),
			new RexmitCountResponseFieldDescriptor(),
			new RexmitIntervalResponseFieldDescriptor(),
			new OptionBitsResponseFieldDescriptor(),
			new ProxyIPv4AddrResponseFieldDescriptor(),
			new ProxyIPv6AddrResponseFieldDescriptor()};
		}

		/// <summary>
		/// Only DomainId, matching that the other descriptors reject the Set response type.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] {
			new DomainIdIDFieldDescriptor()}; }}
}
