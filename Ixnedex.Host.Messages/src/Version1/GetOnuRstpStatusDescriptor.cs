using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	#pragma warning disable 1591 // XML Code Comments: Ignore missing documentation warning

	/// <summary>
	/// Message Descriptor for the Get ONU RSTP Status message.
	/// </summary>
	internal class GetOnuRstpStatusDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GetOnuRstpStatusDescriptor"/> class.
		/// </summary>
		public GetOnuRstpStatusDescriptor()
			: base(
				typeof(GetOnuRstpStatusRequest),
				typeof(GetOnuRstpStatusResponse),
				196, // Message ID
				"GetOnuRstpStatus", // Base name
				"Get ONU RSTP Status", // Standard name
				"Get ONU RSTP status", // Description
				Categories.Rstp) // Categories
		{
		}

		#pragma warning restore 1591 // Enable missing comment warnings

		/// <summary>
		/// Gets a collection of message converters in the order they should be processed for a Request message.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			// No converters run for requests, so request fields go from object to wire with no
			// transformation step.
			get { return new IMessageConverter[]{}; }
		}

		/// <summary>
		/// Gets a collection of message converters in the order they should be processed for a Response message.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			// Responses likewise pass through no converters; every response field is read exactly
			// as packed.
			get { return new IMessageConverter[]{}; }
		}

		/// <summary>
		/// Gets a collection of field descriptors for all of the fields in the message in the order that they
		/// should be processed for messages.
		/// </summary>
		/// <remarks>
		/// This method exists only because C# does not support LINQ in annotations.  It is perfectly acceptable to
		/// return a statically allocated array from this method rather than calling the other calls in the descriptor.
		/// </remarks>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The order here must match the byte order of the packed message: the ONU MAC first,
			// then the fixed-width fields, then the port count and finally the ports list that the
			// count governs. Reordering these entries would desynchronise processing from the wire
			// layout.
			return new IFieldDescriptor[]
			{
				new GetOnuRstpStatus_IDField_OnuMacFieldDescriptor(),
				new GetOnuRstpStatus_Response_TimeSinceTopologyChangeFieldDescriptor(),
				new GetOnuRstpStatus_Response_TopologyChangesSinceLastResetFieldDescriptor(),
				new GetOnuRstpStatus_Response_DesignatedRootIdFieldDescriptor(),
				new GetOnuRstpStatus_Response_RootCostFieldDescriptor(),
				new GetOnuRstpStatus_Response_RootPortNumberFieldDescriptor(),
				new GetOnuRstpStatus_Response_MaxAgeFieldDescriptor(),
				new GetOnuRstpStatus_Response_HelloTimeFieldDescriptor(),
				new GetOnuRstpStatus_Response_ForwardDelayFieldDescriptor(),
				new GetOnuRstpStatus_Response_HoldTimeFieldDescriptor(),
				new GetOnuRstpStatus_Response_PortsCountFieldDescriptor(),
				new GetOnuRstpStatus_Response_PortsFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets a collection of field descriptors for all of the fields in the request that are ID fields, in the
		/// order the fields should be processed.
		/// </summary>
		/// <remarks>
		/// This method exists only because C# does not support LINQ in annotations.  It is perfectly acceptable to
		/// return a statically allocated array from this method rather than calling the other calls in the descriptor.
		/// </remarks>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// The ONU MAC is the only ID field, so it is the value that matches a response to its
			// request.
			return new IFieldDescriptor[]{new GetOnuRstpStatus_IDField_OnuMacFieldDescriptor()};
		}

		/// <summary>
		/// Gets a collection of field descriptors for all of the fields in the request, in the order the fields
		/// should be processed given request style messages.
		/// </summary>
		/// <remarks>
		/// This method exists only because C# does not support LINQ in annotations.  It is perfectly acceptable to
		/// return a statically allocated array from this method rather than calling the other calls in the descriptor.
		/// </remarks>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The request carries nothing but the target ONU MAC; every other field appears only
			// in the response.
			return new IFieldDescriptor[]
			{
				new GetOnuRstpStatus_IDField_OnuMacFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets a collection of field descriptors for all of the fields in the response, in the order the fields
		/// should be processed given response style messages.
		/// </summary>
		/// <remarks>
		/// This method exists only because C# does not support LINQ in annotations.  It is perfectly acceptable to
		/// return a statically allocated array from this method rather than calling the other calls in the descriptor.
		/// </remarks>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response echoes the ONU MAC ahead of the status fields, so a response starts
			// with the same identifier that was sent in the request.
			return new IFieldDescriptor[]
			{
				new GetOnuRstpStatus_IDField_OnuMacFieldDescriptor(),
				new GetOnuRstpStatus_Response_TimeSinceTopologyChangeFieldDescriptor(),
				new GetOnuRstpStatus_Response_TopologyChangesSinceLastResetFieldDescriptor(),
				new GetOnuRstpStatus_Response_DesignatedRootIdFieldDescriptor(),
				new GetOnuRstpStatus_Response_RootCostFieldDescriptor(),
				new GetOnuRstpStatus_Response_RootPortNumberFieldDescriptor(),
				new GetOnuRstpStatus_Response_MaxAgeFieldDescriptor(),
				new GetOnuRstpStatus_Response_HelloTimeFieldDescriptor(),
				new GetOnuRstpStatus_Response_ForwardDelayFieldDescriptor(),
				new GetOnuRstpStatus_Response_HoldTimeFieldDescriptor(),
				new GetOnuRstpStatus_Response_PortsCountFieldDescriptor(),
				new GetOnuRstpStatus_Response_PortsFieldDescriptor(),
			};
		}
	}

