/*
 * Describes message 481 to the message framework. It pairs the set request and response types and
 * offers converters from the set request to a get response and from the set response to a get
 * request. Field descriptors map DestID, LinkAddress, the insertion entry count and the insertion
 * entry list onto whichever message object they receive, testing the parent's runtime type in a
 * fixed order. The request carries all four fields, while the response carries only DestID, which
 * is also the ID field.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class SetIpv6DhcpRelayAgentDestinationParametersDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get
			{
				return typeof( SetIpv6DhcpRelayAgentDestinationParametersRequest );
			}
		}
		
		public override Type ResponseType
		{
			get
			{
				return typeof( SetIpv6DhcpRelayAgentDestinationParametersResponse );
			}
		}
		
		/// <summary>
		/// Must equal the ID that the set request and response classes report.
		/// </summary>
		public override UInt16 MessageID
		{
			get
			{
				return 481;
			}
		}
		
		public override string ShortName
		{
			get
			{
				return "SetIpv6DhcpRelayAgentDestinationParameters";
			}
		}
		
		public override string LongName
		{
			get
			{
				return "Set IPv6 DHCP Relay Agent Destination Parameters";
			}
		}

		public override string Description
		{
			get
			{
				return "Manage OLT IPv6 DHCP relay agent destination parameters";
			}
		}
		
		public override ICategory Category
		{
			get
			{
				return Categories.Layer3;
			}
		}
		
		public override IEnumerable< IMessageConverter > RequestConverters
		{
			get
			{
				// One converter, labelled for display and given the number 480, turns a set
				// request into a get response through ToGetResponse below.
				return new IMessageConverter[]
				{
					new MessageConverter< SetIpv6DhcpRelayAgentDestinationParametersRequest, GetIpv6DhcpRelayAgentDestinationParametersResponse >( "To Get IPv6 DHCP Relay Agent Destination Parameters Response", 480, ToGetResponse ),
}
				;
			}
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// The reverse direction: a set response becomes a get request through
				// ToGetRequest, again with 480 alongside the label.
				return new IMessageConverter[]
				{
					new MessageConverter< SetIpv6DhcpRelayAgentDestinationParametersResponse, GetIpv6DhcpRelayAgentDestinationParametersRequest >( "To Get IPv6 DHCP Relay Agent Destination Parameters Request", 480, ToGetRequest ),
				}
				;
			}
		}
		
	/// <summary>
	/// Static adapter with the delegate shape MessageConverter expects; it simply calls the
	/// source's own conversion method.
	/// </summary>
	private static GetIpv6DhcpRelayAgentDestinationParametersResponse ToGetResponse( SetIpv6DhcpRelayAgentDestinationParametersRequest source )
	{
		return source.ToGetResponse();
	}
	
	/// <summary>
	/// Same adapter pattern for the response side; the result depends entirely on the source
	/// object's ToGetRequest.
	/// </summary>
	private static GetIpv6DhcpRelayAgentDestinationParametersRequest ToGetRequest( SetIpv6DhcpRelayAgentDestinationParametersResponse source )
	{
		return source.ToGetRequest();
	}
		

		/// <summary>
		/// Same four fields as GetRequestFields, because every field of this message appears in the
		/// request.
		/// </summary>
		public override IEnumerable< IFieldDescriptor > GetAllFields()
		{
			return new IFieldDescriptor[] {
				new DestIDIDFieldDescriptor(),
				new LinkAddressResponseFieldDescriptor(),
				new InsertionEntriesCountResponseFieldDescriptor(),
				new InsertionEntriesResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// DestID alone identifies the message and is the one field shared by request and response.
		/// </summary>
		public override IEnumerable< IFieldDescriptor > GetIDFields()
		{
			return new IFieldDescriptor[] {
				new DestIDIDFieldDescriptor(),
			};
		}

		public override IEnumerable< IFieldDescriptor > GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new DestIDIDFieldDescriptor(),
				new LinkAddressResponseFieldDescriptor(),
				new InsertionEntriesCountResponseFieldDescriptor(),
				new InsertionEntriesResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// The response carries only DestID, so link address and insertion entries are not expected
		/// back.
		/// </summary>
		public override IEnumerable< IFieldDescriptor > GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new DestIDIDFieldDescriptor(),
			};
		}

	/// <summary>
	/// Serves both the get and set message pairs, so one descriptor reads DestID from any of four
	/// message classes.
	/// </summary>
	private class DestIDIDFieldDescriptor : FieldDescriptor<UInt16>
	{
		public override string ShortName
		{
			get
			{
				return "DestID";
			}
		}

		public override string LongName
		{
			get
			{
				return "Dest I D";
			}
		}

		public override string Description
		{
			get
			{
				return "Destination ID";
			}
		}
		
		/// <summary>
		/// Tests get request, get response, set request and set response in that order and returns
		/// DestID from the first type the parent is assignable to; any other type throws
		/// ArgumentException.
		/// </summary>
		public override UInt16 GetValue( object parent )
		{
			if( parent == null )
			{
				throw new ArgumentNullException( "parent" );
			}
			
			if( parent != null && typeof( GetIpv6DhcpRelayAgentDestinationParametersRequest ).IsAssignableFrom( parent.GetType() ) )
			{
				 return ((GetIpv6DhcpRelayAgentDestinationParametersRequest)parent).DestID;
			}
			
			if( parent != null && typeof( GetIpv6DhcpRelayAgentDestinationParametersResponse ).IsAssignableFrom( parent.GetType() ) )
			{
				 return ((GetIpv6DhcpRelayAgentDestinationParametersResponse)parent).DestID;
			}
			
			if( parent != null && typeof( SetIpv6DhcpRelayAgentDestinationParametersRequest ).IsAssignableFrom( parent.GetType() ) )
			{
				 return ((SetIpv6DhcpRelayAgentDestinationParametersRequest)parent).DestID;
			}
		
			if( parent != null && typeof( SetIpv6DhcpRelayAgentDestinationParametersResponse ).IsAssignableFrom( parent.GetType() ) )
			{
				 return ((SetIpv6DhcpRelayAgentDestinationParametersResponse)parent).DestID;
			}

			throw new ArgumentException( "parent was not of correct type for this field" );
		}

		/// <summary>
		/// Uses the same four type tests as GetValue, writes DestID into the first match and
		/// returns at once.
		/// </summary>
		public override void SetValue( object parent, UInt16 value )
		{
			if( parent == null )
			{
				throw new ArgumentNullException( "parent" );
			}
			
			if( parent != null && typeof( GetIpv6DhcpRelayAgentDestinationParametersRequest ).IsAssignableFrom( parent.GetType() ) )
			{
				 ((GetIpv6DhcpRelayAgentDestinationParametersRequest)parent).DestID = value;
				return;
			}
			
			if( parent != null && typeof( GetIpv6DhcpRelayAgentDestinationParametersResponse ).IsAssignableFrom( parent.GetType() ) )
			{
				 ((GetIpv6DhcpRelayAgentDestinationParametersResponse)parent).DestID = value;
				return;
			}
			
			if( parent != null && typeof( SetIpv6DhcpRelayAgentDestinationParametersRequest ).IsAssignableFrom( parent.GetType() ) )
			{
				 ((SetIpv6DhcpRelayAgentDestinationParametersRequest)parent).DestID = value;
				return;
			}
		
			if( parent != null && typeof( SetIpv6DhcpRelayAgentDestinationParametersResponse ).IsAssignableFrom( parent.GetType() ) )
			{
				 ((SetIpv6DhcpRelayAgentDestinationParametersResponse)parent).DestID = value;
				return;
			}

			throw new ArgumentException( "parent was not of correct type for this field" );
		}
	}
		
	/// <summary>
	/// Maps LinkAddress, which exists only on the get response and the set request.
	/// </summary>
	private class LinkAddressResponseFieldDescriptor : FieldDescriptor<Ipv6Address>
	{
		public override string ShortName
		{
			get
			{
				return "LinkAddress";
			}
		}

		public override string LongName
		{
			get
			{
				return "Link Address";
			}
		}

		public override string Description
		{
			get
			{
				return "Link address (used in relay agent forward frames)";
			}
		}
		
		/// <summary>
		/// A set response or get request is rejected with ArgumentException, since neither holds a
		/// link address.
		/// </summary>
		public override Ipv6Address GetValue( object parent )
		{
			if( parent == null )
			{
				throw new ArgumentNullException( "parent" );
			}
			
			if( parent != null && typeof( GetIpv6DhcpRelayAgentDestinationParametersResponse ).IsAssignableFrom( parent.GetType() ) )
			{
				 return ((GetIpv6DhcpRelayAgentDestinationParametersResponse)parent).LinkAddress;
			}
			
			if( parent != null && typeof( SetIpv6DhcpRelayAgentDestinationParametersRequest ).IsAssignableFrom( parent.GetType() ) )
			{
				 return ((SetIpv6DhcpRelayAgentDestinationParametersRequest)parent).LinkAddress;
			}

			throw new ArgumentException( "parent was not of correct type for this field" );
		}

		/// <summary>
		/// Writes to the same two types GetValue reads from; any other parent throws after both
		/// tests fail.
		/// </summary>
		public override void SetValue( object parent, Ipv6Address value )
		{
			if( parent == null )
			{
				throw new ArgumentNullException( "parent" );
			}
			
			if( parent != null && typeof( GetIpv6DhcpRelayAgentDestinationParametersResponse ).IsAssignableFrom( parent.GetType() ) )
			{
				 ((GetIpv6DhcpRelayAgentDestinationParametersResponse)parent).LinkAddress = value;
				return;
			}
			
			if( parent != null && typeof( SetIpv6DhcpRelayAgentDestinationParametersRequest ).IsAssignableFrom( parent.GetType() ) )
			{
				 ((SetIpv6DhcpRelayAgentDestinationParametersRequest)parent).LinkAddress = value;
				return;
			}

			throw new ArgumentException( "parent was not of correct type for this field" );
		}
	}
		
	/// <summary>
	/// Exposes the entry count as a separate field; CanSetValue is false and only GetValue is
	/// given, so the count is only read here.
	/// </summary>
	private class InsertionEntriesCountResponseFieldDescriptor : FieldDescriptor<UInt16>
	{
		public override string ShortName
		{
			get
			{
				return "InsertionEntriesCount";
			}
		}

		public override string LongName
		{
			get
			{
				return "Insertion Entries Count";
			}
		}

		public override string Description
		{
			get
			{
				return "Number of elements in Insertion Entries";
			}
		}
		
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Reads InsertionEntriesCount from a get response or set request; other parents throw
		/// ArgumentException.
		/// </summary>
		public override UInt16 GetValue( object parent )
		{
			if( parent == null )
			{
				throw new ArgumentNullException( "parent" );
			}
			
			if( parent != null && typeof( GetIpv6DhcpRelayAgentDestinationParametersResponse ).IsAssignableFrom( parent.GetType() ) )
			{
				 return ((GetIpv6DhcpRelayAgentDestinationParametersResponse)parent).InsertionEntriesCount;
			}
			
			if( parent != null && typeof( SetIpv6DhcpRelayAgentDestinationParametersRequest ).IsAssignableFrom( parent.GetType() ) )
			{
				 return ((SetIpv6DhcpRelayAgentDestinationParametersRequest)parent).InsertionEntriesCount;
			}

			throw new ArgumentException( "parent was not of correct type for this field" );
		}

	}
		
	/// <summary>
	/// Maps the list of insertion entries held by the get response and the set request.
	/// </summary>
	private class InsertionEntriesResponseFieldDescriptor : FieldDescriptor< BoundedList< DhcpV6RelayAgentInsertionEntry > >
	{
		public override string ShortName
		{
			get
			{
				return "InsertionEntries";
			}
		}

		public override string LongName
		{
			get
			{
				return "Insertion Entries";
			}
		}

		public override string Description
		{
			get
			{
				return "DHCP Option 82 insertion entries";
			}
		}
		
		public override IListFieldInfo GetListInfo()
		{
			// Returns new list metadata on each call, passing a fresh instance of this descriptor
			// and the value 64, with null for the other two arguments.
			return new ListFieldInfo< DhcpV6RelayAgentInsertionEntry >( null, 64, new InsertionEntriesResponseFieldDescriptor(), null );
		}
		
		/// <summary>
		/// Returns the list object held by the parent rather than a copy made here, so changes
		/// through it reach the message.
		/// </summary>
		public override BoundedList< DhcpV6RelayAgentInsertionEntry > GetValue( object parent )
		{
			if( parent == null )
			{
				throw new ArgumentNullException( "parent" );
			}
			
			if( parent != null && typeof( GetIpv6DhcpRelayAgentDestinationParametersResponse ).IsAssignableFrom( parent.GetType() ) )
			{
				 return ((GetIpv6DhcpRelayAgentDestinationParametersResponse)parent).InsertionEntries;
			}
			
			if( parent != null && typeof( SetIpv6DhcpRelayAgentDestinationParametersRequest ).IsAssignableFrom( parent.GetType() ) )
			{
				 return ((SetIpv6DhcpRelayAgentDestinationParametersRequest)parent).InsertionEntries;
			}

			throw new ArgumentException( "parent was not of correct type for this field" );
		}

		/// <summary>
		/// Replaces the whole list on the parent; the two type tests run in the same order as in
		/// GetValue.
		/// </summary>
		public override void SetValue( object parent, BoundedList< DhcpV6RelayAgentInsertionEntry > value )
		{
			if( parent == null )
			{
				throw new ArgumentNullException( "parent" );
			}
			
			if( parent != null && typeof( GetIpv6DhcpRelayAgentDestinationParametersResponse ).IsAssignableFrom( parent.GetType() ) )
			{
				 ((GetIpv6DhcpRelayAgentDestinationParametersResponse)parent).InsertionEntries = value;
				return;
			}
			
			if( parent != null && typeof( SetIpv6DhcpRelayAgentDestinationParametersRequest ).IsAssignableFrom( parent.GetType() ) )
			{
				 ((SetIpv6DhcpRelayAgentDestinationParametersRequest)parent).InsertionEntries = value;
				return;
			}

			// Any parent other than the get response or set request ends here, including the set
			// response, which carries no entry list.
			throw new ArgumentException( "parent was not of correct type for this field" );
		}
	}
		
	}
}
