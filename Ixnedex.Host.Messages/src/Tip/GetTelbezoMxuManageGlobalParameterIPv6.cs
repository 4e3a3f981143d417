/*
 * Defines the response half of message 626, which carries a link MAC, a management IPv6 address,
 * an IPv6 prefix, a default gateway, customer and service VLANs and a priority. The response class
 * adds no fields of its own: packing, length and equality go to its base class, while Clone and
 * ToSetRequest copy the seven fields one by one. The descriptor registers the request and response
 * types under ID 626 and offers converters to the set messages with ID 627. Each field descriptor
 * reads or writes one property by name, and only the priority field declares a default value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// The ReadRequestPart attribute, the MessageID getter and the descriptor all use 626, so
	/// changing the ID means changing all three together.
	/// </summary>
	[PackableClass]
	[ReadRequestPart(626)]
	[Serializable]
	public class GetTelbezoMxuManageGlobalParameterIPv6Response : GetTelbezoMxuManageGlobalParameterIPv6ResponseBase, IMessageResponse, IEquatable<GetTelbezoMxuManageGlobalParameterIPv6Response>
	{
		#region Constructors
		/// <summary>
		/// Inializes a new instance of the <see cref="GetTelbezoMxuManageGlobalParameterIPv6Response"/> class.
		/// </summary>
		public GetTelbezoMxuManageGlobalParameterIPv6Response()
		{
		}
		#endregion

		#region IMessagePart Members
		/// <summary>
		/// Explicit interface implementation, so the ID is only reachable through an IMessagePart
		/// reference and not as a public member of the response.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get
			{
				return 626;
			}
		}
		#endregion

		#region IEquatable<GetTelbezoMxuManageGlobalParameterIPv6Response> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public bool Equals(GetTelbezoMxuManageGlobalParameterIPv6Response other)
		{
			// Casting to object makes this a plain reference null test, so no == operator defined
			// on the message types takes part; a null argument returns false instead of throwing.
			if ((object)other == null) { return false; }
			return base.Equals(other);
		}

		#endregion

		#region IBytePackable Members
		/// <summary>
		/// Packs the object to the byte writer
		/// </summary>
		/// <param name="writer">The writer to pack to</param>
		public override void Pack(BinaryWriter writer)
		{
			// The wire layout is defined entirely by the base class, and this override writes
			// nothing extra, so Pack, Unpack and GetByteLength must stay in step there.
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the length of the byte.
		/// </summary>
		public override int GetByteLength()
		{
			// Since this class adds no fields, its byte length is exactly the base length.
			int length = base.GetByteLength();
			return length;
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A new instance that is a copy of this instance.</returns>
		public GetTelbezoMxuManageGlobalParameterIPv6Response Clone()
		{
			// The three address fields are copied through Clone, while the prefix, both VLANs and
			// the priority are value types and are assigned directly.
			GetTelbezoMxuManageGlobalParameterIPv6Response copy = new GetTelbezoMxuManageGlobalParameterIPv6Response();
			copy.LinkMac = LinkMac.Clone();
			copy.MngIpAddrIpv6 = MngIpAddrIpv6.Clone();
			copy.Ipv6Prefix = Ipv6Prefix;
			copy.MngDefaultGWIpv6 = MngDefaultGWIpv6.Clone();
			copy.MngDataCVlan = MngDataCVlan;
			copy.MngDataSVlan = MngDataSVlan;
			copy.MngDataPriority = MngDataPriority;
			return copy;
		}
		/// <summary>
		/// The ICloneable version returns the typed Clone result as object, so both paths build the
		/// same copy.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		/// <summary>
		/// Converts to SetRequest.
		/// </summary>
		public SetTelbezoMxuManageGlobalParameterIPv6Request ToSetRequest()
		{
			// Copies all seven response fields into a set request, so values read from a device
			// can be sent back after editing; a response with MngDataPriority 5 and MngDataCVlan
			// 100 yields a set request with the same 5 and 100.
			SetTelbezoMxuManageGlobalParameterIPv6Request copy = new SetTelbezoMxuManageGlobalParameterIPv6Request();
			copy.LinkMac = LinkMac.Clone();
			copy.MngIpAddrIpv6 = MngIpAddrIpv6.Clone();
			copy.Ipv6Prefix = Ipv6Prefix;
			copy.MngDefaultGWIpv6 = MngDefaultGWIpv6.Clone();
			copy.MngDataCVlan = MngDataCVlan;
			copy.MngDataSVlan = MngDataSVlan;
			copy.MngDataPriority = MngDataPriority;
			return copy;
		}
	}

	/// <summary>
	/// Ties the get request and response types to ID 626, an internal name, a display name, an
	/// empty description and the Telbezo category.
	/// </summary>
	class GetTelbezoMxuManageGlobalParameterIPv6Descriptor : MessageDescriptor
	{
		public GetTelbezoMxuManageGlobalParameterIPv6Descriptor() 
			: base(typeof(GetTelbezoMxuManageGlobalParameterIPv6Request), typeof(GetTelbezoMxuManageGlobalParameterIPv6Response), 626, "GetTelbezoMxuManageGlobalParameterIPv6", "Get Telbezo MxU Manage Global Parameter IPv6", @"", Categories.Telbezo)
		{
		}

		/// <summary>
		/// The only request converter maps a get request to a set response with ID 627, using the
		/// request's own ToSetResponse through the static wrapper below.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]{
						new MessageConverter<GetTelbezoMxuManageGlobalParameterIPv6Request, SetTelbezoMxuManageGlobalParameterIPv6Response>("Set Telbezo MxU Manage Global Parameter IPv6 Response", 627,  new MessagePartConverter<GetTelbezoMxuManageGlobalParameterIPv6Request, SetTelbezoMxuManageGlobalParameterIPv6Response>(ToSetResponse)),
};
			}
		}

		/// <summary>
		/// The response converter maps a get response to a set request with ID 627, the reverse
		/// pairing of the request converter.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]{
						new MessageConverter<GetTelbezoMxuManageGlobalParameterIPv6Response, SetTelbezoMxuManageGlobalParameterIPv6Request>("Set Telbezo MxU Manage Global Parameter IPv6 Request", 627,  new MessagePartConverter<GetTelbezoMxuManageGlobalParameterIPv6Response, SetTelbezoMxuManageGlobalParameterIPv6Request>(ToSetRequest)),
};
			}
		}

		/// <summary>
		/// These static wrappers give the instance conversion methods the delegate shape that
		/// MessagePartConverter takes.
		/// </summary>
		private static SetTelbezoMxuManageGlobalParameterIPv6Response ToSetResponse(GetTelbezoMxuManageGlobalParameterIPv6Request source)
		{
			return source.ToSetResponse();
		}
		private static SetTelbezoMxuManageGlobalParameterIPv6Request ToSetRequest(GetTelbezoMxuManageGlobalParameterIPv6Response source)
		{
			return source.ToSetRequest();
		}


		/// <summary>
		/// Lists the request field first, then the seven response fields, so LinkMac appears twice,
		/// once for each side, with a different parent type.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{
										new GetTelbezoMxuManageGlobalParameterIPv6_Request_LinkMacFieldDescriptor(),
										new GetTelbezoMxuManageGlobalParameterIPv6_Response_LinkMacFieldDescriptor(),
										new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngIpAddrIpv6FieldDescriptor(),
										new GetTelbezoMxuManageGlobalParameterIPv6_Response_Ipv6PrefixFieldDescriptor(),
										new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDefaultGWIpv6FieldDescriptor(),
										new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataCVlanFieldDescriptor(),
										new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataSVlanFieldDescriptor(),
										new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataPriorityFieldDescriptor(),
};
		}

		/// <summary>
		/// The request side carries only LinkMac.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]{
										new GetTelbezoMxuManageGlobalParameterIPv6_Request_LinkMacFieldDescriptor(),
};
		}

		/// <summary>
		/// Same seven fields, in the same order, as the response Clone and ToSetRequest copy them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{
										new GetTelbezoMxuManageGlobalParameterIPv6_Response_LinkMacFieldDescriptor(),
										new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngIpAddrIpv6FieldDescriptor(),
										new GetTelbezoMxuManageGlobalParameterIPv6_Response_Ipv6PrefixFieldDescriptor(),
										new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDefaultGWIpv6FieldDescriptor(),
										new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataCVlanFieldDescriptor(),
										new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataSVlanFieldDescriptor(),
										new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataPriorityFieldDescriptor(),
};
		}
	}

	/// <summary>
	/// Each field descriptor passes a name, a display name and a description to its base, and gets
	/// or sets the value through the matching property on its parent.
	/// </summary>
	class GetTelbezoMxuManageGlobalParameterIPv6_Request_LinkMacFieldDescriptor : FieldDescriptor<MacAddress,GetTelbezoMxuManageGlobalParameterIPv6RequestBase>
	{
		public GetTelbezoMxuManageGlobalParameterIPv6_Request_LinkMacFieldDescriptor() 
			: base("LinkMac", "Link Mac", @"Link Mac Address")
		{
		}

		public override MacAddress GetValue(GetTelbezoMxuManageGlobalParameterIPv6RequestBase parent)
		{
			return parent.LinkMac;
		}
		public override void SetValue(GetTelbezoMxuManageGlobalParameterIPv6RequestBase parent, MacAddress value)
		{
			parent.LinkMac = value;
		}
	}
	/// <summary>
	/// Binds to the response base type, unlike the request descriptor above, even though the field
	/// name is the same.
	/// </summary>
	class GetTelbezoMxuManageGlobalParameterIPv6_Response_LinkMacFieldDescriptor : FieldDescriptor<MacAddress,GetTelbezoMxuManageGlobalParameterIPv6ResponseBase>
	{
		public GetTelbezoMxuManageGlobalParameterIPv6_Response_LinkMacFieldDescriptor() 
			: base("LinkMac", "Link Mac", @"Link Mac Address")
		{
		}

		public override MacAddress GetValue(GetTelbezoMxuManageGlobalParameterIPv6ResponseBase parent)
		{
			return parent.LinkMac;
		}
		public override void SetValue(GetTelbezoMxuManageGlobalParameterIPv6ResponseBase parent, MacAddress value)
		{
			parent.LinkMac = value;
		}
	}
	class GetTelbezoMxuManageGlobalParameterIPv6_Response_MngIpAddrIpv6FieldDescriptor : FieldDescriptor<Ipv6Address,GetTelbezoMxuManageGlobalParameterIPv6ResponseBase>
	{
		public GetTelbezoMxuManageGlobalParameterIPv6_Response_MngIpAddrIpv6FieldDescriptor() 
			: base("MngIpAddrIpv6", "Mng Ip Addr Ipv6", @"Manage IP Address IPv6")
		{
		}

		public override Ipv6Address GetValue(GetTelbezoMxuManageGlobalParameterIPv6ResponseBase parent)
		{
			return parent.MngIpAddrIpv6;
		}
		public override void SetValue(GetTelbezoMxuManageGlobalParameterIPv6ResponseBase parent, Ipv6Address value)
		{
			parent.MngIpAddrIpv6 = value;
		}
	}
	/// <summary>
	/// The prefix is handled as a uint, 4 bytes when written by BinaryWriter, as the persistent
	/// util's Pack does.
	/// </summary>
	class GetTelbezoMxuManageGlobalParameterIPv6_Response_Ipv6PrefixFieldDescriptor : FieldDescriptor<uint,GetTelbezoMxuManageGlobalParameterIPv6ResponseBase>
	{
		public GetTelbezoMxuManageGlobalParameterIPv6_Response_Ipv6PrefixFieldDescriptor() 
			: base("Ipv6Prefix", "Ipv6 Prefix", @"IPv6 Prefix")
		{
		}

		public override uint GetValue(GetTelbezoMxuManageGlobalParameterIPv6ResponseBase parent)
		{
			return parent.Ipv6Prefix;
		}
		public override void SetValue(GetTelbezoMxuManageGlobalParameterIPv6ResponseBase parent, uint value)
		{
			parent.Ipv6Prefix = value;
		}
	}
	class GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDefaultGWIpv6FieldDescriptor : FieldDescriptor<Ipv6Address,GetTelbezoMxuManageGlobalParameterIPv6ResponseBase>
	{
		public GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDefaultGWIpv6FieldDescriptor() 
			: base("MngDefaultGWIpv6", "Mng Default G W Ipv6", @"Management Default Gateway IPv6")
		{
		}

		public override Ipv6Address GetValue(GetTelbezoMxuManageGlobalParameterIPv6ResponseBase parent)
		{
			return parent.MngDefaultGWIpv6;
		}
		public override void SetValue(GetTelbezoMxuManageGlobalParameterIPv6ResponseBase parent, Ipv6Address value)
		{
			parent.MngDefaultGWIpv6 = value;
		}
	}
	/// <summary>
	/// Both VLAN fields are ushort, so values range from 0 to 65535 with no further limit set here.
	/// </summary>
	class GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataCVlanFieldDescriptor : FieldDescriptor<ushort,GetTelbezoMxuManageGlobalParameterIPv6ResponseBase>
	{
		public GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataCVlanFieldDescriptor() 
			: base("MngDataCVlan", "Mng Data C Vlan", @"Management Data Customer Vlan")
		{
		}

		public override ushort GetValue(GetTelbezoMxuManageGlobalParameterIPv6ResponseBase parent)
		{
			return parent.MngDataCVlan;
		}
		public override void SetValue(GetTelbezoMxuManageGlobalParameterIPv6ResponseBase parent, ushort value)
		{
			parent.MngDataCVlan = value;
		}
	}
	class GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataSVlanFieldDescriptor : FieldDescriptor<ushort,GetTelbezoMxuManageGlobalParameterIPv6ResponseBase>
	{
		public GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataSVlanFieldDescriptor() 
			: base("MngDataSVlan", "Mng Data S Vlan", @"Management Data Service Vlan")
		{
		}

		public override ushort GetValue(GetTelbezoMxuManageGlobalParameterIPv6ResponseBase parent)
		{
			return parent.MngDataSVlan;
		}
		public override void SetValue(GetTelbezoMxuManageGlobalParameterIPv6ResponseBase parent, ushort value)
		{
			parent.MngDataSVlan = value;
		}
	}
	/// <summary>
	/// The only field descriptor in this file that overrides the default-value members.
	/// </summary>
	class GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataPriorityFieldDescriptor : FieldDescriptor<byte,GetTelbezoMxuManageGlobalParameterIPv6ResponseBase>
	{
		public GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataPriorityFieldDescriptor() 
			: base("MngDataPriority", "Mng Data Priority", @"Management Data Priority")
		{
		}

		/// <summary>
		/// Returning true tells the framework that DefaultValue is meaningful for this field.
		/// </summary>
		public override bool HasDefaultValue
		{
			get
			{
				return true;
			}
		}
		public override byte DefaultValue
		{
			get
			{
				// Matches the priority of 5 that the persistent util sets in its constructor, so a
				// new util and this descriptor start from the same default.
				byte value = 5;
				return value;
			}
		}
		
		public override byte GetValue(GetTelbezoMxuManageGlobalParameterIPv6ResponseBase parent)
		{
			return parent.MngDataPriority;
		}
		public override void SetValue(GetTelbezoMxuManageGlobalParameterIPv6ResponseBase parent, byte value)
		{
			parent.MngDataPriority = value;
		}
	}

}
