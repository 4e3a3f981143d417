/*
 * Describes message 501 to the message framework: its request and response types, names, category,
 * converters and five editable fields. Each converter links a Set type to the Get message, mapping
 * a Set request to a Get response and a Set response to a Get request through the messages' own
 * ToGetResponse and ToGetRequest. Every nested field descriptor reads or writes one property on
 * either a GetIpv4DhcpParametersResponse or a SetIpv4DhcpParametersRequest, since both types carry
 * the same parameter fields, and it rejects null and any other object. GetAllFields and
 * GetRequestFields list the fields in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.Common;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{	
	/// <summary>
	/// Holds no fields; each property returns a constant or builds a new object on every read.
	/// </summary>
	internal sealed class SetIpv4DhcpParametersDescriptor : MessageDescriptor {
		public override Type RequestType { get { return typeof(SetIpv4DhcpParametersRequest); } }
		
		public override Type ResponseType { get { return typeof(SetIpv4DhcpParametersResponse); } }
		
		public override ushort MessageID {get { return 501;}}
		
		public override string ShortName{get { return "SetIpv4DhcpParameters"; }}
		
		public override string LongName{get { return "Set IPv4 DHCP Parameters";}}
		
		public override string Description{get { return "Manage OLT IPv4 DHCP configuration";}}
		
		public override ICategory Category { get { return Categories.Layer3; } }
		
		/// <summary>
		/// Builds a new converter array on each read; its single converter turns a Set request into
		/// a Get response through ToGetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {new MessageConverter<SetIpv4DhcpParametersRequest, GetIpv4DhcpParametersResponse>("To Get IPv4 DHCP Parameters Response", 500, ToGetResponse)};}}
		

        private static GetIpv4DhcpParametersResponse ToGetResponse(SetIpv4DhcpParametersRequest source) { return source.ToGetResponse(); }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {new MessageConverter<SetIpv4DhcpParametersResponse, GetIpv4DhcpParametersRequest>("To Get IPv4 DHCP Parameters Request", 500, ToGetRequest)};}}
		

        /// <summary>
        /// Like ToGetResponse above, this only forwards to the message's own conversion, so any
        /// change to the mapped fields belongs in the message types rather than here.
        /// </summary>
        private static GetIpv4DhcpParametersRequest ToGetRequest(SetIpv4DhcpParametersResponse source) { return source.ToGetRequest(); }
		/// <summary>
		/// As an iterator, each enumeration yields five new descriptor instances in the order
		/// ModeBits, MaxLearnedClients, TimerUpdateInterval, ServerResponseTimeout, MaxLeaseTime.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			yield return new ModeBitsResponseFieldDescriptor();
			yield return new MaxLearnedClientsResponseFieldDescriptor();
			yield return new TimerUpdateIntervalResponseFieldDescriptor();
			yield return new ServerResponseTimeoutResponseFieldDescriptor();
			yield return new MaxLeaseTimeResponseFieldDescriptor();
		}
		
		/// <summary>
		/// Yields the same five descriptors in the same order as GetAllFields; a field added to one
		/// list must also be added to the other if both should show it.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			yield return new ModeBitsResponseFieldDescriptor();
			yield return new MaxLearnedClientsResponseFieldDescriptor();
			yield return new TimerUpdateIntervalResponseFieldDescriptor();
			yield return new ServerResponseTimeoutResponseFieldDescriptor();
			yield return new MaxLeaseTimeResponseFieldDescriptor();
		}
		
		/// <summary>
		/// Accessor for the OltIPv4DhcpModeBits property; the four classes after it follow the same
		/// pattern with other property types.
		/// </summary>
		private class ModeBitsResponseFieldDescriptor : FieldDescriptor<OltIPv4DhcpModeBits> {
			public override String ShortName{get { return "ModeBits"; }}
			
			public override String LongName{get { return "Mode Bits";}}
			
			public override String Description{get { return "IPv4 DHCP mode bits";}}
			
			public override OltIPv4DhcpModeBits GetValue(object parent)
			{
				if(parent == null) { throw new ArgumentNullException("parent"); }
				// IsAssignableFrom also accepts subclasses of the two types; the Get response is
				// tested before the Set request, and the first match returns.
				if(parent != null && typeof(GetIpv4DhcpParametersResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv4DhcpParametersResponse)parent).ModeBits; }
				if(parent != null && typeof(SetIpv4DhcpParametersRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv4DhcpParametersRequest)parent).ModeBits; }
				// Reached for any non-null object that is neither type, for example a Set
				// response.
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void  SetValue(object parent, OltIPv4DhcpModeBits value)
			{
				if(parent == null) { throw new ArgumentNullException("parent"); }
				// Each branch returns right after assigning, so a parent is written at most once
				// and never falls through to the exception.
				if(parent != null && typeof(GetIpv4DhcpParametersResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv4DhcpParametersResponse)parent).ModeBits = value; return;}
				if(parent != null && typeof(SetIpv4DhcpParametersRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv4DhcpParametersRequest)parent).ModeBits = value; return;}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Reads and writes MaxLearnedClients as a ushort, which holds 0 to 65535.
		/// </summary>
		private class MaxLearnedClientsResponseFieldDescriptor : FieldDescriptor<ushort> {
			public override String ShortName{get { return "MaxLearnedClients"; }}
			
			public override String LongName{get { return "Max Learned Clients";}}
			
			public override String Description{get { return "Maximum number of learned clients";}}
			
			public override ushort GetValue(object parent)
			{
				if(parent == null) { throw new ArgumentNullException("parent"); }
				if(parent != null && typeof(GetIpv4DhcpParametersResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv4DhcpParametersResponse)parent).MaxLearnedClients; }
				if(parent != null && typeof(SetIpv4DhcpParametersRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv4DhcpParametersRequest)parent).MaxLearnedClients; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Same type dispatch as GetValue: null throws ArgumentNullException, and an unrelated
			/// type throws ArgumentException without writing anything.
			/// </summary>
			public override void  SetValue(object parent, ushort value)
			{
				if(parent == null) { throw new ArgumentNullException("parent"); }
				if(parent != null && typeof(GetIpv4DhcpParametersResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv4DhcpParametersResponse)parent).MaxLearnedClients = value; return;}
				if(parent != null && typeof(SetIpv4DhcpParametersRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv4DhcpParametersRequest)parent).MaxLearnedClients = value; return;}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Byte-typed, so the interval ranges from 0 to 255; this descriptor does no range checking
		/// of its own.
		/// </summary>
		private class TimerUpdateIntervalResponseFieldDescriptor : FieldDescriptor<byte> {
			public override String ShortName{get { return "TimerUpdateInterval"; }}
			
			public override String LongName{get { return "Timer Update Interval";}}
			
			public override String Description{get { return "Timer update interval in seconds";}}
			
			public override byte GetValue(object parent)
			{
				if(parent == null) { throw new ArgumentNullException("parent"); }
				if(parent != null && typeof(GetIpv4DhcpParametersResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv4DhcpParametersResponse)parent).TimerUpdateInterval; }
				if(parent != null && typeof(SetIpv4DhcpParametersRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv4DhcpParametersRequest)parent).TimerUpdateInterval; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void  SetValue(object parent, byte value)
			{
				if(parent == null) { throw new ArgumentNullException("parent"); }
				if(parent != null && typeof(GetIpv4DhcpParametersResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv4DhcpParametersResponse)parent).TimerUpdateInterval = value; return;}
				if(parent != null && typeof(SetIpv4DhcpParametersRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv4DhcpParametersRequest)parent).TimerUpdateInterval = value; return;}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Also byte-typed, from 0 to 255, with the same dispatch that tests the Get response
		/// before the Set request.
		/// </summary>
		private class ServerResponseTimeoutResponseFieldDescriptor : FieldDescriptor<byte> {
			public override String ShortName{get { return "ServerResponseTimeout"; }}
			
			public override String LongName{get { return "Server Response Timeout";}}
			
			public override String Description{get { return "Server response timeout in seconds";}}
			
			public override byte GetValue(object parent)
			{
				if(parent == null) { throw new ArgumentNullException("parent"); }
				if(parent != null && typeof(GetIpv4DhcpParametersResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv4DhcpParametersResponse)parent).ServerResponseTimeout; }
				if(parent != null && typeof(SetIpv4DhcpParametersRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv4DhcpParametersRequest)parent).ServerResponseTimeout; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void  SetValue(object parent, byte value)
			{
				if(parent == null) { throw new ArgumentNullException("parent"); }
				if(parent != null && typeof(GetIpv4DhcpParametersResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv4DhcpParametersResponse)parent).ServerResponseTimeout = value; return;}
				if(parent != null && typeof(SetIpv4DhcpParametersRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv4DhcpParametersRequest)parent).ServerResponseTimeout = value; return;}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// A uint field ranging from 0 to 4294967295; its Description gives no unit, unlike the two
		/// byte fields.
		/// </summary>
		private class MaxLeaseTimeResponseFieldDescriptor : FieldDescriptor<uint> {
			public override String ShortName{get { return "MaxLeaseTime"; }}
			
			public override String LongName{get { return "Max Lease Time";}}
			
			public override String Description{get { return "Maximum DHCP lease time";}}
			
			public override uint GetValue(object parent)
			{
				if(parent == null) { throw new ArgumentNullException("parent"); }
				if(parent != null && typeof(GetIpv4DhcpParametersResponse).IsAssignableFrom(parent.GetType())) { return ((GetIpv4DhcpParametersResponse)parent).MaxLeaseTime; }
				if(parent != null && typeof(SetIpv4DhcpParametersRequest).IsAssignableFrom(parent.GetType())) { return ((SetIpv4DhcpParametersRequest)parent).MaxLeaseTime; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Last of the five: as with the others, setting a value on a Get response is allowed,
			/// so one descriptor edits both the read result and the write request.
			/// </summary>
			public override void  SetValue(object parent, uint value)
			{
				if(parent == null) { throw new ArgumentNullException("parent"); }
				if(parent != null && typeof(GetIpv4DhcpParametersResponse).IsAssignableFrom(parent.GetType())) { ((GetIpv4DhcpParametersResponse)parent).MaxLeaseTime = value; return;}
				if(parent != null && typeof(SetIpv4DhcpParametersRequest).IsAssignableFrom(parent.GetType())) { ((SetIpv4DhcpParametersRequest)parent).MaxLeaseTime = value; return;}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
