using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
	internal class ClearIpv6DhcpRelayAgentDestinationParametersDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Pairs the request and response types under message ID 482, which both types also return.
		/// </summary>
		public ClearIpv6DhcpRelayAgentDestinationParametersDescriptor() : base(typeof(ClearIpv6DhcpRelayAgentDestinationParametersRequest), typeof(ClearIpv6DhcpRelayAgentDestinationParametersResponse), 
			482, //Message ID
			"ClearIpv6DhcpRelayAgentDestinationParameters", //Name
			"Clear IPv6 DHCP Relay Agent Destination Parameters", //Label
			"Clear OLT IPv6 DHCP relay agent insertion options", //Description
			Categories.Layer3
			) //Category
		{
		}

		       
       	/// <summary>
       	///  Gets an enumerable object containing converters for the request
       	/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get 
			{ 
				// No conversions are applied to the request.
				return new IMessageConverter[]
					{
					};
			}
		}


       	/// <summary>
       	///  Gets an enumerable object containing converters for the response
       	/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get 
			{ 
				// No conversions are applied to the response.
				return new IMessageConverter[]
					{
					};
			}
		}
		
		/// <summary>
		/// Returns an enumerable object containing all fields of this message
		/// </summary>
		/// <returns>An enumerable object containing all fields of the message.</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
				{
					new ClearIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor(),
				};
		}
		
		/// <summary>
		/// Returns an enumerable object that describes this message's ID fields.
		/// </summary>
		/// <returns>An enumerable object that describes this message's ID fields.</returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// DestID is the ID field, so the reply's value is compared with the request's.
			return new IFieldDescriptor[]
			{
				new ClearIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor(),
			};
		}

		/// <summary>
		/// Returns an enumerable object that describes this message's request fields.
		/// </summary>
		/// <returns>An enumerable object that describes this message's request fields.</returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new ClearIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor(),
			};
		}

		/// <summary>
		/// Returns an enumerable object that describes this message's response fields.
		/// </summary>
		/// <returns>An enumerable object that describes this message's response fields.</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new ClearIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor(),
			};
		}
	}

	/// <summary>
	/// One descriptor serves both request and response since both carry DestID.
	/// </summary>
	internal class ClearIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor : FieldDescriptor<UInt16, ClearIpv6DhcpRelayAgentDestinationParametersRequest, ClearIpv6DhcpRelayAgentDestinationParametersResponse>
	{
		public ClearIpv6DhcpRelayAgentDestinationParameters_IDField_DestIDFieldDescriptor() : base("DestID", //Name
			"Dest I D", //Label
			"Destination ID") //Description
		{
		}
      
		public override UInt16 GetValue(ClearIpv6DhcpRelayAgentDestinationParametersRequest parent)
		{
			return parent.DestID;
		}

		public override void SetValue(ClearIpv6DhcpRelayAgentDestinationParametersRequest parent, UInt16 value)
		{
			parent.DestID = value;
		}
		public override UInt16 GetValue(ClearIpv6DhcpRelayAgentDestinationParametersResponse parent)
		{
			return parent.DestID;
		}

		public override void SetValue(ClearIpv6DhcpRelayAgentDestinationParametersResponse parent, UInt16 value)
		{
			parent.DestID = value;
		}
	}
	
}
