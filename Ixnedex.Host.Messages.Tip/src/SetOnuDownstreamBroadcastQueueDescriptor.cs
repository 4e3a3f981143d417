/*
 * Describes message 152, which writes an ONU's downstream broadcast queue table. The descriptor
 * gives the request and response types, names, category, and the converters that map a Set request
 * to a Get response and a Set response to a Get request. The field descriptors read and write
 * values on whichever Get or Set type is passed as parent, choosing the cast by a runtime type
 * test. The Set request exposes the ONU MAC, the queue count and the queue list, while the Set
 * response exposes only the ONU MAC.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Registers the Set ONU Downstream Broadcast Queue message with the framework.
	/// </summary>
	internal sealed class SetOnuDownstreamBroadcastQueueDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof( SetOnuDownstreamBroadcastQueueRequest ); } }

		public override Type ResponseType { get { return typeof( SetOnuDownstreamBroadcastQueueResponse ); } }

		/// <summary>
		/// Has to agree with the IDs reported by the request and response classes this descriptor
		/// names.
		/// </summary>
		public override ushort MessageID { get { return 152; } }

		public override string ShortName { get { return "SetOnuDownstreamBroadcastQueue"; } }

		public override string LongName { get { return "Set ONU Downstream Broadcast Queue"; } }

		public override string Description { get { return "Changes the ONU downstream broadcast/multicast queue"; } }

		public override ICategory Category { get { return Categories.OnuManagement; } }

		/// <summary>
		/// Turns a Set request into a Get response through the request's ToGetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOnuDownstreamBroadcastQueueRequest, GetOnuDownstreamBroadcastQueueResponse>(
						"To Get ONU Downstream Broadcast Queue Response",
						GetOnuDownstreamBroadcastQueueResponse.MESSAGE_ID,
						new MessagePartConverter<SetOnuDownstreamBroadcastQueueRequest, GetOnuDownstreamBroadcastQueueResponse>( ToGetResponse ) ),
				};
			}
		}
		/// <summary>
		/// Turns a Set response into a Get request through the response's ToGetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOnuDownstreamBroadcastQueueResponse, GetOnuDownstreamBroadcastQueueRequest>(
						"To Get ONU Downstream Broadcast Queue Request",
						GetOnuDownstreamBroadcastQueueRequest.MESSAGE_ID,
						new MessagePartConverter<SetOnuDownstreamBroadcastQueueResponse, GetOnuDownstreamBroadcastQueueRequest>( ToGetRequest ) ),
				};
			}
		}
		
		private static GetOnuDownstreamBroadcastQueueResponse ToGetResponse( SetOnuDownstreamBroadcastQueueRequest source )
		{
			return source.ToGetResponse();
		}
		
		private static GetOnuDownstreamBroadcastQueueRequest ToGetRequest( SetOnuDownstreamBroadcastQueueResponse source )
		{
			return source.ToGetRequest();
		}
		
		/// <summary>
		/// Lists all three fields: OnuMac, the read-only QueuesCount, and Queues.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] 
				{ 
					new OnuMacIDFieldDescriptor(),  new QueuesCountResponseFieldDescriptor(),  new QueuesResponseFieldDescriptor(), 
				};
		}
		
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] { new OnuMacIDFieldDescriptor() };
		}
		
		/// <summary>
		/// The Set request carries the full table, while GetResponseFields lists only OnuMac for
		/// the reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] 
				{ 
					new OnuMacIDFieldDescriptor(),  new QueuesCountResponseFieldDescriptor(),  new QueuesResponseFieldDescriptor(), 
				};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] { new OnuMacIDFieldDescriptor() };
		}
		
		#region IFieldDescriptor for Request/Response
		/// <summary>
		/// Works on the Get request and response and the Set request and response. The first type
		/// match wins and any other type throws ArgumentException.
		/// </summary>
		private class OnuMacIDFieldDescriptor : FieldDescriptor< MacAddress >
		{
			public override string ShortName { get { return "OnuMac"; } }

			public override string LongName { get { return "ONU MAC"; } }

			public override string Description { get { return "ONU to configure"; } }

			public override MacAddress GetValue( object parent )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetOnuDownstreamBroadcastQueueRequest ).IsAssignableFrom( parent.GetType() ) ) { return ( (GetOnuDownstreamBroadcastQueueRequest)parent ).OnuMac; }
				if( parent != null && typeof( GetOnuDownstreamBroadcastQueueResponse ).IsAssignableFrom( parent.GetType() ) ) { return ( (GetOnuDownstreamBroadcastQueueResponse)parent ).OnuMac; }
				if( parent != null && typeof( SetOnuDownstreamBroadcastQueueRequest ).IsAssignableFrom( parent.GetType() ) ) { return ( (SetOnuDownstreamBroadcastQueueRequest)parent ).OnuMac; }
				if( parent != null && typeof( SetOnuDownstreamBroadcastQueueResponse ).IsAssignableFrom( parent.GetType() ) ) { return ( (SetOnuDownstreamBroadcastQueueResponse)parent ).OnuMac; }
				throw new ArgumentException( "parent was not of correct type for this field" );
			}

			/// <summary>
			/// Writes through each message type's OnuMac property. What happens on a null value
			/// depends on that property.
			/// </summary>
			public override void SetValue( object parent, MacAddress value )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetOnuDownstreamBroadcastQueueRequest ).IsAssignableFrom( parent.GetType() ) ) { ( (GetOnuDownstreamBroadcastQueueRequest)parent ).OnuMac = value; return; }
				if( parent != null && typeof( GetOnuDownstreamBroadcastQueueResponse ).IsAssignableFrom( parent.GetType() ) ) { ( (GetOnuDownstreamBroadcastQueueResponse)parent ).OnuMac = value; return; }
				if( parent != null && typeof( SetOnuDownstreamBroadcastQueueRequest ).IsAssignableFrom( parent.GetType() ) ) { ( (SetOnuDownstreamBroadcastQueueRequest)parent ).OnuMac = value; return; }
				if( parent != null && typeof( SetOnuDownstreamBroadcastQueueResponse ).IsAssignableFrom( parent.GetType() ) ) { ( (SetOnuDownstreamBroadcastQueueResponse)parent ).OnuMac = value; return; }
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}
		
		/// <summary>
		/// Read-only: CanSetValue is false and there is no SetValue override, so the count can be
		/// read but not assigned through this descriptor.
		/// </summary>
		private class QueuesCountResponseFieldDescriptor : FieldDescriptor< byte >
		{
			public override string ShortName { get { return "QueuesCount"; } }

			public override string LongName { get { return "Queues Count"; } }

			public override string Description { get { return "Number of elements in Queues"; } }

			public override bool CanSetValue { get { return false; } }

			public override byte GetValue( object parent )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				// Only the Get response and the Set request carry a queue count; any other parent
				// throws ArgumentException.
				if( parent != null && typeof( GetOnuDownstreamBroadcastQueueResponse ).IsAssignableFrom( parent.GetType() ) ) { return ( (GetOnuDownstreamBroadcastQueueResponse)parent ).QueuesCount; }
				if( parent != null && typeof( SetOnuDownstreamBroadcastQueueRequest ).IsAssignableFrom( parent.GetType() ) ) { return ( (SetOnuDownstreamBroadcastQueueRequest)parent ).QueuesCount; }
				throw new ArgumentException( "parent was not of correct type for this field" );
			}

		}
		
		/// <summary>
		/// Its descriptor class name says Response, but it is also used for the Set request, which
		/// carries the same list.
		/// </summary>
		private class QueuesResponseFieldDescriptor : FieldDescriptor< BoundedList< byte > >
		{
			public override string ShortName { get { return "Queues"; } }

			public override string LongName { get { return "Queues"; } }

			public override string Description { get { return "Downstream broadcast queue per port"; } }
			
			/// <summary>
			/// QueuesCount is given as the list's count field. The other list settings are left
			/// null.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				// Links the list to QueuesCount as its count field, so the list and its count can
				// be shown together.
				return new ListFieldInfo<byte>( null, null, new QueuesCountResponseFieldDescriptor(), null );
			}
			
			public override BoundedList< byte > GetValue( object parent )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetOnuDownstreamBroadcastQueueResponse ).IsAssignableFrom( parent.GetType() ) ) { return ( (GetOnuDownstreamBroadcastQueueResponse)parent ).Queues; }
				if( parent != null && typeof( SetOnuDownstreamBroadcastQueueRequest ).IsAssignableFrom( parent.GetType() ) ) { return ( (SetOnuDownstreamBroadcastQueueRequest)parent ).Queues; }
				throw new ArgumentException( "parent was not of correct type for this field" );
			}

			/// <summary>
			/// Replaces the whole list on the parent. QueuesCount is not written here.
			/// </summary>
			public override void SetValue( object parent, BoundedList< byte > value )
			{
				if( parent == null )
				{
					throw new ArgumentNullException( "parent" );
				}

				if( parent != null && typeof( GetOnuDownstreamBroadcastQueueResponse ).IsAssignableFrom( parent.GetType() ) ) { ( (GetOnuDownstreamBroadcastQueueResponse)parent ).Queues = value; return; }
				if( parent != null && typeof( SetOnuDownstreamBroadcastQueueRequest ).IsAssignableFrom( parent.GetType() ) ) { ( (SetOnuDownstreamBroadcastQueueRequest)parent ).Queues = value; return; }
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}
		#endregion
	}
}
