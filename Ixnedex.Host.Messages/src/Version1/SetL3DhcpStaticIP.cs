/*
 * Describes message 172 to the descriptor framework: its request and response types, a converter
 * pair to the delete message 173, and field descriptors. The field descriptors read and write
 * message fields through their properties. Target is the ID field and is reached on both the
 * request and response bases, while Ip and Vid exist only on the request base.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	internal class SetL3DhcpStaticIPDescriptor : MessageDescriptor
	{
		public SetL3DhcpStaticIPDescriptor()
			: base(	
				typeof(SetL3DhcpStaticIPRequest),
				typeof(SetL3DhcpStaticIPResponse),
				(UInt16)172,
				"SetL3DhcpStaticIP",
				"L3 Set DHCP Static IP",
				"Add/delete OLT L3 static IP addresses",
				Categories.Layer3)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Maps a set request to the matching delete request through ToDeleteRequest; the
				// converter is labelled with ID 173.
				return new IMessageConverter[]
				{
					new MessageConverter<SetL3DhcpStaticIPRequest, DeleteL3DhcpStaticIPRequest>( "L3 Delete DHCP Static IP Request", (UInt16)173, ToDeleteRequest),				
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Does the same for responses through SetL3DhcpStaticIPResponse.ToDeleteResponse,
				// which clones Target.
				return new IMessageConverter[]
				{
					new MessageConverter<SetL3DhcpStaticIPResponse, DeleteL3DhcpStaticIPResponse>( "L3 Delete DHCP Static IP Response", (UInt16)173, ToDeleteResponse),				
				};
			}
		}

		#region MessageConverters
		private static DeleteL3DhcpStaticIPRequest ToDeleteRequest( SetL3DhcpStaticIPRequest source)
		{
			return source.ToDeleteRequest();
		}

		private static DeleteL3DhcpStaticIPResponse ToDeleteResponse( SetL3DhcpStaticIPResponse source)
		{
			return source.ToDeleteResponse();
		}
		#endregion

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new SetL3DhcpStaticIP_IDField_TargetFieldDescriptor(),
				new SetL3DhcpStaticIP_Request_IpFieldDescriptor(),
				new SetL3DhcpStaticIP_Request_VidFieldDescriptor(),
				
		};

		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Target is the only ID field, and it is the only field the response echoes.
			return new IFieldDescriptor[]
			{
				new SetL3DhcpStaticIP_IDField_TargetFieldDescriptor(),
				
		};

		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new SetL3DhcpStaticIP_IDField_TargetFieldDescriptor(),
				new SetL3DhcpStaticIP_Request_IpFieldDescriptor(),
				new SetL3DhcpStaticIP_Request_VidFieldDescriptor(),
				
		};

		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// Only Target is listed, matching SetL3DhcpStaticIPResponseBase, which carries nothing
			// else.
			return new IFieldDescriptor[]
			{
				new SetL3DhcpStaticIP_IDField_TargetFieldDescriptor(),
				
		};

		}
	}

	/// <summary>
	/// Target exists on both the request and response bases, so this descriptor has a getter and a
	/// setter for each.
	/// </summary>
	internal class SetL3DhcpStaticIP_IDField_TargetFieldDescriptor : FieldDescriptor<LogLink, SetL3DhcpStaticIPRequestBase, SetL3DhcpStaticIPResponseBase>
	{
		public SetL3DhcpStaticIP_IDField_TargetFieldDescriptor()
			: base( 
				"Target", 
				"Target",
				"Target OLT logical link"
				)
		{}
		#region FieldDescriptor<LogLink, SetL3DhcpStaticIPRequest, SetL3DhcpStaticIPResponse> Members
		public override LogLink GetValue( SetL3DhcpStaticIPRequestBase parent)
		{
			return parent.Target;
		}

		public override void SetValue( SetL3DhcpStaticIPRequestBase parent, LogLink value)
		{
			parent.Target = value;
		}

		public override LogLink GetValue( SetL3DhcpStaticIPResponseBase parent)
		{
			return parent.Target;
		}

		/// <summary>
		/// Goes through the Target setter, so null throws ArgumentNullException and a different
		/// link raises PropertyChanged.
		/// </summary>
		public override void SetValue( SetL3DhcpStaticIPResponseBase parent, LogLink value)
		{
			parent.Target = value;
		}
		#endregion
	}

	/// <summary>
	/// A request-only field, so one parent type is enough.
	/// </summary>
	internal class SetL3DhcpStaticIP_Request_IpFieldDescriptor : FieldDescriptor<IpAddress, SetL3DhcpStaticIPRequestBase>
	{
		public SetL3DhcpStaticIP_Request_IpFieldDescriptor()
			: base( 
				"Ip", 
				"IP",
				"Static IP address"
				)
		{}
		#region FieldDescriptor<IpAddress, SetL3DhcpStaticIPRequest> Members
		public override IpAddress GetValue( SetL3DhcpStaticIPRequestBase parent)
		{
			return parent.Ip;
		}

		public override void SetValue( SetL3DhcpStaticIPRequestBase parent, IpAddress value)
		{
			parent.Ip = value;
		}
		#endregion
	}

	/// <summary>
	/// A request-only 16-bit value, labelled as the network VLAN ID.
	/// </summary>
	internal class SetL3DhcpStaticIP_Request_VidFieldDescriptor : FieldDescriptor<UInt16, SetL3DhcpStaticIPRequestBase>
	{
		public SetL3DhcpStaticIP_Request_VidFieldDescriptor()
			: base( 
				"Vid", 
				"Vid",
				"Network VLAN ID"
				)
		{}
		#region FieldDescriptor<UInt16, SetL3DhcpStaticIPRequest> Members
		public override UInt16 GetValue( SetL3DhcpStaticIPRequestBase parent)
		{
			return parent.Vid;
		}

		public override void SetValue( SetL3DhcpStaticIPRequestBase parent, UInt16 value)
		{
			parent.Vid = value;
		}
		#endregion
	}
}
