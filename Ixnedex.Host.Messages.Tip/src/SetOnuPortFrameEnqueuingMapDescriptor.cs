/*
 * Describes message 198 to the generic message framework: which request and response classes
 * belong to it, its names and category, how to convert it to the matching get messages, and which
 * fields each message exposes. Private field descriptor classes read and write one property by
 * checking the runtime type of the object passed as parent and casting to it. The port descriptor
 * accepts the get and set requests and responses, while the priority, reserved and table
 * descriptors accept only the get response and the set request, the two classes that carry the
 * map. Any other object throws ArgumentException, and a null parent throws ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class SetOnuPortFrameEnqueuingMapDescriptor : MessageDescriptor
	{
		#region MessageDescriptor members
		
		#region Abstract properties

		public override Type RequestType
		{
			get { return typeof(SetOnuPortFrameEnqueuingMapRequest); }
		}
		
		public override Type ResponseType
		{
			get { return typeof(SetOnuPortFrameEnqueuingMapResponse); }
		}
		
		/// <summary>
		/// Matches the ID that SetOnuPortFrameEnqueuingMapRequest and
		/// SetOnuPortFrameEnqueuingMapResponse return through IMessagePart.
		/// </summary>
		public override ushort MessageID
		{
			get { return 198; }
		}

		public override string ShortName
		{
			get { return "SetOnuPortFrameEnqueuingMap"; }
		}
		
		public override string LongName
		{
			get { return "Set ONU Port Frame Enqueuing Map"; }
		}
		
		public override string Description
		{
			get { return "Manage ONU port auto-negotiation capabilities"; }
		}
		
		public override ICategory Category
		{
			get { return Categories.PortManagement; }
		}

		/// <summary>
		/// Each read builds a new array and converter. The converter wraps the set request's
		/// ToGetResponse, which copies the port, priority, reserved byte and tables into a get
		/// response.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOnuPortFrameEnqueuingMapRequest, GetOnuPortFrameEnqueuingMapResponse>( "To Get ONU Port Frame Enqueuing Map Response", 197, ToGetResponse),
				};
			}
		}

		/// <summary>
		/// Turns a set response, which holds only the port, into a get request for that same port
		/// through SetOnuPortFrameEnqueuingMapResponse.ToGetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOnuPortFrameEnqueuingMapResponse, GetOnuPortFrameEnqueuingMapRequest>( "To Get ONU Port Frame Enqueuing Map Request", 197, ToGetRequest),
				};
			}
		}

		private static GetOnuPortFrameEnqueuingMapResponse ToGetResponse( SetOnuPortFrameEnqueuingMapRequest source )
		{
			return source.ToGetResponse();
		}
		
		private static GetOnuPortFrameEnqueuingMapRequest ToGetRequest( SetOnuPortFrameEnqueuingMapResponse source )
		{
			return source.ToGetRequest();
		}

		
		/// <summary>
		/// The order follows the order in which SetOnuPortFrameEnqueuingMapRequest.Pack writes the
		/// fields: port, default priority, reserved byte, table count, then the table entries.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuPortIDFieldDescriptor(),
				new DefaultPriResponseFieldDescriptor(),
				new ReservedResponseFieldDescriptor(),
				new TablesCountResponseFieldDescriptor(),
				new TablesResponseFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// Only the port identifies the message, which matches the one comparison SendResult makes
		/// between request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuPortIDFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuPortIDFieldDescriptor(),
				new DefaultPriResponseFieldDescriptor(),
				new ReservedResponseFieldDescriptor(),
				new TablesCountResponseFieldDescriptor(),
				new TablesResponseFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// The set response carries and packs nothing but the port, so that is its only field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuPortIDFieldDescriptor(),
			};
		}
	#endregion

	#region FieldDescriptors
		private class OnuPortIDFieldDescriptor : FieldDescriptor<PortLabel>
		{
			public override string ShortName
			{
				get { return "OnuPort"; }
			}
			
			public override string LongName
			{
				get { return "ONU Port"; }
			}
			
			public override string Description
			{
				get { return "ONU port to manage"; }
			}

			/// <summary>
			/// Tests the four supported types in turn and returns from the first match; anything
			/// else falls through to the exception.
			/// </summary>
			public override PortLabel GetValue( object parent )
			{
				if( parent == null ) { throw new ArgumentNullException( "parent" ); }

				if( parent is GetOnuPortFrameEnqueuingMapRequest ) { return ((GetOnuPortFrameEnqueuingMapRequest)parent).OnuPort; }
				if( parent is GetOnuPortFrameEnqueuingMapResponse ) { return ((GetOnuPortFrameEnqueuingMapResponse)parent).OnuPort; }
				if( parent is SetOnuPortFrameEnqueuingMapRequest ) { return ((SetOnuPortFrameEnqueuingMapRequest)parent).OnuPort; }
				if( parent is SetOnuPortFrameEnqueuingMapResponse ) { return ((SetOnuPortFrameEnqueuingMapResponse)parent).OnuPort; }
				throw new ArgumentException( "parent was not of correct type for this field" );
				
			}
			/// <summary>
			/// For the set request and response, the OnuPort setter itself rejects a null value
			/// with ArgumentNullException.
			/// </summary>
			public override void  SetValue( object parent, PortLabel value )
			{
				if( parent == null ) { throw new ArgumentNullException( "parent" ); }

				if( parent is GetOnuPortFrameEnqueuingMapRequest ) { ((GetOnuPortFrameEnqueuingMapRequest)parent).OnuPort = value; return; }
				if( parent is GetOnuPortFrameEnqueuingMapResponse ) { ((GetOnuPortFrameEnqueuingMapResponse)parent).OnuPort = value; return; }
				if( parent is SetOnuPortFrameEnqueuingMapRequest ) { ((SetOnuPortFrameEnqueuingMapRequest)parent).OnuPort = value; return; }
				if( parent is SetOnuPortFrameEnqueuingMapResponse ) { ((SetOnuPortFrameEnqueuingMapResponse)parent).OnuPort = value; return; }
				
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}

		/// <summary>
		/// Only the get response and the set request have a default priority, so passing a get
		/// request or a set response throws ArgumentException.
		/// </summary>
		private class DefaultPriResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get { return "DefaultPri"; }
			}
			
			public override string LongName
			{
				get { return "Default Pri"; }
			}
			
			public override string Description
			{
				get { return "Default priority for port"; }
			}

			public override byte GetValue( object parent )
			{
				if( parent == null ) { throw new ArgumentNullException( "parent" ); }

				if( parent is GetOnuPortFrameEnqueuingMapResponse ) { return ((GetOnuPortFrameEnqueuingMapResponse)parent).DefaultPri; }
				if( parent is SetOnuPortFrameEnqueuingMapRequest ) { return ((SetOnuPortFrameEnqueuingMapRequest)parent).DefaultPri; }
				throw new ArgumentException( "parent was not of correct type for this field" );
				
			}
			public override void  SetValue( object parent, byte value )
			{
				if( parent == null ) { throw new ArgumentNullException( "parent" ); }

				if( parent is GetOnuPortFrameEnqueuingMapResponse ) { ((GetOnuPortFrameEnqueuingMapResponse)parent).DefaultPri = value; return; }
				if( parent is SetOnuPortFrameEnqueuingMapRequest ) { ((SetOnuPortFrameEnqueuingMapRequest)parent).DefaultPri = value; return; }
				
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}

		/// <summary>
		/// Uses the same two-class dispatch as the priority descriptor, here for the reserved byte.
		/// </summary>
		private class ReservedResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get { return "Reserved"; }
			}
			
			public override string LongName
			{
				get { return "Reserved"; }
			}
			
			public override string Description
			{
				get { return "Reserved field -- set to zero"; }
			}

			public override byte GetValue( object parent )
			{
				if( parent == null ) { throw new ArgumentNullException( "parent" ); }

				if( parent is GetOnuPortFrameEnqueuingMapResponse ) { return ((GetOnuPortFrameEnqueuingMapResponse)parent).Reserved; }
				if( parent is SetOnuPortFrameEnqueuingMapRequest ) { return ((SetOnuPortFrameEnqueuingMapRequest)parent).Reserved; }
				throw new ArgumentException( "parent was not of correct type for this field" );
				
			}
			public override void  SetValue( object parent, byte value )
			{
				if( parent == null ) { throw new ArgumentNullException( "parent" ); }

				if( parent is GetOnuPortFrameEnqueuingMapResponse ) { ((GetOnuPortFrameEnqueuingMapResponse)parent).Reserved = value; return; }
				if( parent is SetOnuPortFrameEnqueuingMapRequest ) { ((SetOnuPortFrameEnqueuingMapRequest)parent).Reserved = value; return; }
				
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}

		private class TablesCountResponseFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get { return "TablesCount"; }
			}
			
			public override string LongName
			{
				get { return "Tables Count"; }
			}
			
			public override string Description
			{
				get { return "Number of elements in Tables"; }
			}

			/// <summary>
			/// The count is derived from the number of entries in Tables, so the field is read-only
			/// and this class overrides no SetValue. To change the count, change the list.
			/// </summary>
			public override bool CanSetValue
			{
				get { return false; }
			}

			public override byte GetValue( object parent )
			{
				if( parent == null ) { throw new ArgumentNullException( "parent" ); }

				if( parent is GetOnuPortFrameEnqueuingMapResponse ) { return ((GetOnuPortFrameEnqueuingMapResponse)parent).TablesCount; }
				if( parent is SetOnuPortFrameEnqueuingMapRequest ) { return ((SetOnuPortFrameEnqueuingMapRequest)parent).TablesCount; }
				throw new ArgumentException( "parent was not of correct type for this field" );
				
			}
		}

		/// <summary>
		/// Exposes the whole bounded list. On the set request, the Tables setter throws
		/// ArgumentException if the new list's minimum or maximum entry bound differs from the
		/// current list's.
		/// </summary>
		private class TablesResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuPortPriMapping>>
		{
			public override string ShortName
			{
				get { return "Tables"; }
			}
			
			public override string LongName
			{
				get { return "Tables"; }
			}
			
			public override string Description
			{
				get { return "Priority mapping tables"; }
			}

			/// <summary>
			/// Wraps a new instance of this same descriptor so the framework can treat the field as
			/// a list of OnuPortPriMapping entries.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<OnuPortPriMapping>( new TablesResponseFieldDescriptor() );
			}

			public override BoundedList<OnuPortPriMapping> GetValue( object parent )
			{
				if( parent == null ) { throw new ArgumentNullException( "parent" ); }

				if( parent is GetOnuPortFrameEnqueuingMapResponse ) { return ((GetOnuPortFrameEnqueuingMapResponse)parent).Tables; }
				if( parent is SetOnuPortFrameEnqueuingMapRequest ) { return ((SetOnuPortFrameEnqueuingMapRequest)parent).Tables; }
				throw new ArgumentException( "parent was not of correct type for this field" );
				
			}
			public override void  SetValue( object parent, BoundedList<OnuPortPriMapping> value )
			{
				if( parent == null ) { throw new ArgumentNullException( "parent" ); }

				if( parent is GetOnuPortFrameEnqueuingMapResponse ) { ((GetOnuPortFrameEnqueuingMapResponse)parent).Tables = value; return; }
				if( parent is SetOnuPortFrameEnqueuingMapRequest ) { ((SetOnuPortFrameEnqueuingMapRequest)parent).Tables = value; return; }
				
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}

	#endregion
		
	#endregion
	}
}
