/*
 * Describes message 482 to the message framework by pairing the clear request and response types
 * and giving their display names, description and Layer3 category. Every field list it returns
 * holds just the DestID descriptor, so DestID is the message's only field and also its ID field.
 * That descriptor reads and writes DestID on whichever of the two message objects it is handed,
 * choosing by the parent's runtime type. Neither direction offers a converter.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Instances only answer questions about the message; they hold no state, so each property
	/// getter returns a constant or a freshly built array.
	/// </summary>
	internal sealed class ClearIpv6DhcpRelayAgentDestinationParametersDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get
			{
				return typeof( ClearIpv6DhcpRelayAgentDestinationParametersRequest );
			}
		}
		
		public override Type ResponseType
		{
			get
			{
				return typeof( ClearIpv6DhcpRelayAgentDestinationParametersResponse );
			}
		}
		
		public override UInt16 MessageID
		{
			get
			{
				return 482;
			}
		}
		
		public override string ShortName
		{
			get
			{
				return "ClearIpv6DhcpRelayAgentDestinationParameters";
			}
		}
		
		public override string LongName
		{
			get
			{
				return "Clear IPv6 DHCP Relay Agent Destination Parameters";
			}
		}

		public override string Description
		{
			get
			{
				return "Clear OLT IPv6 DHCP relay agent insertion options";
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
		/// An empty array, not null, so callers can enumerate request converters and simply find
		/// none.
		/// </summary>
		public override IEnumerable< IMessageConverter > RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
				}
				;
			}
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
				}
				;
			}
		}
		

		public override IEnumerable< IFieldDescriptor > GetAllFields()
		{
			return new IFieldDescriptor[] {
				new DestIDIDFieldDescriptor(),
			};
		}

		/// <summary>
		/// DestID is the sole ID field, which is the same value that SendResult compares between
		/// request and reply.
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
			};
		}

		public override IEnumerable< IFieldDescriptor > GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new DestIDIDFieldDescriptor(),
			};
		}

	/// <summary>
	/// Nested inside the descriptor, so only this class can build it; it maps the DestID field onto
	/// both message classes.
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
		/// Checks the request type before the response type and returns the first match; the two
		/// classes are unrelated, so at most one test can succeed.
		/// </summary>
		public override UInt16 GetValue( object parent )
		{
			if( parent == null )
			{
				throw new ArgumentNullException( "parent" );
			}
			
			if( parent != null && typeof( ClearIpv6DhcpRelayAgentDestinationParametersRequest ).IsAssignableFrom( parent.GetType() ) )
			{
				 return ((ClearIpv6DhcpRelayAgentDestinationParametersRequest)parent).DestID;
			}
			
			if( parent != null && typeof( ClearIpv6DhcpRelayAgentDestinationParametersResponse ).IsAssignableFrom( parent.GetType() ) )
			{
				 return ((ClearIpv6DhcpRelayAgentDestinationParametersResponse)parent).DestID;
			}

			// Reached for any other object, for example a response from a different message, so a
			// mismatched parent fails loudly instead of yielding a default 0.
			throw new ArgumentException( "parent was not of correct type for this field" );
		}

		/// <summary>
		/// Mirrors GetValue: the same type tests pick the object to write, and each branch returns
		/// at once so the final throw only runs when neither type matched.
		/// </summary>
		public override void SetValue( object parent, UInt16 value )
		{
			if( parent == null )
			{
				throw new ArgumentNullException( "parent" );
			}
			
			if( parent != null && typeof( ClearIpv6DhcpRelayAgentDestinationParametersRequest ).IsAssignableFrom( parent.GetType() ) )
			{
				 ((ClearIpv6DhcpRelayAgentDestinationParametersRequest)parent).DestID = value;
				return;
			}
			
			if( parent != null && typeof( ClearIpv6DhcpRelayAgentDestinationParametersResponse ).IsAssignableFrom( parent.GetType() ) )
			{
				 ((ClearIpv6DhcpRelayAgentDestinationParametersResponse)parent).DestID = value;
				return;
			}

			throw new ArgumentException( "parent was not of correct type for this field" );
		}
	}
		
	}
}