#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
	/// <summary>
	/// Field descriptor for attribute OnuMac of the GetOnuRstpStatusRequest or GetOnuRstpStatusResponse class.
	/// </summary>
	internal class GetOnuRstpStatus_IDField_OnuMacFieldDescriptor: FieldDescriptor<MacAddress, GetOnuRstpStatusRequest, GetOnuRstpStatusResponse>
	{
		/// <summary>
		/// One descriptor serves both request and response, because both types carry the OnuMac
		/// field and the ID must be read identically on either side.
		/// </summary>
		public GetOnuRstpStatus_IDField_OnuMacFieldDescriptor() : base("OnuMac", "ONU MAC", "Target ONU MAC address")
		{
		}

		public override MacAddress GetValue(GetOnuRstpStatusRequest parent)
		{
			return parent.OnuMac;
		}

		public override void SetValue(GetOnuRstpStatusRequest parent, MacAddress value)
		{
			parent.OnuMac = value;
		}

		public override MacAddress GetValue(GetOnuRstpStatusResponse parent)
		{
			return parent.OnuMac;
		}

		public override void SetValue(GetOnuRstpStatusResponse parent, MacAddress value)
		{
			parent.OnuMac = value;
		}
	}

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
	/// <summary>
	/// Field descriptor for attribute TimeSinceTopologyChange of the GetOnuRstpStatusResponse class.
	/// </summary>
	internal class GetOnuRstpStatus_Response_TimeSinceTopologyChangeFieldDescriptor: FieldDescriptor<uint, GetOnuRstpStatusResponse>
	{
		/// <summary>
		/// The value is in units of 10 ms, so 250 means 2.5 seconds.
		/// </summary>
		public GetOnuRstpStatus_Response_TimeSinceTopologyChangeFieldDescriptor() : base("TimeSinceTopologyChange", "Time Since Topology Change", "Time since topology change (x 10ms)")
		{
		}

		public override uint GetValue(GetOnuRstpStatusResponse parent)
		{
			return parent.TimeSinceTopologyChange;
		}

		public override void SetValue(GetOnuRstpStatusResponse parent, uint value)
		{
			parent.TimeSinceTopologyChange = value;
		}
	}

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
	/// <summary>
	/// Field descriptor for attribute TopologyChangesSinceLastReset of the GetOnuRstpStatusResponse class.
	/// </summary>
	internal class GetOnuRstpStatus_Response_TopologyChangesSinceLastResetFieldDescriptor: FieldDescriptor<uint, GetOnuRstpStatusResponse>
	{
		public GetOnuRstpStatus_Response_TopologyChangesSinceLastResetFieldDescriptor() : base("TopologyChangesSinceLastReset", "Topology Changes Since Last Reset", "Topology changes since last reset")
		{
		}

		public override uint GetValue(GetOnuRstpStatusResponse parent)
		{
			return parent.TopologyChangesSinceLastReset;
		}

		public override void SetValue(GetOnuRstpStatusResponse parent, uint value)
		{
			parent.TopologyChangesSinceLastReset = value;
		}
	}

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
	/// <summary>
	/// Field descriptor for attribute DesignatedRootId of the GetOnuRstpStatusResponse class.
	/// </summary>
	internal class GetOnuRstpStatus_Response_DesignatedRootIdFieldDescriptor: FieldDescriptor<ulong, GetOnuRstpStatusResponse>
	{
		/// <summary>
		/// The 64-bit value packs a bridge priority together with a MAC address, as the description
		/// string states; it is handled here as a single integer.
		/// </summary>
		public GetOnuRstpStatus_Response_DesignatedRootIdFieldDescriptor() : base("DesignatedRootId", "Designated Root ID", "Designated root ID (priority + MAC address)")
		{
		}

		public override ulong GetValue(GetOnuRstpStatusResponse parent)
		{
			return parent.DesignatedRootId;
		}

		public override void SetValue(GetOnuRstpStatusResponse parent, ulong value)
		{
			parent.DesignatedRootId = value;
		}
	}

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
	/// <summary>
	/// Field descriptor for attribute RootCost of the GetOnuRstpStatusResponse class.
	/// </summary>
	internal class GetOnuRstpStatus_Response_RootCostFieldDescriptor: FieldDescriptor<ushort, GetOnuRstpStatusResponse>
	{
		public GetOnuRstpStatus_Response_RootCostFieldDescriptor() : base("RootCost", "Root Cost", "Root cost")
		{
		}

		public override ushort GetValue(GetOnuRstpStatusResponse parent)
		{
			return parent.RootCost;
		}

		public override void SetValue(GetOnuRstpStatusResponse parent, ushort value)
		{
			parent.RootCost = value;
		}
	}

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
	/// <summary>
	/// Field descriptor for attribute RootPortNumber of the GetOnuRstpStatusResponse class.
	/// </summary>
	internal class GetOnuRstpStatus_Response_RootPortNumberFieldDescriptor: FieldDescriptor<ushort, GetOnuRstpStatusResponse>
	{
		public GetOnuRstpStatus_Response_RootPortNumberFieldDescriptor() : base("RootPortNumber", "Root Port Number", "Root port number")
		{
		}

		public override ushort GetValue(GetOnuRstpStatusResponse parent)
		{
			return parent.RootPortNumber;
		}

		public override void SetValue(GetOnuRstpStatusResponse parent, ushort value)
		{
			parent.RootPortNumber = value;
		}
	}

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
	/// <summary>
	/// Field descriptor for attribute MaxAge of the GetOnuRstpStatusResponse class.
	/// </summary>
	internal class GetOnuRstpStatus_Response_MaxAgeFieldDescriptor: FieldDescriptor<ushort, GetOnuRstpStatusResponse>
	{
		/// <summary>
		/// The value is in units of 10 ms, so 2000 means 20 seconds.
		/// </summary>
		public GetOnuRstpStatus_Response_MaxAgeFieldDescriptor() : base("MaxAge", "Max Age", "Maximum age (x 10ms)")
		{
		}

		public override ushort GetValue(GetOnuRstpStatusResponse parent)
		{
			return parent.MaxAge;
		}

		public override void SetValue(GetOnuRstpStatusResponse parent, ushort value)
		{
			parent.MaxAge = value;
		}
	}

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
	/// <summary>
	/// Field descriptor for attribute HelloTime of the GetOnuRstpStatusResponse class.
	/// </summary>
	internal class GetOnuRstpStatus_Response_HelloTimeFieldDescriptor: FieldDescriptor<ushort, GetOnuRstpStatusResponse>
	{
		/// <summary>
		/// The value is in units of 10 ms, so 200 means 2 seconds.
		/// </summary>
		public GetOnuRstpStatus_Response_HelloTimeFieldDescriptor() : base("HelloTime", "Hello Time", "Hello time (x 10ms)")
		{
		}

		public override ushort GetValue(GetOnuRstpStatusResponse parent)
		{
			return parent.HelloTime;
		}

		public override void SetValue(GetOnuRstpStatusResponse parent, ushort value)
		{
			parent.HelloTime = value;
		}
	}

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
	/// <summary>
	/// Field descriptor for attribute ForwardDelay of the GetOnuRstpStatusResponse class.
	/// </summary>
	internal class GetOnuRstpStatus_Response_ForwardDelayFieldDescriptor: FieldDescriptor<ushort, GetOnuRstpStatusResponse>
	{
		/// <summary>
		/// The value is in units of 10 ms, so 1500 means 15 seconds.
		/// </summary>
		public GetOnuRstpStatus_Response_ForwardDelayFieldDescriptor() : base("ForwardDelay", "Forward Delay", "Forward delay (x 10ms)")
		{
		}

		public override ushort GetValue(GetOnuRstpStatusResponse parent)
		{
			return parent.ForwardDelay;
		}

		public override void SetValue(GetOnuRstpStatusResponse parent, ushort value)
		{
			parent.ForwardDelay = value;
		}
	}

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
	/// <summary>
	/// Field descriptor for attribute HoldTime of the GetOnuRstpStatusResponse class.
	/// </summary>
	internal class GetOnuRstpStatus_Response_HoldTimeFieldDescriptor: FieldDescriptor<ushort, GetOnuRstpStatusResponse>
	{
		public GetOnuRstpStatus_Response_HoldTimeFieldDescriptor() : base("HoldTime", "Hold Time", "Hold time")
		{
		}

		public override ushort GetValue(GetOnuRstpStatusResponse parent)
		{
			return parent.HoldTime;
		}

		public override void SetValue(GetOnuRstpStatusResponse parent, ushort value)
		{
			parent.HoldTime = value;
		}
	}

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
	/// <summary>
	/// Field descriptor for attribute PortsCount of the GetOnuRstpStatusResponse class.
	/// </summary>
	internal class GetOnuRstpStatus_Response_PortsCountFieldDescriptor: FieldDescriptor<byte, GetOnuRstpStatusResponse>
	{
		/// <summary>
		/// The count is a single byte, so at most 255 ports can be described on the wire.
		/// </summary>
		public GetOnuRstpStatus_Response_PortsCountFieldDescriptor() : base("PortsCount", "Ports Count", "Number of elements in Ports")
		{
		}

		/// <summary>
		/// This field may not be directly set.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				// The count is derived from Ports.Count rather than stored separately, so writing
				// it directly would let it disagree with the list.
				return false;
			}
		}

		/// <summary>
		/// No SetValue override exists here; the count changes only when the Ports list changes.
		/// </summary>
		public override byte GetValue(GetOnuRstpStatusResponse parent)
		{
			return parent.PortsCount;
		}
	}

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.

	#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
	/// <summary>
	/// Field descriptor for attribute Ports of the GetOnuRstpStatusResponse class.
	/// </summary>
	internal class GetOnuRstpStatus_Response_PortsFieldDescriptor: FieldDescriptor<BoundedList<OnuRstpStatusPort>, GetOnuRstpStatusResponse>
	{
		public GetOnuRstpStatus_Response_PortsFieldDescriptor() : base("Ports", "Ports", "Port information")
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			// The third argument ties this list to the PortsCount descriptor, which supplies the
			// element count when the message is processed. The other slots are left null.
			return new ListFieldInfo<OnuRstpStatusPort>(
				null,
				null,
				new GetOnuRstpStatus_Response_PortsCountFieldDescriptor(),
				null);
		}

		public override BoundedList<OnuRstpStatusPort> GetValue(GetOnuRstpStatusResponse parent)
		{
			return parent.Ports;
		}

		public override void SetValue(GetOnuRstpStatusResponse parent, BoundedList<OnuRstpStatusPort> value)
		{
			parent.Ports = value;
		}
	}
}
